using System.Diagnostics;
using System.Net;
using System.Text;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Xunit;

namespace PrileTra.Web.Tests;

/// <summary>Starts the site with run.sh on its own port for the whole test run, and stops it after.</summary>
public sealed class SiteFixture : IDisposable
{
    public const int Port = 18080;
    public static readonly string Root = FindRoot();
    private readonly Process process;

    public SiteFixture()
    {
        var start = new ProcessStartInfo("bash", Path.Combine(Root, "run.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
        start.Environment["PORT"] = Port.ToString();
        process = Process.Start(start);
        process.OutputDataReceived += (s, e) => { };
        process.ErrorDataReceived += (s, e) => { };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        using var http = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
        for (var deadline = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000))
        {
            if (process.HasExited) throw new Exception("run.sh stopped with code " + process.ExitCode);
            try
            {
                if (http.GetAsync($"http://127.0.0.1:{Port}/").Result.StatusCode == HttpStatusCode.OK) break;
            }
            catch (AggregateException) when (DateTime.Now < deadline) { }
        }
    }

    public void Dispose()
    {
        Process.Start("kill", process.Id.ToString()).WaitForExit();
        if (!process.WaitForExit(10000)) process.Kill(true);
    }

    private static string FindRoot()
    {
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "run.sh"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture> { }

/// <summary>Test data goes straight into the site's SQLite database.</summary>
public static class Db
{
    public static string Exec(string sql)
    {
        var start = new ProcessStartInfo("sqlite3", new[] { Path.Combine(SiteFixture.Root, "src/App_Data/PrileTra.db"), ".timeout 5000", sql }) { RedirectStandardOutput = true };
        using var p = Process.Start(start);
        var output = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return output;
    }

    /// <summary>Inserts a news item and returns its id.</summary>
    public static int AddNews(string title, int catId, int indexCommend = 0, int listCommend = 0, string description = "", int detailsCommend = 0, int showOrder = 0) =>
        int.Parse(Exec($"insert into News (Title, Content, KeyWords, Description, CatId, CreateTime, MidifyTime, ShowOrder, IndexCommend, ListCommend, DetailsCommend) " +
            $"values ('{title.Replace("'", "''")}', '<p>{title.Replace("'", "''")}正文</p>', '', '{description}', {catId}, datetime('now','localtime'), datetime('now','localtime'), {showOrder}, {indexCommend}, {listCommend}, {detailsCommend}); select last_insert_rowid();"));

    /// <summary>Inserts a news item that comes first in its category's ShowOrder lists, and returns its id.</summary>
    public static int AddLeadNews(string title, int catId, string description = "")
    {
        Exec($"update News set ShowOrder=0 where CatId={catId} and ShowOrder<0");
        return AddNews(title, catId, indexCommend: 1, listCommend: 1, description: description, detailsCommend: 1, showOrder: -1);
    }

    /// <summary>Inserts a case that comes first in its category's ShowOrder lists, and returns its id.</summary>
    public static int AddCase(string name, int catId, string content = "") =>
        int.Parse(Exec($"update CaseShow set ShowOrder=0 where CatId={catId} and ShowOrder<0; " +
            $"insert into CaseShow (Name, Content, Src, Description, KeyWords, ShowOrder, CatId, ModifyTime, ModifyUser) " +
            $"values ('{name}', '{content}', '/images/banner.jpg', '{name}描述', '', -1, {catId}, datetime('now','localtime'), 'admin'); select last_insert_rowid();"));

    /// <summary>A category id that no other test uses, for lists whose length a test must know.</summary>
    public static int NewCatId() => Random.Shared.Next(100000, int.MaxValue);

    public static string Md5(string text) => Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text)));

    /// <summary>Inserts a manager with the given password and returns its id.</summary>
    public static int AddManager(string userName, string password, int groupId = 1) =>
        int.Parse(Exec($"insert into Manager (UserName, PassWord, RealName, Email, CreateDate, GroupId) values ('{userName}', '{Md5(password)}', '', '', datetime('now'), {groupId}); select last_insert_rowid();"));

    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];
}

/// <summary>A visitor or a signed-in administrator, with cookies, the current page and its form.</summary>
public class Browser
{
    /// <summary>The "Login" cookie as Login.aspx writes it for a manager: SerializeHelpercs's Base64 XML of the model.</summary>
    public static string LoginCookie(string userName, int groupId, string password) => Convert.ToBase64String(Encoding.UTF8.GetBytes(
        $"<?xml version=\"1.0\" encoding=\"utf-16\"?><Manager><UserName>{userName}</UserName><PassWord>{Db.Md5(password)}</PassWord><GroupId>{groupId}</GroupId></Manager>"));

    private readonly CookieContainer cookies = new();
    private readonly HttpClient http;
    public IDocument Page { get; private set; }
    public Uri Url { get; private set; }
    public string Html => Page.Source.Text;

    /// <summary>The text of the alert the page's script raises, or null.</summary>
    public string Alert => System.Text.RegularExpressions.Regex.Match(Html, @"alert\('(.*?)'\)").Groups[1] is { Success: true } g ? g.Value : null;

