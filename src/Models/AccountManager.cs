/*
 * Stores and checks accounts in the PersonalInfoes set, opening a new Database1Entities2 context
 * in each method and disposing it before returning. save allows only one record with the first
 * name "Admin". validateLogin matches first name and password and sorts the match into admin or
 * plain user. checkUserName looks for an existing email. A first name of exactly "Admin" is what
 * produces code 1, which AccountController turns into the admin redirect.
 */
using System;
using System.Linq;
using System.Web;



namespace TP2.Models
{
    public class AccountManager : IAccountManager
    {
       
        public bool save(PersonalInfo p)
        {
            using (Database1Entities2 d = new Database1Entities2())
            {
                // For example, the first save with fName "Admin" succeeds because no such row
                // exists yet, and a second one returns false. Other names are never refused here.
                if (p.fName == "Admin" && d.PersonalInfoes.Any(x => x.fName.Equals("Admin")))
                {
                    return false;
                }
                d.PersonalInfoes.Add(p);
                d.SaveChanges();
                return true;
            }

        }

        public int validateLogin(Login l)
        {//the return values
            //1 admin
            //0 user
            //-1 not found
            
            PersonalInfo p = null;
            using (Database1Entities2 db = new Database1Entities2())
            {
                // FirstOrDefault runs the query before the context is disposed, so p can be used
                // after the using block. If several rows match, the first one is returned.
                p = db.PersonalInfoes.Where(x => x.fName.Equals(l.UserName) && x.Password.Equals(l.Password)).FirstOrDefault();
            }
            
            if (p != null)
            {
                // The admin check is an ordinal, case-sensitive comparison of the stored first
                // name.
                if (p.fName.Equals("Admin"))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }

            }else
            {
                return -1;

            }
        }
        public Boolean checkUserName(string userName)
        {
            using (Database1Entities2 d = new Database1Entities2())
            {
                // The name passed in is compared with the Email column, not with fName.
                if (d.PersonalInfoes.FirstOrDefault(x => x.Email.Equals(userName)) != null)
                {
                    return true;
                }

                else
                {
                    return false;
                }

            }
 
        }
     



    }
}
