/*
 * User-record operations that AdminController uses. EditUser and deleteUser report nothing when
 * the id is missing.
 */
using System.Collections.Generic;
using System.Web;

namespace TP2.Models {
    public interface IUserManager
    {
        List<PersonalInfo> getUsers();
        PersonalInfo findUser(int id);
        void EditUser(PersonalInfo p);
        void deleteUser(int id);


    }
}
