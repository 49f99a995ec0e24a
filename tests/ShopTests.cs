namespace TP2.Tests;

public class ShopTests
{
    [Fact]
    public async Task CartIsCheckedOutAndEmptied()
    {
        var name = Site.Unique("cart");
        var id = await Site.AddProduct(name, "Acme");
        Assert.Contains("/Catagery/addToCart/" + id, await Site.Get("/Catagery/Products1"));
        // Adding to the cart returns to the shop list, Products1.
        Assert.Equal("/Catagery/Products1", await Site.Redirect("/Catagery/addToCart/" + id));
        Assert.Contains("<td>" + name + "</td><td>100</td><td>Acme</td>", await Site.Get("/Catagery/CheckOut"));

        // Placing the order must also empty the cart, as the next check shows.
        Assert.Contains("order is placed", await Site.Get("/Catagery/procedout", "order", "1"));
        Assert.DoesNotContain(name, await Site.Get("/Catagery/CheckOut"));
    }

    [Fact]
    public async Task SearchFindsByBrandAndByNamePrefix()
    {
        var name = Site.Unique("search");
        var brand = Site.Unique("brand");
        var other = Site.Unique("search");
        await Site.AddProduct(name, brand);
        await Site.AddProduct(other, "Other");

        var byBrand = await Site.Get("/Catagery/Index1?searchBy=Brand&search=" + brand);
        Assert.Contains(name, byBrand);
        Assert.DoesNotContain(other, byBrand);
        // name[..10] is a prefix of the unique name, so a partial name still matches.
        Assert.Contains(name, await Site.Get("/Catagery/Index1?searchBy=Name&search=" + name[..10]));
        // An empty brand search lists every product.
        Assert.Contains(other, await Site.Get("/Catagery/Index1?searchBy=Brand&search="));
        // With no query, the page still shows the search form.
        Assert.Contains("name=\"search\"", await Site.Get("/Catagery/Index1"));
    }
}
