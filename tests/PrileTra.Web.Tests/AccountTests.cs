/*
 * Drives the back office through Browser to check sign-in, the cookie guard on admin pages, the
 * frame pages, changing one's own password, managing managers and power groups, and the pager.
 * Most tests open a page, post its form with a chosen button, then assert on the resulting page,
 * its alert, or values read back with SQL through Db.Exec. Each test builds its own Browser,
 * either anonymous or signed in through Browser.Admin or the constructor taking a user, so no
 * session is shared between tests. The class is in the xUnit "site" collection, so its tests do
 * not run in parallel with other classes in that collection.
 */
using AngleSharp.Dom;
using Xunit;

namespace PrileTra.Web.Tests;

/// <summary>Sign-in, the guard, the frame, own password, managers and power groups.</summary>
[Collection("site")]
public class AccountTests
{
    /// <summary>
    /// The tuples are posted in order with btnLogin: empty name, empty password, empty code, then a
    /// code sent before this session fetched any image, which must be answered as timed out rather
    /// than wrong.
    /// </summary>
    [Fact]
    public async Task LoginChecksAnswerEachWithItsAlert()
    {
        var browser = new Browser();
        await browser.Open("/WebAdmin/Login.aspx");
        // The captcha src is relative to the login page, so opening CheckCode.aspx in the same
        // browser is what gives the session a code.
        Assert.Equal("CheckCode.aspx", browser.Page.QuerySelector("#imgCcode").GetAttribute("src"));
        await browser.CheckAlerts("btnLogin",
            (new() { ["txtUserName"] = "", ["txtPwd"] = "888888", ["txtVcode"] = "AB12" }, "用户名不能为空！"),
            (new() { ["txtUserName"] = "admin", ["txtPwd"] = "", ["txtVcode"] = "AB12" }, "密码不能为空！"),
            (new() { ["txtUserName"] = "admin", ["txtPwd"] = "888888", ["txtVcode"] = "" }, "验证码不能为空！"),
            (new() { ["txtUserName"] = "admin", ["txtPwd"] = "888888", ["txtVcode"] = "AB12" }, "验证码已超时，请重新输入！"));

        // Fetching the image first gives the session a code, so "####" is now refused as a wrong
        // code instead of a timed-out one.
        await browser.Open("/WebAdmin/CheckCode.aspx");
        await browser.Open("/WebAdmin/Login.aspx");
        await browser.Submit(new() { ["txtUserName"] = "admin", ["txtPwd"] = "888888", ["txtVcode"] = "####" }, "btnLogin");
        Assert.Equal("验证码输入错误！", browser.Alert);
        // A code is checked once: the next try needs a new image.
        await browser.Submit(new() { ["txtUserName"] = "admin", ["txtPwd"] = "888888", ["txtVcode"] = "####" }, "btnLogin");
        Assert.Equal("验证码已超时，请重新输入！", browser.Alert);
    }

    /// <summary>
    /// A plain HttpClient with no cookies fetches the image, so it must be served without a
    /// session; both the Content-Type and the body's signature are checked.
    /// </summary>
    [Fact]
    public async Task CaptchaIsGifImage()
    {
        using var http = new HttpClient();
        var response = await http.GetAsync($"http://127.0.0.1:{SiteFixture.Port}/WebAdmin/CheckCode.aspx");
        Assert.Equal("image/gif", response.Content.Headers.ContentType.MediaType.ToLower());
        // [..3] takes the first three bytes, read as ASCII text.
        Assert.Equal("GIF", System.Text.Encoding.ASCII.GetString((await response.Content.ReadAsByteArrayAsync())[..3]));
    }

    [Fact]
    public async Task GuardSendsVisitorWithoutCookieOfStoredManagerToLogin()
    {
        // A manager in group 2 is stored so that a cookie naming group 1 for that user refers to a
        // group it does not hold.
        var user = Db.Unique("g");
        Db.AddManager(user, "888888", 2);
        // No cookie, a value that is not a manager, and cookies from before the password or the group changed.
        foreach (var cookie in new[] { null, "x", Browser.LoginCookie("admin", 1, "old"), Browser.LoginCookie(user, 1, "888888") })
        {
            // A fresh Browser per case keeps one case's cookies or redirect from reaching the
            // next.
            var browser = new Browser();
            if (cookie != null) browser.SetLogin(cookie);
            await browser.Open("/WebAdmin/Manager/ManagerList.aspx");
            // Every case must end on the login page, so the guard redirects instead of rendering
            // the list.
            Assert.Equal("/WebAdmin/Login.aspx", browser.Url.AbsolutePath);
        }
    }

