using System.Net;
using System.Text.RegularExpressions;

namespace TP2.Tests;

// The served site over HTTP, redirects not followed: Get and Redirect as the administrator, Visitor with no login.
static class Site
{
    public const string AdminPassword = "admin-secret";

    static HttpClient Client(bool cookies) => new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = cookies })
    {
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("TP2_URL") ?? "http://127.0.0.1:8080"),
        Timeout = TimeSpan.FromMinutes(5)
    };

    static readonly HttpClient visitor = Client(false);
    static readonly HttpClient client = Client(true);

    // The first sign-up as Admin makes the administrator; later ones are refused.
    static readonly Lazy<Task> login = new(async () =>
    {
        await SignUp("Admin", "admin@example.org", AdminPassword);
        await client.PostAsync("/Account/validatelogin", Form(["UserName", "Admin", "Password", AdminPassword]));
    });

    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    static FormUrlEncodedContent Form(string[] form) => new(form.Chunk(2).Select(pair => KeyValuePair.Create(pair[0], pair[1])));

    // Sends a GET, or a POST of the given name and value pairs.
    static async Task<HttpResponseMessage> Send(HttpClient by, string path, string[] form)
    {
        if (by == client)
        {
            await login.Value;
        }
        return await (form.Length == 0 ? by.GetAsync(path) : by.PostAsync(path, Form(form)));
    }

    public static async Task<string> Get(string path, params string[] form)
    {
        var response = await Send(client, path, form);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadAsStringAsync();
    }

    public static Task<string> Redirect(string path, params string[] form) => Redirect(client, path, form);

    public static Task<string> Visitor(string path, params string[] form) => Redirect(visitor, path, form);

    // Answers where the request redirects to.
    static async Task<string> Redirect(HttpClient by, string path, string[] form)
    {
        var response = await Send(by, path, form);
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        return response.Headers.Location!.OriginalString;
    }

    // The id in the first link to the action after the given text on the page.
    public static string IdAfter(string page, string text, string action) =>
        Regex.Match(page, Regex.Escape(text) + ".*?/" + action + "/(\\d+)", RegexOptions.Singleline).Groups[1].Value;

    public static Task<string> SignUp(string fName, string email, string password) =>
        Visitor("/Account/Save", "fName", fName, "lName", "Doe", "Email", email, "Password", password,
            "Phone", "555", "Address", "1 Main St", "Country", "France");

    // Adds a product and answers its id.
    public static async Task<string> AddProduct(string name, string brand)
    {
        Assert.Equal("/Catagery/Products", await Redirect("/Catagery/AddProduct1", "Name", name, "Price", "100", "Brand", brand, "Description", "Test"));
        return IdAfter(await Get("/Catagery/Products"), name, "EditProduct");
    }
}
