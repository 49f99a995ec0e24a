using System;
using System.Web;

namespace TP2.Models
{
    /// <summary>
    /// Binds the UserName and Password fields posted to the login action.
    /// </summary>
    public class Login
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
