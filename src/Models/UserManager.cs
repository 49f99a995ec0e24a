/*
 * Lists, finds, edits and deletes user records in PersonalInfoes, using a new Database1Entities2
 * context for each call. Edits and deletes load the stored row first and return quietly when the
 * id is not found, so callers cannot tell a miss from a success. EditUser copies contact details
 * and the password but leaves fName, the login name and admin marker, unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;

namespace TP2.Models
{
    public class UserManager: IUserManager
    {
        public List<PersonalInfo> getUsers()
        {
            using (Database1Entities2 db = new Database1Entities2())
            {

                // The list is materialized before the context is disposed.
                return db.PersonalInfoes.ToList();
            }
        }




        public PersonalInfo findUser(int id)
        {

            using (Database1Entities2 db = new Database1Entities2())
            {
                return db.PersonalInfoes.Find(id);
            }
        }

        public void EditUser(PersonalInfo p)
        {
            using (Database1Entities2 d = new Database1Entities2())
            {
                // Loads the tracked row by id, so that only the fields assigned below are changed
                // when saved.
                PersonalInfo info = d.PersonalInfoes
                   .Where(m => m.Id == p.Id)
                    .FirstOrDefault();
                if (info == null)
                {
                    return;
                }
                // fName is not copied, so an edit cannot rename a user into or out of "Admin".
                info.lName = p.lName;
                info.Password = p.Password;
                info.Phone = p.Phone;
                info.Address = p.Address;
                info.Country = p.Country;
                info.Email = p.Email;
                d.SaveChanges();

            }




        }

        public void deleteUser(int id)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                // A missing id returns without calling SaveChanges.
                PersonalInfo p = db.PersonalInfoes.Find(id);
                if (p == null)
                {
                    return;
                }
                db.PersonalInfoes.Remove(p);

                db.SaveChanges();
            }
        }



    }
}
