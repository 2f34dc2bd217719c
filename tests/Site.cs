global using Xunit;
using System.Net;
using System.Text.RegularExpressions;

// The site started by start.sh, reached over HTTP as a browser would.
public class Site
{
    static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };
    string lastUrl = "";

    // Signs in through the sign-in stand-in.
    public static Site SignIn(int groupId = 1, bool admin = false)
    {
        var site = new Site();
        site.client.GetStringAsync($"SignIn.axd?GroupId={groupId}&Admin={(admin ? 1 : 0)}&ReturnUrl=frmViewScheme.aspx").Wait();
        return site;
    }

    public string Get(string query)
    {
        lastUrl = "frmViewScheme.aspx?" + query;
        return client.GetStringAsync(lastUrl).Result;
    }

    // Posts the page back as a click on the menu item whose postback argument is value.
    public string ClickMenu(string html, string value)
    {
        Assert.Contains($"__doPostBack(&#39;mnViewScheme&#39;,&#39;{value}&#39;)", html);
        var form = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        form["__EVENTTARGET"] = "mnViewScheme";
        form["__EVENTARGUMENT"] = value;
        var response = client.PostAsync(lastUrl, new FormUrlEncodedContent(form)).Result;
        return response.Content.ReadAsStringAsync().Result;
    }

    // The text of the element with this id, or null when the element is not rendered.
    public static string? Text(string html, string id)
    {
        var match = Regex.Match(html, $"id=\"{id}\"[^>]*>([^<]*)<");
        return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
    }

    // The grid's rows, each a list of its cells' texts.
    public static List<List<string>> Grid(string html, string id)
    {
        var table = Regex.Match(html, $"<table[^>]*id=\"{id}\".*?</table>", RegexOptions.Singleline).Value;
        return Regex.Matches(table, "<tr.*?</tr>", RegexOptions.Singleline)
            .Select(r => Regex.Matches(r.Value, "<t[hd][^>]*>(.*?)</t[hd]>").Select(c => WebUtility.HtmlDecode(c.Groups[1].Value)).ToList())
            .ToList();
    }
}
