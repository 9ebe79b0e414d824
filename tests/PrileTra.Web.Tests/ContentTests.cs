/*
 * Checks the back office's category, category-page and news screens, and that their changes reach
 * the visitor pages under /list and /news. AddCategory posts a filled category form as admin and
 * returns the browser, left where the save leads, so callers can continue from there. Tests work
 * on rows they add themselves, often under a category id from Db.NewCatId, read values back with
 * SQL through Db.Exec, and open visitor pages with a fresh Browser that is not signed in.
 */
using System.Net;
using Xunit;

namespace PrileTra.Web.Tests;

/// <summary>Categories, category pages and news in the back office, and what they change on the visitor pages.</summary>
[Collection("site")]
public class ContentTests
{
    /// <summary>
    /// By default the category goes under parent 2 with page type 2; every call also posts
    /// ShowOrder 5 and a title made from the name plus 标题.
    /// </summary>
    private static async Task<Browser> AddCategory(string name, string parent = "2", string pageType = "2")
    {
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/Category/CategoryAdd.aspx");
        await browser.Submit(new() { ["txtCatName"] = name, ["ddlParentId"] = parent, ["ddlPageType"] = pageType, ["txtShowOrder"] = "5", ["txtTitle"] = name + "标题" }, "btnOk");
        return browser;
    }

    [Fact]
    public async Task CategoryAddChecksItsForm()
    {
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/Category/CategoryAdd.aspx");
        // The tuples cover an empty name, a non-numeric order, and a name expected to exist
        // already under parent 3, in that order.
        await browser.CheckAlerts("btnOk",
            (new() { ["txtCatName"] = "", ["ddlParentId"] = "3", ["txtShowOrder"] = "1" }, "类别名称不能为空"),
            (new() { ["txtCatName"] = "x", ["ddlParentId"] = "3", ["txtShowOrder"] = "一" }, "显示顺序格式不正确！"),
            (new() { ["txtCatName"] = "O型腿介绍", ["ddlParentId"] = "3", ["txtShowOrder"] = "1" }, "类别名称已经存在！"));
    }

    [Fact]
    public async Task AddedCategoryShowsInMenuAndUpdatedTitleOnItsPage()
    {
        var name = Db.Unique("类别");
        var browser = await AddCategory(name);
        Assert.Equal("/WebAdmin/Category/CategoryList.aspx", browser.Url.AbsolutePath);
        // The lookup uses parent 2 and page type 2, matching AddCategory's defaults.
        var id = Db.Exec($"select Id from Category where CatName='{name}' and ParentId=2 and PageType=2");
        await browser.Open("/WebAdmin/Left.aspx");
        // A category with page type 2 must appear in the menu as a news-list link carrying its id.
        Assert.NotNull(browser.Page.QuerySelector($"a[href^='News/NewsList.aspx?id={id}&']"));

        await browser.Open($"/WebAdmin/Category/CategoryUpdate.aspx?id={id}");
        Assert.Equal(name, browser.Page.QuerySelector("#txtCatName").GetAttribute("value"));
        // The parent list must preselect 2 through the option's selected attribute.
        Assert.Equal("2", browser.Page.QuerySelector("#ddlParentId option[selected]").GetAttribute("value"));
        await browser.Submit(new() { ["txtTitle"] = name + "新标题" }, "btnOk");

        // A visitor who is not signed in must see the updated title as the list page's document
        // title.
        var page = await new Browser().Open($"/list/list{id}.html");
        Assert.Equal(name + "新标题", page.Title);
    }

