/*
 * Drives the app over HTTP on a test server whose content root is a fresh temporary folder, so
 * each test starts without strings.json. The tests check paging, token checks, saving, search,
 * removal and per-language storage across a restart.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

public class StringsTests
{
    /// <summary>
    /// xUnit builds one instance per test, so each test gets its own folder.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory().FullName;
    private HttpClient _client;

    public StringsTests() => _client = Start();

    /// <summary>
    /// Localization reads and writes strings.json in this folder.
    /// </summary>
    private HttpClient Start() => new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.UseContentRoot(_root)).CreateClient();

    /// <summary>
    /// Unless a token is passed, it scrapes the anti-forgery token from the home page; "" is not
    /// null, so it sends an empty token. Returns the status code.
    /// </summary>
    private async Task<int> Post(string url, string token = null) => (int)(await _client.PostAsync("/Strings/" + url,
        new FormUrlEncodedContent([new("__RequestVerificationToken", token ?? Regex.Match(await _client.GetStringAsync("/"), @"Token.+?value=""(.+?)""").Groups[1].Value)]))).StatusCode;

    /// <summary>
    /// Joins the text of each cell holding only word characters, in page order.
    /// </summary>
    private async Task<string> Keys(string url = "/") =>
        string.Join(",", Regex.Matches(await _client.GetStringAsync(url), @"<td>(\w*)</td>").Select(m => m.Groups[1].Value));

    [Fact]
    public async Task ListsTenAPage()
    {
        // Eleven keys, k0 to k10: ten on page 1 and one on page 2.
        for (var i = 0; i <= 10; i++)
            await Post("Save?Key=k" + i);
        Assert.Equal("k0,k1,k2,k3,k4,k5,k6,k7,k8,k9", await Keys());
        Assert.Equal("k10", await Keys("/?page=2"));
        Assert.Contains("?page=2\">2</a>", await _client.GetStringAsync("/"));
    }

    [Fact]
    public async Task PostsNeedTokenAndCreateAKey()
    {
        foreach (var url in new[] { "Create", "Save", "Remove" })
            Assert.Equal(400, await Post(url, ""));
        await Post("Create?Key=added");
        // Expected to add no row, since there is no Key.
        await Post("Create?Value=v");
        Assert.Equal("added", await Keys());
    }

    [Fact]
    public async Task SaveReplacesValue()
    {
        await Post("Save?Key=greeting&Value=Hello");
        await Post("Save?Key=greeting&Value=Hallo");
        Assert.Contains("value=\"Hallo\"", await _client.GetStringAsync("/"));
        Assert.Equal("greeting", await Keys());
    }

    [Fact]
    public async Task SearchMatchesKeyOrValue()
    {
        await Post("Save?Key=blank");
        await Post("Save?Key=Title");
        await Post("Save?Key=other&Value=Big TITLE");
        // Case is ignored and key or value can match; "blank" matches neither.
        Assert.Equal("Title,other", await Keys("/Strings/Search?text=tItLe"));
        // Without text, search lists the same rows as the home page.
        Assert.Equal(await Keys(), await Keys("/Strings/Search"));
    }

    [Fact]
    public async Task RemoveDeletesThatString()
    {
        await Post("Save?Key=a");
        await Post("Save?Key=b");
        // Ids start at 1, so this removes "a".
        await Post("Remove/1");
        Assert.Equal("b", await Keys());
    }

    [Fact]
    public async Task LanguagesKeptApartAfterRestart()
    {
        await Post("Save?Key=gruss&culture=de");
        // A new server reloads strings.json from the same folder.
        _client = Start();
        Assert.Equal("gruss", await Keys("/?culture=de"));
        Assert.Equal("", await Keys("/?culture=en"));
    }
}