    /// <summary>A visitor, or the manager userName signed in (the seeded admin by default), connecting from the address from.</summary>
    public Browser(string userName = null, int groupId = 1, string password = "888888", string from = "127.0.0.1")
    {
        var handler = new SocketsHttpHandler
        {
            CookieContainer = cookies,
            ConnectCallback = async (context, token) =>
            {
                var socket = new System.Net.Sockets.Socket(System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                socket.Bind(new IPEndPoint(IPAddress.Parse(from), 0));
                await socket.ConnectAsync(context.DnsEndPoint, token);
                return new System.Net.Sockets.NetworkStream(socket, true);
            }
        };
        http = new HttpClient(handler) { BaseAddress = new Uri($"http://127.0.0.1:{SiteFixture.Port}/") };
        if (userName != null) SetLogin(LoginCookie(userName, groupId, password));
    }

    /// <summary>Sends value as the "Login" cookie from now on.</summary>
    public void SetLogin(string value) => cookies.Add(new Cookie("Login", value, "/", "127.0.0.1"));

    public static Browser Admin() => new("admin");

    public Task<IDocument> Open(string url) => Send(new HttpRequestMessage(HttpMethod.Get, url));

    /// <summary>Headers sent with every request, such as X-Forwarded-For.</summary>
    public System.Net.Http.Headers.HttpRequestHeaders Headers => http.DefaultRequestHeaders;

    /// <summary>Posts the page's form as a browser does, with the given button, or a postback of eventTarget (a link or pager), and a file for the file box.</summary>
    public Task<IDocument> Submit(Dictionary<string, string> fields = null, string button = null, string eventTarget = null, string eventArgument = "", (string name, byte[] data, string type)? file = null)
    {
        var form = (IHtmlFormElement)Page.QuerySelector("form[method=post]");
        var values = new List<KeyValuePair<string, string>>();
        foreach (var e in form.QuerySelectorAll("input[name], select[name], textarea[name]"))
        {
            var name = e.GetAttribute("name");
            switch (e)
            {
                case IHtmlInputElement input when input.Type is "submit" or "image" or "button" or "file":
                case IHtmlInputElement { Type: "checkbox" or "radio", IsChecked: false }:
                    continue;
                case IHtmlInputElement input:
                    values.Add(new(name, input.Value)); break;
                case IHtmlSelectElement select:
                    foreach (var option in select.Options.Where(o => o.IsSelected || (!select.IsMultiple && select.SelectedIndex < 0 && o.Index == 0)))
                        values.Add(new(name, option.Value));
                    break;
                case IHtmlTextAreaElement area:
                    values.Add(new(name, area.Value)); break;
            }
        }
        foreach (var change in fields ?? new())
        {
            values.RemoveAll(v => v.Key == change.Key);
            if (change.Value != null) values.Add(new(change.Key, change.Value));
        }
        if (button != null) values.Add(new(button, Page.QuerySelector($"[name='{button}']")?.GetAttribute("value") ?? ""));
        if (eventTarget != null)
        {
            values.RemoveAll(v => v.Key is "__EVENTTARGET" or "__EVENTARGUMENT");
            values.Add(new("__EVENTTARGET", eventTarget));
            values.Add(new("__EVENTARGUMENT", eventArgument));
        }
        HttpContent content = new FormUrlEncodedContent(values);
        if (file is { } upload)
        {
            var multipart = new MultipartFormDataContent();
            foreach (var v in values) multipart.Add(new StringContent(v.Value), v.Key);
            var part = new ByteArrayContent(upload.data);
            part.Headers.ContentType = new(upload.type);
            multipart.Add(part, "File_Upload", upload.name);
            content = multipart;
        }
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, form.GetAttribute("action") ?? "")) { Content = content });
    }

    /// <summary>Posts the form with each case's fields and the button, and checks the alert each one answers with.</summary>
    public async Task CheckAlerts(string button, params (Dictionary<string, string> fields, string alert)[] cases)
    {
        foreach (var (fields, alert) in cases)
        {
            await Submit(fields, button);
            Assert.Equal(alert, Alert);
        }
    }

    /// <summary>Clicks the postback link linkText of the row (or list item) that contains marker.</summary>
    public Task<IDocument> Click(string marker, string linkText) => Submit(eventTarget: PostBackTarget(marker, linkText));

    /// <summary>The name of the order box in the grid row whose first cell is id.</summary>
    public string OrderBox(object id) =>
        Page.QuerySelectorAll("#gvData tr").Single(r => r.Children[0].TextContent == id.ToString()).QuerySelector("input").GetAttribute("name");

    /// <summary>The postback target of the link whose text is given, inside the element that contains marker.</summary>
    public string PostBackTarget(string marker, string linkText)
    {
        var row = Page.All.Last(e => e.TextContent.Contains(marker) && e.QuerySelector("a") != null && e.LocalName is "tr" or "td" or "table" or "span" or "div" or "li" or "p");
        var href = row.QuerySelectorAll("a").First(a => a.TextContent.Trim() == linkText).GetAttribute("href");
        return System.Text.RegularExpressions.Regex.Match(href, @"__doPostBack\('([^']+)'").Groups[1].Value;
    }

    private async Task<IDocument> Send(HttpRequestMessage request)
    {
        var response = await http.SendAsync(request);
        Url = response.RequestMessage.RequestUri;
        Page = await new HtmlParser().ParseDocumentAsync(await response.Content.ReadAsStringAsync());
        return Page;
    }
}
