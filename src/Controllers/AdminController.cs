using System;
using System.Web;
using System.Web.Mvc;
using TP2.Models;

namespace TP2.Controllers
{
    public class AdminController : Controller
    {
//user manager
        private IUserManager Iuser;
        public AdminController(IUserManager obj)
        {
            Iuser = obj;
        }



        // GET: Admin
        public ActionResult WellCome()
        {
            return View();
        }
        public ActionResult Login()
        {
            return View();

        }
        public ActionResult Index()
        {
            return RedirectToAction("Login");

        }
        public ActionResult Admin()
        {
            return View();
        }
        [AuthorizeAdmin]
        public ActionResult Users()
        {
            return View(Iuser.getUsers());
        }
        [AuthorizeAdmin]
        public ActionResult DeleteUser(int id)
        {
            Iuser.deleteUser(id); 
            return RedirectToAction("Users");
        }
        [AuthorizeAdmin]
        public ActionResult EditUser(int id)
        {
           PersonalInfo p= Iuser.findUser(id);
            return View(p);
        }
        [AuthorizeAdmin]
        [HttpPost]
        public ActionResult EditUser2(PersonalInfo p)
        {
            Iuser.EditUser(p);
            return RedirectToAction("Users");

        }

    }
}
