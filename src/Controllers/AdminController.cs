/*
 * Admin pages that list, edit and delete user records through the injected IUserManager. The
 * actions that read or change users carry the AuthorizeAdmin attribute, while WellCome, Login,
 * Index and Admin do not. Every action that changes data redirects to Users, so the list is read
 * again afterwards.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TP2.Models;

namespace TP2.Controllers
{
    public class AdminController : Controller
    {
//user manager
        private IUserManager manager;
        public AdminController(IUserManager userManager)
        {
            manager = userManager;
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
            // Index has no view of its own and sends the visitor to this controller's Login
            // action.
            return RedirectToAction("Login");

        }
        public ActionResult Admin()
        {
            return View();
        }
        [AuthorizeAdmin]
        public ActionResult Users()
        {
            return View(manager.getUsers());
        }
        [AuthorizeAdmin]
        public ActionResult DeleteUser(int id)
        {
            // An unknown id is ignored by the manager, and the redirect happens either way.
            manager.deleteUser(id); 
            return RedirectToAction("Users");
        }
        [AuthorizeAdmin]
        public ActionResult EditUser(int id)
        {
            // findUser gives null for an unknown id, and that null becomes the view's model.
            return View(manager.findUser(id));
        }
        [AuthorizeAdmin]
        [HttpPost]
        public ActionResult EditUser2(PersonalInfo p)
        {
            manager.EditUser(p);
            return RedirectToAction("Users");

        }

    }
}
