using System;
using System.Web;

namespace TP2.Models
{
    /// <summary>
    /// One signed-up user; Id is the key in the admin edit and delete addresses.
    /// </summary>
    public class PersonalInfo
    {
        public int Id { get; set; }
        public string fName { get; set; }
        public string lName { get; set; }
        public string Password { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
    }
}
