/*
 * Checks back-office screens for case shows, case pictures and their category page text, focus
 * pictures, friend links, ad positions and ad bars, then the image upload, each against the
 * database and the visitor pages. Lists are driven the same way throughout: btnAdd posted as the
 * event target opens an inline form, CheckAlerts posts failing inputs in order, Click presses a
 * named link in the row holding a given text, and OrderBox names a row's order field. To move an
 * item to one end of a list, order tests post an order far beyond the others and insert a rival
 * row to pass. Uploads post a file with btnUp and read the saved path back from the form.
 */
using Xunit;

namespace PrileTra.Web.Tests;

/// <summary>Case shows, case pictures and a category's page, focus pictures, friend links, ads, and the image upload.</summary>
[Collection("site")]
public class MediaTests
{
    /// <summary>A 1x1 PNG.</summary>
    private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

    [Fact]
    public async Task CaseShowAddChecksItsForm()
    {
        var existing = Db.Unique("案例");
        // A case with this name is stored first so the last tuple hits the duplicate check.
        Db.AddCase(existing, Db.NewCatId());
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/CaseShow/CaseShowAdd.aspx?id=48&name=x");
        // Each tuple breaks one field in the order name, content, image, order, duplicate name;
        // FCKContent is posted as the editor's plain textarea.
        await browser.CheckAlerts("btnOk",
            (new() { ["txtName"] = "", ["FCKContent"] = "c", ["txtSrc"] = "/a.png", ["txtShowOrder"] = "1" }, "案例名称不能为空"),
            (new() { ["txtName"] = "n", ["FCKContent"] = "", ["txtSrc"] = "/a.png", ["txtShowOrder"] = "1" }, "案例内容不能为空"),
            (new() { ["txtName"] = "n", ["FCKContent"] = "c", ["txtSrc"] = "", ["txtShowOrder"] = "1" }, "案例图片不能为空"),
            (new() { ["txtName"] = "n", ["FCKContent"] = "c", ["txtSrc"] = "/a.png", ["txtShowOrder"] = "x" }, "显示顺序格式不正确！"),
            (new() { ["txtName"] = existing, ["FCKContent"] = "c", ["txtSrc"] = "/a.png", ["txtShowOrder"] = "1" }, "案例名称已经存在！"));
    }

    [Fact]
    public async Task CaseShowsAreAddedOrderedUpdatedAndDeleted()
    {
        var catId = Db.NewCatId();
        var name = Db.Unique("案例");
        var browser = Browser.Admin();
        await browser.Open($"/WebAdmin/CaseShow/CaseShowList.aspx?id={catId}&name=x");
        // The add page is reached through the list's own link, so the category id it carries is
        // the one the save uses.
        await browser.Open($"/WebAdmin/CaseShow/{browser.Page.QuerySelector("a[href^='CaseShowAdd.aspx']").GetAttribute("href")}");
        await browser.Submit(new() { ["txtName"] = name, ["FCKContent"] = "<p>案例内容</p>", ["txtSrc"] = "/images/banner.jpg", ["txtShowOrder"] = "3" }, "btnOk");
        Assert.Equal("/WebAdmin/CaseShow/CaseShowList.aspx", browser.Url.AbsolutePath);
        // The lookup also requires the list's category and admin as ModifyUser, so both must have
        // been stored.
        var id = Db.Exec($"select Id from CaseShow where Name='{name}' and CatId={catId} and ModifyUser='admin'");
        // The category's public case list must link to the case page, and that page's h1 must be
        // the name.
        Assert.NotNull((await new Browser().Open($"/list/case{catId}.html")).QuerySelector($"a[href='/news/case{id}.html']"));
        Assert.Equal(name, (await new Browser().Open($"/news/case{id}.html")).QuerySelector("h1").TextContent);

        await browser.Submit(new() { [browser.OrderBox(id)] = "8" }, "btnOrder");
        Assert.Equal("8", Db.Exec($"select ShowOrder from CaseShow where Id={id}"));

        // The update URL takes the category as id and the case as caseid.
        await browser.Open($"/WebAdmin/CaseShow/CaseShowUpdate.aspx?id={catId}&name=x&caseid={id}");
        Assert.Equal(name, browser.Page.QuerySelector("#txtName").GetAttribute("value"));
        await browser.Submit(new() { ["txtName"] = name + "改" }, "btnOk");
        Assert.Equal(name + "改", Db.Exec($"select Name from CaseShow where Id={id}"));

        await browser.Click(name + "改", "删除");
        Assert.Equal("", Db.Exec($"select Id from CaseShow where Id={id}"));
    }

