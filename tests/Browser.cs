/*
 * Drives the site the way a browser would, and each request's response replaces the shared Html
 * and Address. Post builds its form from the last Html it received, so a page must be opened
 * before any post-back. Choose and Click add the event fields the server expects and then go
 * through Post. Options, Texts, Selected and Rows read the current Html back. Every action returns
 * the same Browser, so calls chain, and the cookie container carries the sign-in session across
 * requests.
 */
using System.Net;
using System.Text.RegularExpressions;

// Drives the site that ./run.sh test started, as a browser does: GET, then posts back with the page's
// hidden fields and selected options, __EVENTTARGET for an AutoPostBack dropdown and NAME.x/NAME.y for
// an image button.
public class Browser
{
    /// <summary>
    /// The cookie container keeps the session cookie set at sign-in, so later requests stay signed
    /// in.
    /// </summary>
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8088/"),
        Timeout = TimeSpan.FromMinutes(3), // the first request compiles the page
    };
    public string Html = "";
    /// <summary>
    /// This is the URL of the last response after any redirects, and Post sends its form there.
    /// </summary>
    public Uri Address = new("http://127.0.0.1:8088/");

    /// <summary>
    /// Opening the page redirects to the sign-in form, so this Post goes to that form, which then
    /// returns to the page.
    /// </summary>
    public static Browser SignedIn(string hid) =>
        new Browser().Open("Track_outdoor_doctor.aspx").Post(("hid", hid), ("signin", "Sign in"));

    public Browser Open(string path) => Read(client.GetAsync(path).Result);

    public Browser Post(params (string Name, string Value)[] changes)
    {
        var fields = new Dictionary<string, string>();
        // The pattern only matches inputs whose attributes come in the order type, name, id,
        // value. Values are HTML-decoded because the page encodes its attributes.
        foreach (Match hidden in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            fields[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
        // Each dropdown sends its currently selected option, or its first option if none is
        // selected, just as a browser does.
        foreach (Match list in Regex.Matches(Html, "<select name=\"([^\"]+)\""))
            fields[list.Groups[1].Value] = Selected(list.Groups[1].Value);
        // Changes are applied last, so they override the hidden and selected values.
        foreach (var (name, value) in changes) fields[name] = value;
        return Read(client.PostAsync(Address, new FormUrlEncodedContent(fields)).Result);
    }

    /// <summary>
    /// First throws if no option has that text. __EVENTTARGET names the list so the server handles
    /// the post as that list's selection change.
    /// </summary>
    public Browser Choose(string list, string text) =>
        Post((list, Options(list).First(option => option.Text == text).Value), ("__EVENTTARGET", list));

    /// <summary>
    /// The server detects an image-button click from the NAME.x and NAME.y coordinate fields, and
    /// any coordinates will do.
    /// </summary>
    public Browser Click(string button, params (string, string)[] changes) =>
        Post([.. changes, (button + ".x", "1"), (button + ".y", "1")]);

    public List<(string Value, string Text, bool Selected)> Options(string list)
    {
        // The list name goes into the pattern unchanged, and the lazy match stops at the first
        // closing select tag.
        var select = Regex.Match(Html, $"<select name=\"{list}\".*?</select>", RegexOptions.Singleline);
        Assert.True(select.Success, $"{list} is not on the page");
        return Regex.Matches(select.Value, "<option (selected=\"selected\" )?value=\"([^\"]*)\"[^>]*>([^<]*)</option>")
            .Select(o => (WebUtility.HtmlDecode(o.Groups[2].Value), WebUtility.HtmlDecode(o.Groups[3].Value), o.Groups[1].Success))
            .ToList();
    }

    public string[] Texts(string list) => Options(list).Select(option => option.Text).ToArray();

    public string Selected(string list)
    {
        var options = Options(list);
        // options[0] is evaluated first, so a list with no options throws.
        return options.FirstOrDefault(option => option.Selected, options[0]).Value;
    }

    // The data rows of a grid, each as its cells' texts.
    public List<string[]> Rows(string grid)
    {
        // The table is taken up to the first closing div after it. A grid that is not rendered
        // gives no rows.
        var table = Regex.Match(Html, $"<table[^>]* id=\"{grid}\".*?</div>", RegexOptions.Singleline);
        if (!table.Success) return [];
        // Header cells are th, so the header row does not match. Rows with one cell or with markup
        // in any cell are dropped.
        return Regex.Matches(table.Value, "<tr>\\s*<td>(.*?)</td>\\s*</tr>", RegexOptions.Singleline)
            .Select(row => Regex.Split(row.Groups[1].Value, "</td>\\s*<td>"))
            .Where(cells => cells.Length > 1 && !cells.Any(cell => cell.Contains('<'))) // not the pager
            .Select(cells => cells.Select(cell => WebUtility.HtmlDecode(cell)).ToArray())
            .ToList();
    }

    Browser Read(HttpResponseMessage response)
    {
        // The body is read before the status check so that a failure reports the page.
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, Html);
        Address = response.RequestMessage!.RequestUri!;
        return this;
    }
}
