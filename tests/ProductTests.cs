namespace TP2.Tests;

public class ProductTests
{
    [Fact]
    public async Task ProductIsAddedEditedAndDeleted()
    {
        var name = Site.Unique("product");
        var id = await Site.AddProduct(name, "Acme");
        // The columns read name, price, brand, and the product is added at price 100.
        Assert.Contains("<td>" + name + "</td><td>100</td><td>Acme</td>", await Site.Get("/Catagery/Products"));
        Assert.Contains("value=\"" + name + "\"", await Site.Get("/Catagery/EditProduct/" + id));

        Assert.Equal("/Catagery/Products", await Site.Redirect("/Catagery/EditProduct1", "Id", id, "Name", name + "b", "Price", "250",
            "Brand", "Acme", "Description", "Test"));
        Assert.Contains("<td>" + name + "b</td><td>250</td>", await Site.Get("/Catagery/Products"));

        // Deleting returns to the list, which must then lack the name.
        Assert.Equal("/Catagery/Products", await Site.Redirect("/Catagery/DeleteProduct/" + id));
        Assert.DoesNotContain(name, await Site.Get("/Catagery/Products"));
    }
}