    [Fact]
    public async Task CasePicturesAndPageContentShowOnVisitorPages()
    {
        // Any picture in category 46 with a negative order is raised to 0, so the -1 added below
        // is the only negative one there.
        Db.Exec("update CasePictrue set ShowOrder=0 where CatId=46 and ShowOrder<0");
        var title = Db.Unique("图片");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/CasePictrue/CasePictrueList.aspx?id=46&name=x");
        await browser.Submit(eventTarget: "btnAdd");
        // The tuples break the title (posted as txtTilte, the field's name), the image and the
        // order, in that order.
        await browser.CheckAlerts("btnOk",
            (new() { ["txtTilte"] = "", ["txtSrc"] = "/a.png", ["txtShowOrder"] = "1" }, "案例标题不能为空！"),
            (new() { ["txtTilte"] = "t", ["txtSrc"] = "", ["txtShowOrder"] = "1" }, "案例图片不能为空！"),
            (new() { ["txtTilte"] = "t", ["txtSrc"] = "/a.png", ["txtShowOrder"] = "x" }, "显示顺序格式不正确！"));
        await browser.Submit(new() { ["txtTilte"] = title, ["txtSrc"] = "/images/banner.jpg", ["txtShowOrder"] = "-1" }, "btnOk");
        Assert.Contains(title, browser.Page.QuerySelector("#dlList").TextContent);
        // The visitor page /category/RepairLeg.aspx must show the new title in .main.
        Assert.Contains(title, (await new Browser().Open("/category/RepairLeg.aspx")).QuerySelector(".main").TextContent);

        await browser.Click(title, "修改");
        Assert.Equal(title, browser.Page.QuerySelector("#txtTilte").GetAttribute("value"));
        await browser.Submit(new() { ["txtTilte"] = title + "改" }, "btnOk");
        Assert.Contains(title + "改", browser.Page.QuerySelector("#dlList").TextContent);

        var content = Db.Unique("页面");
        // Both save buttons must store the page text; each posts distinct content so
        // pictrue46.html proves which save landed.
        foreach (var button in new[] { "btnSave", "btnSave2" })
        {
            await browser.Submit(new() { ["FCKContent"] = $"<p>{content}{button}</p>" }, button);
            Assert.Equal("保存成功！", browser.Alert);
            Assert.Contains(content + button, (await new Browser().Open("/news/pictrue46.html")).QuerySelector(".content").TextContent);
        }

        await browser.Click(title + "改", "删除");
        Assert.DoesNotContain(title, browser.Page.QuerySelector("#dlList").TextContent);
    }

