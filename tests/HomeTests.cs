namespace TP2.Tests;

public class HomeTests
{
    [Fact]
    public async Task HomePageLinksToTheShop()
    {
        var page = await Site.Get("/");
        Assert.Contains("Welcome to TP2", page);
        Assert.Contains("/Account/Signup", page);
        Assert.Contains("/Catagery/Products1", page);
    }

    [Fact]
    public async Task InformationPagesAnswer()
    {
        Assert.Contains("Frequently asked questions", await Site.Get("/Home/Faq"));
        // Contectus is the page; Contect below only redirects home.
        Assert.Contains("Contact us", await Site.Get("/Home/Contectus"));
        Assert.Contains("Terms of service", await Site.Get("/Home/TOS"));
    }

    [Fact]
    public async Task ContectRedirectsHome()
    {
        Assert.Equal("/", await Site.Redirect("/Home/Contect"));
    }
}
