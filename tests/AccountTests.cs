namespace TP2.Tests;

public class AccountTests
{
    [Fact]
    public async Task SignedUpUserLogsInToTheHomePage()
    {
        var name = Site.Unique("user");
        Assert.Equal("/", await Site.SignUp(name, name + "@example.org", "secret"));
        Assert.Equal("/", await Site.Redirect("/Account/validatelogin", "UserName", name, "Password", "secret"));
    }

    [Fact]
    public async Task AdminLogsInToWellComeAndWrongPasswordGoesToError()
    {
        var password = Site.Unique("pw");
        await Site.SignUp("Admin", Site.Unique("admin") + "@example.org", password);
        Assert.Equal("/Admin/WellCome", await Site.Redirect("/Account/validatelogin", "UserName", "Admin", "Password", password));
        Assert.Equal("/Home/Error", await Site.Redirect("/Account/validatelogin", "UserName", "Admin", "Password", password + "x"));
    }

    [Fact]
    public async Task CheckUserNameTellsWhetherTheEmailIsTaken()
    {
        var email = Site.Unique("taken") + "@example.org";
        await Site.SignUp(Site.Unique("user"), email, "secret");
        Assert.Equal("true", await Site.Get("/Account/CheckUserName?UserName=" + Uri.EscapeDataString(email)));
        Assert.Equal("false", await Site.Get("/Account/CheckUserName?UserName=" + Uri.EscapeDataString("x" + email)));
    }
}
