namespace TP2.Tests;

public class AccountTests
{
    [Fact]
    public async Task SignedUpUserLogsInToTheHomePage()
    {
        var name = Site.Unique("user");
        Assert.Equal("/", await Site.SignUp(name, name + "@example.org", "secret"));
        // An ordinary user lands on the home page, unlike Admin below.
        Assert.Equal("/", await Site.Visitor("/Account/validatelogin", "UserName", name, "Password", "secret"));
    }

    [Fact]
    public async Task AdminLogsInToWellComeAndASecondAdminIsRefused()
    {
        await Site.Get("/Admin/Users");
        // A second sign-up under the name Admin gets the error page.
        Assert.Equal("/Home/Error", await Site.SignUp("Admin", "other@example.org", "other"));
        Assert.Equal("/Admin/WellCome", await Site.Visitor("/Account/validatelogin", "UserName", "Admin", "Password", Site.AdminPassword));
        Assert.Equal("/Home/Error", await Site.Visitor("/Account/validatelogin", "UserName", "Admin", "Password", "other"));
    }

    [Fact]
    public async Task CheckUserNameTellsWhetherTheEmailIsTaken()
    {
        var email = Site.Unique("taken") + "@example.org";
        await Site.SignUp(Site.Unique("user"), email, "secret");
        Assert.Equal("true", await Site.Get("/Account/CheckUserName?UserName=" + Uri.EscapeDataString(email)));
        // CheckUserName is given an email; an address with an x prefix was never used, so it reads
        // false.
        Assert.Equal("false", await Site.Get("/Account/CheckUserName?UserName=" + Uri.EscapeDataString("x" + email)));
    }
}