    [Fact]
    public async Task FocusPicturesAreCheckedSavedAndShownOnCategoryPage()
    {
        var name = Db.Unique("焦点");
        // A rival focus picture in category 13 with order 0 gives the new one something to be
        // sorted against.
        Db.Exec($"insert into ScrollFocusPicture (CatId, SFName, SFLink, SFSrc, ModifyTime, AddUser, ShowOrder) values (13, '{Db.Unique("其他")}', '/', '/images/banner.jpg', datetime('now'), 'admin', 0)");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/ScrollFocusPicture/ScrollFocusPictureList.aspx?id=13&name=x");
        await browser.Submit(eventTarget: "btnAdd");
        await browser.CheckAlerts("btnOk",
            (new() { ["txtSFName"] = "", ["txtSFLink"] = "/", ["txtSFSrc"] = "/a.png", ["txtShowOrder"] = "1" }, "焦点名称不能为空！"),
            (new() { ["txtSFName"] = "n", ["txtSFLink"] = "", ["txtSFSrc"] = "/a.png", ["txtShowOrder"] = "1" }, "焦点链接不能为空！"),
            (new() { ["txtSFName"] = "n", ["txtSFLink"] = "/", ["txtSFSrc"] = "", ["txtShowOrder"] = "1" }, "焦点图片不能为空！"),
            (new() { ["txtSFName"] = "n", ["txtSFLink"] = "/", ["txtSFSrc"] = "/a.png", ["txtShowOrder"] = "x" }, "显示顺序格式不正确！"));
        await browser.Submit(new() { ["txtSFName"] = name, ["txtSFLink"] = "/ask.html", ["txtSFSrc"] = "/images/banner.jpg", ["txtShowOrder"] = "-1" }, "btnOk");
        Assert.NotNull(browser.Page.QuerySelector($"img[alt='{name}']"));
        // ExpertTeam.html must show category 13's focus pictures in .focus, each image inside its
        // link.
        Assert.NotNull((await new Browser().Open("/ExpertTeam.html")).QuerySelector($".focus a[href='/ask.html'] img[alt='{name}']"));

        await browser.Click(name, "修改");
        await browser.Submit(new() { ["txtSFName"] = name + "改" }, "btnOk");
        Assert.NotNull((await new Browser().Open("/ExpertTeam.html")).QuerySelector($".focus img[alt='{name}改']"));

        var id = Db.Exec($"select Id from ScrollFocusPicture where SFName='{name}改'");
        // Order 100000 must put this picture after every other one on the page.
        await browser.Submit(new() { [browser.OrderBox(id)] = "100000" }, "btnOrder");
        Assert.Equal(name + "改", (await new Browser().Open("/ExpertTeam.html")).QuerySelectorAll(".focus img").Last().GetAttribute("alt"));
        await browser.Click(name + "改", "删除");
        Assert.Null((await new Browser().Open("/ExpertTeam.html")).QuerySelector($".focus img[alt='{name}改']"));
    }

    [Fact]
    public async Task FriendLinksAreCheckedSavedAndShownInHomeFooterInOrder()
    {
        var name = Db.Unique("链接");
        // A rival link with order 0 is inserted; the new one, saved at -100, must come first in
        // the footer.
        Db.Exec($"insert into FriendLink (SiteName, Url, CreateTime, ShowOrder) values ('{Db.Unique("其他")}', 'http://example.com/', datetime('now'), 0)");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/FriendLink/FriendLinkList.aspx");
        await browser.Submit(eventTarget: "btnAdd");
        await browser.CheckAlerts("btnOk",
            (new() { ["txtSiteName"] = "", ["txtUrl"] = "http://a", ["txtShowOrder"] = "1" }, "网站名称不能为空！"),
            (new() { ["txtSiteName"] = "n", ["txtUrl"] = "", ["txtShowOrder"] = "1" }, "网站链接不能为空！"),
            (new() { ["txtSiteName"] = "n", ["txtUrl"] = "http://a", ["txtShowOrder"] = "x" }, "显示顺序格式不正确！"));
        await browser.Submit(new() { ["txtSiteName"] = name, ["txtUrl"] = "http://example.com/" + name, ["txtShowOrder"] = "-100" }, "btnOk");
        var home = await new Browser().Open("/");
        // QuerySelector returns the first link, so this checks the order as well as the name.
        Assert.Equal(name, home.QuerySelector("#Footer1_divFriendLink a").TextContent);

        await browser.Click(name, "修改");
        Assert.Equal(name, browser.Page.QuerySelector("#txtSiteName").GetAttribute("value"));
        await browser.Submit(new() { ["txtSiteName"] = name + "改" }, "btnOk");
        Assert.Equal(name + "改", (await new Browser().Open("/")).QuerySelector("#Footer1_divFriendLink a").TextContent);

        var id = Db.Exec($"select Id from FriendLink where SiteName='{name}改'");
        // On this list the order is saved with btnSave, not btnOrder, and 100000 must put the link
        // last.
        await browser.Submit(new() { [browser.OrderBox(id)] = "100000" }, "btnSave");
        Assert.Equal(name + "改", (await new Browser().Open("/")).QuerySelectorAll("#Footer1_divFriendLink a").Last().TextContent);
        await browser.Click(name + "改", "删除");
        Assert.DoesNotContain(name, (await new Browser().Open("/")).QuerySelector("#Footer1_divFriendLink").TextContent);
    }

