/*
 * Handles sign-in, sign-up and user-name checks by passing the work to the injected
 * IAccountManager and turning its results into redirects or JSON. validatelogin maps the manager's
 * integer code to a forms-authentication cookie and a destination page. Save sends the user to the
 * error page when the manager refuses the record. The other actions only render a view or redirect
 * to the home page.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using TP2.Models;


namespace TP2.Controllers
{
    public class AccountController : Controller
    {
//Account Manager
        private IAccountManager manager ;
        /// <summary>
        /// The manager comes in through the constructor and is kept for every action. It is not
        /// checked for null.
        /// </summary>
        public AccountController(IAccountManager accountManager)
        {
            manager = accountManager;
            
        }


        // GET: Account
        public ActionResult Details()
        {
            return View();
        }
        public ActionResult forgetpass()
        {
            return View();
        }

        [HttpPost]
        public ActionResult validatelogin1(Login l)
        {

            return RedirectToAction("Index", "Home", new { st = "" });

        }

        public ActionResult Login()
        {
            return View();
        }

        public ActionResult Signup()
        {
            return View();
        }

        [HttpPost]
        public ActionResult validatelogin(Login l)
        {
            // With 1 the cookie is set and the user goes to Admin/WellCome. With 0 the cookie is
            // set and the user goes to Home/Index. With -1 no cookie is set and the user goes to
            // Home/Error. Any other value re-renders this action's view. For example, a plain user
            // "bob" gets code 0, a cookie for "bob" and the home page.
            int flag=manager.validateLogin(l);
            if (flag==1)
            {
               // Passing false creates a session cookie rather than a persistent one.
               FormsAuthentication.SetAuthCookie(l.UserName, false);
               return RedirectToAction("WellCome","Admin");
            }
            else if (flag==0)
            {
                FormsAuthentication.SetAuthCookie(l.UserName, false);
                return RedirectToAction("Index","Home");
            }
            else if (flag==-1)
            {
                return RedirectToAction("Error", "Home");
            }
            return View();
            
          
        }
        public JsonResult CheckUserName()
        {
            // Request[...] searches the query string, the form, cookies and server variables, and
            // gives null when UserName is absent.
            string userName=Request["UserName"];
            bool found =manager.checkUserName(userName);
            if (found)
            {
                // Both branches return the manager's answer as JSON true or false. AllowGet is
                // required because MVC refuses JSON responses to GET requests by default.
                return Json(found, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

        [HttpPost]
        public ActionResult Save(PersonalInfo p)
        {
            // The manager returns false when the record cannot be saved, for example a second
            // "Admin" first name.
            if (!manager.save(p))
            {
                return RedirectToAction("Error", "Home");
            }
            return RedirectToAction("Index", "Home", new { st = "" });
        }

        public ActionResult forgetpass1()
        {

            return RedirectToAction("Index", "Home", new { st = "" });
 
        }
        [HttpPost]
        public void addToCart(int id)
        {
        }
    }
}