    [Fact]
    public async Task CategoryListFiltersOrdersAndDeletes()
    {
        var name = Db.Unique("类别");
        var browser = await AddCategory(name, "3", "4");
        var id = Db.Exec($"select Id from Category where CatName='{name}'");

        // The list is filtered to page type 4 under parent 3, the same values the new category was
        // added with.
        await browser.Submit(new() { ["ddlPageType"] = "4", ["ddlOneLevel"] = "3" }, "btnSearch");
        var rows = browser.Page.QuerySelectorAll("#gvData tr").Skip(1).ToList();
        // Skip(1) drops the header row; cell 0 is the id, and the row with id 21 must be present;
        // cells 2 and 3 of every row must hold the parent name and the page type name.
        Assert.Contains(rows, r => r.Children[0].TextContent == "21");
        Assert.All(rows, r => Assert.Equal(new[] { "O型腿", "案列单独页" }, new[] { r.Children[2].TextContent, r.Children[3].TextContent }));

        // Menu uses a fresh admin browser to read the link texts that follow the O型腿 heading in
        // the left menu.
        async Task<List<string>> Menu() => (await Browser.Admin().Open("/WebAdmin/Left.aspx")).QuerySelectorAll("h4")
            .First(h => h.TextContent == "O型腿").NextElementSibling.QuerySelectorAll("a").Select(a => a.TextContent).ToList();
        // At ShowOrder 5 the new category comes first, and at 77 it comes last, so lower orders
        // are listed earlier.
        Assert.Equal(name, (await Menu()).First());
        // OrderBox gives the name of the order field in this id's row, so only that row's order is
        // posted.
        await browser.Submit(new() { [browser.OrderBox(id)] = "77" }, "btnOrder");
        Assert.Equal(name, (await Menu()).Last());

        await browser.Click(name, "删除");
        Assert.DoesNotContain(name, await Menu());
    }

    [Fact]
    public async Task CategoryPagesAreAddedModifiedAndDeletedWithChecks()
    {
        // The id is turned into text because form fields and the compared Content queries take
        // strings.
        var catId = Db.NewCatId().ToString();
        var browser = Browser.Admin();
        await browser.Open("/WebAdmin/CategoryPage/CategoryPageList.aspx");
        // btnAdd as the event target opens the inline add form.
        await browser.Submit(eventTarget: "btnAdd");
        // The tuples break CatId, Content, ModifyTime and ModifyUser in that order.
        await browser.CheckAlerts("btnOk",
            (new() { ["txtCatId"] = "x", ["txtContent"] = "c", ["txtModifyTime"] = "2026-01-01", ["txtModifyUser"] = "admin" }, "CatId格式不正确！"),
            (new() { ["txtCatId"] = catId, ["txtContent"] = "", ["txtModifyTime"] = "2026-01-01", ["txtModifyUser"] = "admin" }, "Content不能为空！"),
            (new() { ["txtCatId"] = catId, ["txtContent"] = "c", ["txtModifyTime"] = "x", ["txtModifyUser"] = "admin" }, "ModifyTime格式不正确！"),
            (new() { ["txtCatId"] = catId, ["txtContent"] = "c", ["txtModifyTime"] = "2026-01-01", ["txtModifyUser"] = "" }, "ModifyUser不能为空！"));
        // The stored Content must be the posted HTML, unchanged.
        await browser.Submit(new() { ["txtCatId"] = catId, ["txtContent"] = "<p>页面</p>", ["txtModifyTime"] = "2026-01-01", ["txtModifyUser"] = "admin" }, "btnOk");
        Assert.Equal("<p>页面</p>", Db.Exec($"select Content from CategoryPage where CatId={catId}"));

        // Rows on this list are found by their CatId text.
        await browser.Click(catId, "修改");
        Assert.Equal(catId, browser.Page.QuerySelector("#txtCatId").GetAttribute("value"));
        await browser.Submit(new() { ["txtContent"] = "<p>改过</p>" }, "btnOk");
        Assert.Equal("<p>改过</p>", Db.Exec($"select Content from CategoryPage where CatId={catId}"));

        await browser.Click(catId, "删除");
        Assert.Equal("", Db.Exec($"select Id from CategoryPage where CatId={catId}"));
    }

