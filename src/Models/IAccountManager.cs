using System.Web;


namespace TP2.Models
{
    public interface IAccountManager
    {

        void save(PersonalInfo p);
        int validateLogin(Login l);
        bool checkUserName(string userName);


    }
}
