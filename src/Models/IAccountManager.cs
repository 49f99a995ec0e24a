/*
 * Account operations AccountController depends on. validateLogin returns 1 for admin, 0 for a user
 * and -1 when no match is found.
 */
using System.Web;


namespace TP2.Models
{
    public interface IAccountManager
    {

        bool save(PersonalInfo p);
        int validateLogin(Login l);
        bool checkUserName(string userName);


    }
}
