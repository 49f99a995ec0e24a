using System.Web;
using System.Web.Mvc;

namespace TP2.Controllers
{
    // Lets in only the login that AccountManager.validateLogin takes for the administrator: the name "Admin", in that case.
    public class AuthorizeAdminAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            return httpContext.User.Identity.Name == "Admin";
        }
    }
}
