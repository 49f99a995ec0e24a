using System.Net;
using System.Text.RegularExpressions;

namespace TP2.Tests;

// The served site over HTTP, redirects not followed.
static class Site
{
    static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
    {
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("TP2_URL") ?? "http://127.0.0.1:8080"),
        Timeout = TimeSpan.FromMinutes(5)
    };

    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    // Sends a GET, or a POST of the given name and value pairs.
    static Task<HttpResponseMessage> Send(string path, string[] form) =>
        form.Length == 0 ? client.GetAsync(path)
            : client.PostAsync(path, new FormUrlEncodedContent(form.Chunk(2).Select(pair => KeyValuePair.Create(pair[0], pair[1]))));

    public static async Task<string> Get(string path, params string[] form)
    {
        var response = await Send(path, form);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadAsStringAsync();
    }

    // Answers where the request redirects to.
    public static async Task<string> Redirect(string path, params string[] form)
    {
        var response = await Send(path, form);
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        return response.Headers.Location!.OriginalString;
    }

    // The id in the first link to the action after the given text on the page.
    public static string IdAfter(string page, string text, string action) =>
        Regex.Match(page, Regex.Escape(text) + ".*?/" + action + "/(\\d+)", RegexOptions.Singleline).Groups[1].Value;

    public static Task<string> SignUp(string fName, string email, string password) =>
        Redirect("/Account/Save", "fName", fName, "lName", "Doe", "Email", email, "Password", password,
            "Phone", "555", "Address", "1 Main St", "Country", "France");

    // Adds a product and answers its id.
    public static async Task<string> AddProduct(string name, string brand)
    {
        Assert.Equal("/Catagery/Products", await Redirect("/Catagery/AddProduct1", "Name", name, "Price", "100", "Brand", brand, "Description", "Test"));
        return IdAfter(await Get("/Catagery/Products"), name, "EditProduct");
    }
}
