namespace TP2.Tests;

public class AdminTests
{
    [Fact]
    public async Task EditedUserShowsItsNewValues()
    {
        var name = Site.Unique("edit");
        await Site.SignUp(name, name + "@example.org", "secret");
        var id = Site.IdAfter(await Site.Get("/Admin/Users"), name, "EditUser");
        Assert.Contains("value=\"" + name + "@example.org\"", await Site.Get("/Admin/EditUser/" + id));

        Assert.Equal("/Admin/Users", await Site.Redirect("/Admin/EditUser2", "fName", name, "lName", "Doe", "Email", name + "@new.org",
            "Password", "secret", "Phone", "555", "Address", "1 Main St", "Country", "Chile"));
        var users = await Site.Get("/Admin/Users");
        Assert.Contains(name + "@new.org", users);
        Assert.Contains("<td>Chile</td>", users);
    }

    [Fact]
    public async Task DeletedUserIsGone()
    {
        var name = Site.Unique("gone");
        await Site.SignUp(name, name + "@example.org", "secret");
        var id = Site.IdAfter(await Site.Get("/Admin/Users"), name, "DeleteUser");
        Assert.Equal("/Admin/Users", await Site.Redirect("/Admin/DeleteUser/" + id));
        Assert.DoesNotContain(name, await Site.Get("/Admin/Users"));
    }
}