    [Fact]
    public async Task NewsListSearchesOrdersTogglesAndDeletes()
    {
        var catId = Db.NewCatId();
        var title = Db.Unique("新闻");
        var id = Db.AddNews(title, catId, indexCommend: 1);
        var other = Db.AddNews(Db.Unique("其他"), catId);
        // Only the second row gets this MidifyTime, so the date search can single it out.
        Db.Exec($"update News set MidifyTime='2020-02-02 10:00:00' where Id={other}");
        var browser = Browser.Admin();
        await browser.Open($"/WebAdmin/News/NewsList.aspx?id={catId}&name=x");
        // The add link must carry id and name through unchanged, and each row's update link must
        // also carry newsid.
        Assert.NotNull(browser.Page.QuerySelector($"a[href='NewsAdd.aspx?id={catId}&name=x']"));
        Assert.NotNull(browser.Page.QuerySelector($"a[href='NewsUpdate.aspx?id={catId}&name=x&newsid={id}']"));

        // Each search starts from a freshly opened list and posts one field, and exactly one row
        // must remain: the title and commend 1 must find id (added with indexCommend 1), and the
        // date must find other.
        foreach (var (field, value, shown) in new[] { ("txtTitle", title, id), ("txtDate", "2020-02-02", other), ("ddlCommend", "1", id) })
        {
            await browser.Open($"/WebAdmin/News/NewsList.aspx?id={catId}&name=x");
            await browser.Submit(new() { [field] = value }, "btnSearch");
            Assert.Equal(new[] { shown.ToString() }, browser.Page.QuerySelectorAll("#gvData tr").Skip(1).Select(r => r.Children[0].TextContent));
        }

        await browser.Submit(new() { [browser.OrderBox(id)] = "9" }, "btnOrder");
        Assert.Equal("9", Db.Exec($"select ShowOrder from News where Id={id}"));

        using var http = new HttpClient();
        // The first script with a src must be the calendar script, checked by its text.
        Assert.Contains("var __Calendar__", await http.GetStringAsync(new Uri(browser.Url, browser.Page.QuerySelector("script[src]").GetAttribute("src"))));
        // AjaxStatus is called without cookies; type 1 must answer 1, and type 3 is only called.
        Assert.Equal("1", await http.GetStringAsync($"http://127.0.0.1:{SiteFixture.Port}/WebAdmin/News/AjaxStatus.ashx?id={id}&type=1"));
        await http.GetStringAsync($"http://127.0.0.1:{SiteFixture.Port}/WebAdmin/News/AjaxStatus.ashx?id={id}&type=3");
        await browser.Open($"/WebAdmin/News/NewsList.aspx?id={catId}&name=x");
        // After the two calls, the row's three javascript:void(0) flag links must read 否, 否, 是 in
        // that order.
        var flags = browser.Page.QuerySelectorAll("#gvData tr").First(r => r.TextContent.Contains(title)).QuerySelectorAll("a[href='javascript:void(0)']").Select(a => a.TextContent);
        Assert.Equal(new[] { "否", "否", "是" }, flags);

        await browser.Click(title, "删除");
        Assert.Equal("", Db.Exec($"select Id from News where Id={id}"));
    }

    [Fact]
    public async Task NewsAddChecksThenPublishesArticle()
    {
        var catId = Db.NewCatId();
        var title = Db.Unique("发布");
        var browser = Browser.Admin();
        // The name in the query is percent-encoded and must come back decoded after the redirect.
        await browser.Open($"/WebAdmin/News/NewsAdd.aspx?id={catId}&name=%E6%B5%8B");
        // FCKContent is posted as a plain field because the editor control renders a textarea and
        // takes the posted text as its value.
        await browser.Submit(new() { ["txtTitle"] = "", ["FCKContent"] = "<p>x</p>" }, "btnOk");
        Assert.Equal("新闻标题不能为空", browser.Alert);
        await browser.Submit(new() { ["txtTitle"] = title, ["FCKContent"] = "" }, "btnOk");
        Assert.Equal("新闻内容不能为空", browser.Alert);

        // chkList set to on must be stored as ListCommend 1, which the lookup below requires.
        await browser.Submit(new() { ["txtTitle"] = title, ["FCKContent"] = "<p>发布正文</p>", ["txtDescription"] = "摘要", ["chkList"] = "on" }, "btnOk");

        // The redirect's query, once decoded, must carry the category id and the name.
        Assert.Equal($"?id={catId}&name=测", Uri.UnescapeDataString(browser.Url.Query));
        var id = Db.Exec($"select Id from News where Title='{title}' and CatId={catId} and ListCommend=1 and AddUser='admin'");
        var article = await new Browser().Open($"/news/news{id}.html");
        Assert.Equal("发布正文", article.QuerySelector(".content").TextContent);
    }

