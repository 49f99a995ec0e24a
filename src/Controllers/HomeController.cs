/*
 * Serves the site's fixed pages (home, FAQ, contact, terms and error), which only render views,
 * while Contect redirects to Index. The controller holds its own Database1Entities2 context,
 * created with each controller instance and released when the controller is disposed.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TP2.Models;

namespace TP2.Controllers
{
    public class HomeController : Controller
    {
        private Database1Entities2 db = new Database1Entities2();
        public ActionResult Index()
        {
         
            return View();
        }

        public ActionResult Faq()
        {
          
            return View();
        }

        
        public ActionResult Contectus()
        {

            return View();

        }
       

        public ActionResult TOS()
        {
            
            return View();
        }

        public ActionResult Contect()
        {
            return RedirectToAction("Index", "Home");
        }

        public ActionResult Error()
        {
            return View();
        }

        protected override void Dispose(bool disposing)
        {
            // The context is disposed only on an explicit dispose, not during finalization. The
            // base class is called last.
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
