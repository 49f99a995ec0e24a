namespace TP2.Tests;

public class AdminTests
{
    [Fact]
    public async Task EditedUserShowsItsNewValuesAndOneWithTheSameFirstNameIsKept()
    {
        var name = Site.Unique("edit");
        await Site.SignUp(name, name + "@example.org", "secret");
        // The same first name is signed up twice, and only the second email identifies the row to
        // edit.
        await Site.SignUp(name, name + "@second.org", "secret");
        var id = Site.IdAfter(await Site.Get("/Admin/Users"), name + "@second.org", "EditUser");
        Assert.Contains("value=\"" + name + "@second.org\"", await Site.Get("/Admin/EditUser/" + id));

        // No fName is posted, yet both users must still be listed afterwards.
        Assert.Equal("/Admin/Users", await Site.Redirect("/Admin/EditUser2", "Id", id, "lName", "Doe", "Email", name + "@new.org",
            "Password", "secret", "Phone", "555", "Address", "1 Main St", "Country", "Chile"));
        var users = await Site.Get("/Admin/Users");
        Assert.Contains(name + "@new.org", users);
        Assert.Contains(name + "@example.org", users);
        Assert.Contains("<td>Chile</td>", users);
    }

    [Fact]
    public async Task DeletedUserIsGone()
    {
        var name = Site.Unique("gone");
        await Site.SignUp(name, name + "@example.org", "secret");
        var id = Site.IdAfter(await Site.Get("/Admin/Users"), name, "DeleteUser");
        Assert.Equal("/Admin/Users", await Site.Redirect("/Admin/DeleteUser/" + id));
        // The unique name must be gone from the whole list.
        Assert.DoesNotContain(name, await Site.Get("/Admin/Users"));
    }

    [Fact]
    public async Task VisitorIsSentToLogInFromUsersAndProducts()
    {
        var name = Site.Unique("kept");
        var id = await Site.AddProduct(name, "Acme");
        // Without a login, both admin pages redirect to Admin/Login.
        Assert.StartsWith("/Admin/Login", await Site.Visitor("/Admin/Users"));
        Assert.StartsWith("/Admin/Login", await Site.Visitor("/Catagery/DeleteProduct/" + id));
        // The refused delete must leave the product in place.
        Assert.Contains(name, await Site.Get("/Catagery/Products"));
    }
}