    [Fact]
    public async Task NewsUpdateLoadsSavesAndRefreshesRelatedArticles()
    {
        var catId = Db.NewCatId();
        var id = Db.AddNews(Db.Unique("修改"), catId);
        var related = Db.AddNews(Db.Unique("相关"), catId);
        var browser = Browser.Admin();
        await browser.Open($"/WebAdmin/News/NewsUpdate.aspx?id={catId}&name=x&newsid={id}");
        Assert.NotNull(browser.Page.QuerySelector($"a[href='NewsChoose.aspx?id={catId}&name=x&newsid={id}']"));
        // The editor's textarea must already hold the stored body, which contains 正文.
        Assert.Contains("正文", browser.Page.QuerySelector("textarea[name=FCKContent]").TextContent);

        // The relation is inserted straight into the table, so only btnLoadNews can bring it into
        // dlNews.
        Db.Exec($"insert into NewsRelation (NewsId, RelationId) values ({id}, {related})");
        await browser.Submit(button: "btnLoadNews");
        Assert.Contains(Db.Exec($"select Title from News where Id={related}"), browser.Page.QuerySelector("#dlNews").TextContent);

        await browser.Submit(new() { ["txtTitle"] = "新标题", ["chkDetails"] = "on" }, "btnOk");
        Assert.Equal($"/WebAdmin/News/NewsList.aspx", browser.Url.AbsolutePath);
        // The two columns are compared as one string, 新标题|1, so DetailsCommend must be 1 after
        // chkDetails was posted.
        Assert.Equal("新标题|1", Db.Exec($"select Title, DetailsCommend from News where Id={id}"));
    }

    [Fact]
    public async Task NewsChooseAddsAndRemovesRelatedArticles()
    {
        var catId = Db.NewCatId();
        var id = Db.AddNews(Db.Unique("主"), catId);
        var title = Db.Unique("选");
        var chosen = Db.AddNews(title, catId);
        var browser = Browser.Admin();
        await browser.Open($"/WebAdmin/News/NewsChoose.aspx?id={catId}&name=x&newsid={id}");
        await browser.Submit(new() { ["txtTitle"] = title }, "btnSearch");
        // Single requires exactly one row with the title; cell 1 holds the id.
        var row = browser.Page.QuerySelectorAll("#gvData tr").Single(r => r.TextContent.Contains(title));
        Assert.Equal(chosen.ToString(), row.Children[1].TextContent);

        // The checkbox's name is read from the row instead of being built by hand, then posted
        // checked with btnSelect.
        await browser.Submit(new() { [row.QuerySelector("input[type=checkbox]").GetAttribute("name")] = "on" }, "btnSelect");
        Assert.Equal(title, browser.Page.QuerySelector("#lbList option").TextContent);
        // The visitor article must list the chosen news in its .block section straight away.
        Assert.Contains(title, (await new Browser().Open($"/news/news{id}.html")).QuerySelector(".block").TextContent);

        // Selecting the id in lbList and pressing btnDelete must clear both the list box and the
        // NewsRelation rows.
        await browser.Submit(new() { ["lbList"] = chosen.ToString() }, "btnDelete");
        Assert.Null(browser.Page.QuerySelector("#lbList option"));
        Assert.Equal("", Db.Exec($"select Id from NewsRelation where NewsId={id}"));
    }
}