    [Fact]
    public async Task AdPositionsAreAddedRefusedModifiedAndDeleted()
    {
        var name = Db.Unique("广告位");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/AdPosition/AdPositionList.aspx");
        await browser.Submit(eventTarget: "btnAdd");
        // An empty name is the only failing case here.
        await browser.CheckAlerts("btnOk", (new() { ["txtAdPostionName"] = "" }, "广告位不能为空！"));
        await browser.Submit(new() { ["txtAdPostionName"] = name, ["txtRemark"] = "顶部" }, "btnOk");
        Assert.Contains(browser.Page.QuerySelectorAll("#gvData td"), td => td.TextContent == name);
        // The form is opened again to add the same name, which must be refused.
        await browser.Submit(eventTarget: "btnAdd");
        await browser.CheckAlerts("btnOk", (new() { ["txtAdPostionName"] = name }, "广告位名称已存在！"));

        await browser.Click(name, "修改");
        await browser.Submit(new() { ["txtRemark"] = "底部" }, "btnOk");
        Assert.Equal("底部", Db.Exec($"select Remark from AdPosition where AdPostionName='{name}'"));
        await browser.Click(name, "删除");
        Assert.Equal("", Db.Exec($"select Id from AdPosition where AdPostionName='{name}'"));
    }

    [Fact]
    public async Task AdBarsAreCheckedAddedListedUpdatedAndDeleted()
    {
        var position = Db.Unique("位置");
        // The insert is paired with SQLite's last_insert_rowid so the new position's id is what
        // comes back, ready for ddlAdPosId.
        var positionId = Db.Exec($"insert into AdPosition (AdPostionName, Remark) values ('{position}', ''); select last_insert_rowid();");
        var name = Db.Unique("广告");
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/AdBar/AdBarAdd.aspx");
        // Child categories are indented with a full-width space and ├, so the option text is
        // matched as written.
        Assert.Contains("　├ O型腿介绍", browser.Page.QuerySelector("#ddlCatId").TextContent);
        await browser.CheckAlerts("btnOk",
            (new() { ["txtAdBarName"] = "", ["txtAdBarLink"] = "/", ["txtAdBarSrc"] = "/a.png" }, "广告条不能为空"),
            (new() { ["txtAdBarName"] = "n", ["txtAdBarLink"] = "", ["txtAdBarSrc"] = "/a.png" }, "广告条链接不能为空"),
            (new() { ["txtAdBarName"] = "n", ["txtAdBarLink"] = "/", ["txtAdBarSrc"] = "" }, "广告图片不能为空"));
        await browser.Submit(new() { ["txtAdBarName"] = name, ["txtAdBarLink"] = "/case.html", ["txtAdBarSrc"] = "/images/banner.jpg", ["ddlAdPosId"] = positionId, ["ddlCatId"] = "18" }, "btnOk");
        Assert.Equal("/WebAdmin/AdBar/AdBarList.aspx", browser.Url.AbsolutePath);
        var row = browser.Page.QuerySelectorAll("#gvData tr").First(r => r.TextContent.Contains(name));
        // Cells 2 and 3 must show the category and position names rather than their ids.
        Assert.Equal(new[] { "O型腿介绍", position }, new[] { row.Children[2].TextContent, row.Children[3].TextContent });

        // Cell 0 holds the ad bar id, used for the update URL and the later queries.
        var id = row.Children[0].TextContent;
        await browser.Open($"/WebAdmin/AdBar/AdBarUpdate.aspx?id={id}");
        // The update form must show admin as the adding user and a non-empty modify time.
        Assert.Equal("admin", browser.Page.QuerySelector("#txtAddUser").GetAttribute("value"));
        Assert.NotEmpty(browser.Page.QuerySelector("#txtModifyTime").GetAttribute("value"));
        Assert.Equal("18", browser.Page.QuerySelector("#ddlCatId option[selected]").GetAttribute("value"));
        await browser.Submit(new() { ["txtAdBarName"] = name + "改" }, "btnOk");
        Assert.Equal(name + "改", Db.Exec($"select AdBarName from AdBar where Id={id}"));

        await browser.Click(name + "改", "删除");
        Assert.Equal("", Db.Exec($"select Id from AdBar where Id={id}"));
    }