    [Fact]
    public async Task FrameShowsUserMenuAndQuits()
    {
        var browser = Browser.Admin();
        var main = await browser.Open("/WebAdmin/Main.aspx");
        // The frameset must name its three frames in exactly this order.
        Assert.Equal(new[] { "top.aspx", "Left.aspx", "Right.aspx" }, main.QuerySelectorAll("frame").Select(f => f.GetAttribute("src")));

        var left = await browser.Open("/WebAdmin/Left.aspx");
        // This href's name value is matched in full, percent-encoded as the menu writes it; the
        // links below use ^= and match only up to the id.
        Assert.NotNull(left.QuerySelector("a[href='News/NewsList.aspx?id=18&name=O%e5%9e%8b%e8%85%bf%e4%bb%8b%e7%bb%8d']"));
        Assert.NotNull(left.QuerySelector("a[href^='CaseShow/CaseShowList.aspx?id=48&']"));
        Assert.NotNull(left.QuerySelector("a[href^='CasePictrue/CasePictrueList.aspx?id=21&']"));
        Assert.NotNull(left.QuerySelector("a[href^='ScrollFocusPicture/ScrollFocusPictureList.aspx?id=3&']"));
        Assert.NotNull(left.QuerySelector("a[href='Manager/ManagerList.aspx']"));
        Assert.NotNull(left.QuerySelector("a[href='Admin/AdminPass.aspx']"));

        var top = await browser.Open("/WebAdmin/top.aspx");
        Assert.Contains("admin", top.Body.TextContent);
        using var http = new HttpClient();
        // The quit button's image URL is resolved against the current page and fetched without
        // cookies; only its content type is checked.
        Assert.Equal("image/png", (await http.GetAsync(new Uri(browser.Url, top.QuerySelector("#btnQuit").GetAttribute("src")))).Content.Headers.ContentType.MediaType);
        // An image button posts its click point as btnQuit.x and btnQuit.y, which is how WebForms
        // knows it was pressed.
        await browser.Submit(new() { ["btnQuit.x"] = "5", ["btnQuit.y"] = "5" });
        Assert.Equal("/WebAdmin/Login.aspx", browser.Url.AbsolutePath);
        // After quitting, the same browser must fail the guard again.
        await browser.Open("/WebAdmin/Left.aspx");
        Assert.Equal("/WebAdmin/Login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task MenuOfManagerOutsideSuperGroupHasOwnPasswordOnly()
    {
        var user = Db.Unique("e");
        Db.AddManager(user, "888888", 2);
        // Unlike the admin session in the frame test, a group 2 manager must get the own-password
        // link but no manager-list link.
        var left = await new Browser(user, 2).Open("/WebAdmin/Left.aspx");
        Assert.Null(left.QuerySelector("a[href='Manager/ManagerList.aspx']"));
        Assert.NotNull(left.QuerySelector("a[href='Admin/AdminPass.aspx']"));
    }

    [Fact]
    public async Task OwnPasswordChecksThenSavesNewPassword()
    {
        var user = Db.Unique("pw");
        Db.AddManager(user, "old123");
        // The browser signs in with the old password, so its cookie predates the change.
        var browser = new Browser(user, password: "old123");
        await browser.Open("/WebAdmin/Admin/AdminPass.aspx");
        // Each tuple breaks one rule in the order old, new, confirm, mismatch, wrong old password;
        // the last one must succeed.
        await browser.CheckAlerts("btnSubmit",
            (new() { ["txtOldPass"] = "", ["txtNewPass"] = "new456", ["txtNewPass1"] = "new456" }, "原密码不能为空！"),
            (new() { ["txtOldPass"] = "old123", ["txtNewPass"] = "", ["txtNewPass1"] = "new456" }, "新密码不能为空！"),
            (new() { ["txtOldPass"] = "old123", ["txtNewPass"] = "new456", ["txtNewPass1"] = "" }, "确认新密码不能为空！"),
            (new() { ["txtOldPass"] = "old123", ["txtNewPass"] = "new456", ["txtNewPass1"] = "new789" }, "两次输入的新密码不一致！"),
            (new() { ["txtOldPass"] = "wrong", ["txtNewPass"] = "new456", ["txtNewPass1"] = "new456" }, "原密码输入错误！"),
            (new() { ["txtOldPass"] = "old123", ["txtNewPass"] = "new456", ["txtNewPass1"] = "new456" }, "密码修改成功！"));
        // The stored PassWord must equal Db.Md5 of the new password.
        Assert.Equal(Db.Md5("new456"), Db.Exec($"select PassWord from Manager where UserName='{user}'"));
        // Unlike the guard test's cookie from before a password change, this browser must still
        // reach Left.aspx after changing its own password.
        await browser.Open("/WebAdmin/Left.aspx");
        Assert.Equal("/WebAdmin/Left.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task ManagerAddChecksNameAndPassword()
    {
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/Manager/ManagerAdd.aspx");
        // The name admin is expected to exist already, so the third tuple must hit the
        // duplicate-name alert.
        await browser.CheckAlerts("btnOk",
            (new() { ["txtUserName"] = "", ["txtPassWord"] = "123" }, "用户名不能为空"),
            (new() { ["txtUserName"] = "x", ["txtPassWord"] = "" }, "密码不能为空"),
            (new() { ["txtUserName"] = "admin", ["txtPassWord"] = "123" }, "用户名民经存在！"));
    }

    [Fact]
    public async Task ManagersAreAddedListedResetUpdatedAndDeleted()
    {
        var user = Db.Unique("m");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/Manager/ManagerAdd.aspx");
        // ddlGroup 1 must show on the list as the group name the row is checked for.
        await browser.Submit(new() { ["txtUserName"] = user, ["txtPassWord"] = "abc123", ["txtRealName"] = "张三", ["ddlGroup"] = "1" }, "btnOk");
        Assert.Equal("/WebAdmin/Manager/ManagerList.aspx", browser.Url.AbsolutePath);
        // The id is read back by name and reused in later queries and in the update URL.
        var id = Db.Exec($"select Id from Manager where UserName='{user}'");
        Assert.Equal(Db.Md5("abc123"), Db.Exec($"select PassWord from Manager where Id={id}"));
        var row = browser.Page.QuerySelectorAll("#gvData tr").First(r => r.TextContent.Contains(user));
        Assert.Contains("超级管理员", row.TextContent);

        // Click presses the 重置密码 link in the row containing the user's name.
        await browser.Click(user, "重置密码");
        // The expected alert ends with a space, which the equality requires.
        Assert.Equal("密码已被重置为：888888 ", browser.Alert);
        Assert.Equal(Db.Md5("888888"), Db.Exec($"select PassWord from Manager where Id={id}"));

        await browser.Open($"/WebAdmin/Manager/ManagerUpdate.aspx?id={id}");
        Assert.Equal(user, browser.Page.QuerySelector("#txtUserName").GetAttribute("value"));
        // Only the real name is posted, and the stored password must stay the reset one.
        await browser.Submit(new() { ["txtRealName"] = "李四" }, "btnOk");
        Assert.Equal("李四", Db.Exec($"select RealName from Manager where Id={id}"));
        Assert.Equal(Db.Md5("888888"), Db.Exec($"select PassWord from Manager where Id={id}"));
        await browser.Open($"/WebAdmin/Manager/ManagerUpdate.aspx?id={id}");
        await browser.Submit(new() { ["txtPassWord"] = "new789" }, "btnOk");
        Assert.Equal(Db.Md5("new789"), Db.Exec($"select PassWord from Manager where Id={id}"));

        await browser.Click(user, "删除");
        Assert.DoesNotContain(user, browser.Html);
        // Once the row is deleted, the id query must come back empty.
        Assert.Equal("", Db.Exec($"select Id from Manager where Id={id}"));
    }

    [Fact]
    public async Task PowerGroupsAreAddedAndModifiedInlineWithChecks()
    {
        var name = Db.Unique("组");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/PowerGroup/PowerGroupList.aspx");
        // The inline form is absent until btnAdd is posted as the event target.
        Assert.Null(browser.Page.QuerySelector("#txtPowerName"));
        await browser.Submit(eventTarget: "btnAdd");
        Assert.NotNull(browser.Page.QuerySelector("#txtPowerName"));
        // The failing tuples go in the order name, remark, then a date that does not parse.
        await browser.CheckAlerts("btnOk",
            (new() { ["txtPowerName"] = "", ["txtRemark"] = "r", ["txtCreateDate"] = "2026-01-01" }, "PowerName不能为空！"),
            (new() { ["txtPowerName"] = name, ["txtRemark"] = "", ["txtCreateDate"] = "2026-01-01" }, "Remark不能为空！"),
            (new() { ["txtPowerName"] = name, ["txtRemark"] = "r", ["txtCreateDate"] = "x" }, "CreateDate格式不正确！"));
        // A good save must close the inline form and show the name as a whole cell in gvData.
        await browser.Submit(new() { ["txtPowerName"] = name, ["txtRemark"] = "编辑", ["txtCreateDate"] = "2026-01-01" }, "btnOk");
        Assert.Null(browser.Page.QuerySelector("#txtPowerName"));
        Assert.Contains(browser.Page.QuerySelectorAll("#gvData td"), td => td.TextContent == name);

        // 修改 must reopen the inline form filled with the row; only the changed name is then
        // posted.
        await browser.Click(name, "修改");
        Assert.Equal(name, browser.Page.QuerySelector("#txtPowerName").GetAttribute("value"));
        await browser.Submit(new() { ["txtPowerName"] = name + "改" }, "btnOk");
        Assert.Contains(browser.Page.QuerySelectorAll("#gvData td"), td => td.TextContent == name + "改");
    }

    [Fact]
    public async Task PagerLinksPostBackToTheirPage()
    {
        // Eleven rows are inserted so there are enough for a second page, and the newest by Id is
        // kept to tell the pages apart.
        for (var i = 0; i < 11; i++) Db.Exec($"insert into PowerGroup (PowerName, Remark, CreateDate) values ('{Db.Unique("页")}', '', datetime('now'))");
        var newest = Db.Exec("select PowerName from PowerGroup order by Id desc limit 1");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/PowerGroup/PowerGroupList.aspx");
        // The newest row must be on the first page.
        Assert.Contains(newest, browser.Html);

        // This posts what a pager link does: aspNetPager as the event target and the page number
        // as the argument.
        await browser.Submit(eventTarget: "aspNetPager", eventArgument: "2");

        Assert.DoesNotContain(newest, browser.Html);
        // The current page number must be shown as a span rather than a link.
        Assert.Contains(browser.Page.QuerySelectorAll(".pager span"), s => s.TextContent == "2");
    }
}