    [Fact]
    public async Task UploadedImageIsSavedServedAndItsPathFilled()
    {
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/AdBar/AdBarAdd.aspx");

        // The file goes up with btnUp as a file name, bytes and content type; the other form
        // fields are left as loaded.
        await browser.Submit(button: "btnUp", file: ("a.png", Png, "image/png"));

        Assert.Equal("上传成功！", browser.Alert);
        var path = browser.Page.QuerySelector("#txtAdBarSrc").GetAttribute("value");
        // The path must be /upfiles/, the current yyyyMM folder, a number and .png.
        Assert.Matches($@"^/upfiles/{DateTime.Now:yyyyMM}/\d+\.png$", path);
        using var http = new HttpClient();
        // Fetching the path without cookies must return exactly the uploaded bytes.
        Assert.Equal(Png, await http.GetByteArrayAsync($"http://127.0.0.1:{SiteFixture.Port}{path}"));
    }

    [Fact]
    public async Task UploadRefusesTextLargeImageAndOtherAddress()
    {
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/Category/CategoryAdd.aspx");
        // The same text is refused both as text/plain and as image/png, so the declared content
        // type alone does not get a file accepted.
        await browser.Submit(button: "btnUp", file: ("a.txt", "hello"u8.ToArray(), "text/plain"));
        Assert.Equal("上传图片格式不正确！", browser.Alert);
        await browser.Submit(button: "btnUp", file: ("a.txt", "hello"u8.ToArray(), "image/png"));
        Assert.Equal("上传图片格式不正确！", browser.Alert);
        // Saved counts this month's upload folder under the site root and gives 0 while the folder
        // does not exist.
        var saved = Path.Combine(SiteFixture.Root, $"src/upfiles/{DateTime.Now:yyyyMM}");
        int Saved() => Directory.Exists(saved) ? Directory.GetFiles(saved).Length : 0;
        var before = Saved();
        // Five MiB of zero bytes must be refused as too large, and the folder's file count must
        // not change.
        await browser.Submit(button: "btnUp", file: ("big.png", new byte[5 * 1024 * 1024], "image/png"));
        Assert.Equal("上传图片过大！", browser.Alert);
        Assert.Equal(before, Saved());

        // Another address, even through a proxy that names this machine as the client.
        var other = new Browser("admin", from: "127.0.0.2");
        await other.Open("/WebAdmin/Category/CategoryAdd.aspx");
        // The header is added only after the page has loaded, so it goes out with the upload post.
        other.Headers.Add("X-Forwarded-For", "127.0.0.1");
        await other.Submit(button: "btnUp", file: ("a.png", Png, "image/png"));
        // The upload must still be refused on the grounds of the client's address.
        Assert.Equal("您所在的区域没有上传权限！", other.Alert);
    }
}
