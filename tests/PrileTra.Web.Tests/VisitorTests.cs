/*
 * Checks the public pages against the site that SiteFixture keeps running, using data that Db
 * writes straight into its SQLite database. Each test inserts its own rows, opens pages with an
 * anonymous Browser, and asserts on the parsed HTML. All tests share one database, and rows from
 * earlier tests and runs stay in it. So titles come from Db.Unique, and AddLeadNews or AddCase
 * puts the new row first in a shared category. Where a test must know the exact length of a list,
 * it uses a fresh NewCatId category instead.
 */
using AngleSharp.Dom;
using Xunit;

namespace PrileTra.Web.Tests;

/// <summary>
/// Joining the "site" collection makes xUnit start SiteFixture before the first test. xUnit runs
/// the tests of one collection one after another, so the updates to ShowOrder in one test do not
/// race with another.
/// </summary>
[Collection("site")]
public class VisitorTests
{
    /// <summary>
    /// Both checks are exact: the text is compared after trimming, and href is compared as the raw
    /// attribute string. A link written as an absolute URL, or with different spacing in its path,
    /// does not match.
    /// </summary>
    private static bool HasLink(IDocument page, string text, string href) =>
        page.QuerySelectorAll("a").Any(a => a.TextContent.Trim() == text && a.GetAttribute("href") == href);

    [Fact]
    public async Task HotAttentionLeadsWithFirstArticleAndCutsItsSummary()
    {
        // The description is 4 characters repeated 25 times, so 100 characters. The asserts below
        // need the first 75 to appear and the first 76 not to, so the summary must be cut at
        // exactly 75 characters.
        var description = string.Concat(Enumerable.Repeat("腿型矫正", 25));
        var title = Db.Unique("热点");
        // Category 15 is shared, so AddLeadNews gives this row ShowOrder -1 after resetting any
        // other negative rows to 0, which places it first.
        var id = Db.AddLeadNews(title, 15, description);

        var page = await new Browser().Open("/hotattention.html");

        Assert.True(HasLink(page, title, $"/news/news{id}.html"));
        // The lead paragraph is taken to be the first p element that holds a link to this article.
        var lead = page.QuerySelectorAll("p").First(p => p.QuerySelector($"a[href='/news/news{id}.html']") != null).TextContent;
        Assert.Contains(description[..75], lead);
        Assert.DoesNotContain(description[..76], lead);
    }

    [Fact]
    public async Task CaseLandingShowsCasesOf59And48()
    {
        var top = Db.Unique("典型");
        var story = Db.Unique("故事");
        var topId = Db.AddCase(top, 59);
        var storyId = Db.AddCase(story, 48);

        var page = await new Browser().Open("/Case.html");

        Assert.Contains(page.QuerySelectorAll($"a[href='/news/case{topId}.html']"), a => a.TextContent.Contains(top));
        Assert.Contains(page.QuerySelectorAll($"a[href='/news/case{storyId}.html']"), a => a.TextContent.Contains(story));
        Assert.Null(page.QuerySelector("#Right1_divVideoName"));
        Assert.Null(page.QuerySelector("#Right1_divShowMessage"));
    }

    [Fact]
    public async Task AskListsEachChildCategory()
    {
        var title = Db.Unique("问答");
        var id = Db.AddLeadNews(title, 58);

        var page = await new Browser().Open("/ask.html");

        Assert.True(HasLink(page, title, $"/news/news{id}.html"));
        Assert.Equal("问答 - 腿型矫正中心", page.Title);
    }

    [Fact]
    public async Task ExpertTeamShowsExpertsAndFirstVideo()
    {
        var title = Db.Unique("专家");
        var id = Db.AddLeadNews(title, 50);
        var video = Db.Unique("视频");
        // The embed source contains the unique video name, so the page's first embed can only
        // match this case. AddCase also makes the case first in category 49.
        Db.AddCase(video, 49, $"<p><embed src=\"http://v.example/{video}.swf\" width=\"1\"></embed></p>");

        var page = await new Browser().Open("/ExpertTeam.html");

        Assert.True(HasLink(page, title, $"/news/news{id}.html"));
        Assert.True(HasLink(page, "[详细]", $"/news/news{id}.html"));
        // The article's title must show as link text exactly three times. The "[详细]" link checked
        // above has different text, so it is not among the three.
        Assert.Equal(3, page.QuerySelectorAll($"a[href='/news/news{id}.html']").Count(a => a.TextContent == title));
        Assert.Equal($"http://v.example/{video}.swf", page.QuerySelector("embed").GetAttribute("src"));
    }

    [Fact]
    public async Task ContactUsShowsItsCategoryTitleWithHeaderAndFooter()
    {
        var page = await new Browser().Open("/ContactUs.aspx");

        Assert.Equal("联系我们 - 腿型矫正中心", page.Title);
        Assert.Equal("/ContactUs.aspx", page.QuerySelector(".nav .current a").GetAttribute("href"));
        Assert.NotNull(page.QuerySelector(".right"));
        Assert.NotNull(page.QuerySelector(".footer"));
    }

    /// <summary>
    /// Each row gives the landing page, the category whose lead article it shows, and the category
    /// whose case pictures it lists.
    /// </summary>
    [Theory]
    [InlineData("/category/OLeg.html", 18, 21)]
    [InlineData("/category/XLeg.html", 22, 30)]
    [InlineData("/category/BLeg.html", 31, 34)]
    [InlineData("/category/ZLeg.html", 35, 38)]
    [InlineData("/category/SLeg.html", 23, 27)]
    [InlineData("/category/DLeg.html", 60, 42)]
    [InlineData("/category/TLeg.html", 43, 44)]
    [InlineData("/category/RepairLeg.aspx", 45, 46)]
    public async Task LegLandingLeadsWithArticleAndShowsCasePictures(string url, int leadCat, int pictureCat)
    {
        var title = Db.Unique("文章");
        // The description is "腿型" followed by 80 copies of "矫正", so 162 characters. The asserts
        // below need the 74-character prefix (2 + 36×2) to appear and the 76-character prefix not
        // to, so the summary keeps 74 or 75 characters.
        var id = Db.AddLeadNews(title, leadCat, "腿型" + string.Concat(Enumerable.Repeat("矫正", 80)));
        var picture = Db.Unique("图片");
        // This sets every picture in the category to ShowOrder 0 before adding the new one at -1,
        // so the new picture comes first. The picture is expected to link to its category page,
        // not to a page of its own.
        Db.Exec($"update CasePictrue set ShowOrder=0 where CatId={pictureCat}; insert into CasePictrue (Tilte, Src, CreateTime, AddUser, CatId, ShowOrder) values ('{picture}', '/images/banner.jpg', datetime('now'), 'admin', {pictureCat}, -1)");

        var page = await new Browser().Open(url);

        Assert.True(HasLink(page, title, $"/news/news{id}.html"));
        var lead = page.QuerySelectorAll("p").First(p => p.QuerySelector($"a[href='/news/news{id}.html']") != null).TextContent;
        Assert.Contains("腿型" + string.Concat(Enumerable.Repeat("矫正", 36)), lead);
        Assert.DoesNotContain("腿型" + string.Concat(Enumerable.Repeat("矫正", 37)), lead);
        Assert.Contains(page.QuerySelectorAll($"a[href='/news/pictrue{pictureCat}.html']"), a => a.TextContent.Contains(picture));
    }

    [Fact]
    public async Task NewsListPagesTenAtATimeThroughItsPager()
    {
        // A fresh category holds exactly these 11 articles: 10 on the first page and 1 on the
        // second.
        var catId = Db.NewCatId();
        var ids = Enumerable.Range(1, 11).Select(i => Db.AddNews(Db.Unique("列表"), catId)).ToList();
        var browser = new Browser();

        var first = await browser.Open($"/list/list{catId}.html");
        Assert.Equal(10, first.QuerySelectorAll("a[href^='/news/news']").Length);
        Assert.Null(first.QuerySelectorAll("#divPager a").FirstOrDefault(a => a.TextContent == "上一页"));

        var next = first.QuerySelectorAll("#divPager a").First(a => a.TextContent == "下一页").GetAttribute("href");
        // The pager href is resolved against the current address, and only the path and query are
        // passed on, because Open resolves against the client's BaseAddress.
        var second = await browser.Open(new Uri(browser.Url, next).PathAndQuery);
        // The only item on page two is the first article inserted, so the list is expected to show
        // newer rows first.
        Assert.Equal($"/news/news{ids[0]}.html", second.QuerySelector("a[href^='/news/news']").GetAttribute("href"));
        Assert.Single(second.QuerySelectorAll("a[href^='/news/news']"));
        Assert.Null(second.QuerySelectorAll("#divPager a").FirstOrDefault(a => a.TextContent == "下一页"));

        // Category 19 is a child of the O-leg landing page, so the breadcrumb links to both the
        // parent and the list itself.
        var crumbs = await browser.Open("/list/list19.html");
        Assert.True(HasLink(crumbs, "O型腿", "/category/OLeg.html"));
        Assert.True(HasLink(crumbs, "O型腿成因", "/list/list19.html"));
    }

    [Fact]
    public async Task CaseListLinksParentToCaseLanding()
    {
        var name = Db.Unique("案例");
        var id = Db.AddCase(name, 48);

        var page = await new Browser().Open("/list/case48.html");

        Assert.True(HasLink(page, "案例", "/Case.html"));
        Assert.True(HasLink(page, "案例故事", "/list/case48.html"));
        Assert.Contains(page.QuerySelectorAll($"a[href='/news/case{id}.html']"), a => a.TextContent.Contains(name));
    }

    [Fact]
    public async Task ArticleShowsItsContentBreadcrumbsAndRelatedArticles()
    {
        var title = Db.Unique("文章");
        var related = Db.Unique("相关");
        var id = Db.AddNews(title, 17, description: "文章描述");
        var relatedId = Db.AddNews(related, 16);
        // This relation links the article to one in another category, 16, so the related article
        // can only come from NewsRelation.
        Db.Exec($"insert into NewsRelation (NewsId, RelationId) values ({id}, {relatedId})");

        var page = await new Browser().Open($"/news/news{id}.html");

        Assert.Equal(title, page.QuerySelector("h1").TextContent);
        Assert.Equal(title, page.Title);
        Assert.Contains("文章描述", page.QuerySelector(".description").TextContent);
        Assert.Contains(title + "正文", page.QuerySelector(".content").TextContent);
        Assert.True(HasLink(page, "热点关注", "/hotattention.html"));
        Assert.True(HasLink(page, "最新动态", "/list/list17.html"));
        Assert.True(HasLink(page, related, $"/news/news{relatedId}.html"));
    }

    [Fact]
    public async Task ArticlePreviousAndNextEndWithNothingLeft()
    {
        // With two articles alone in a category, the first has no previous article and the second
        // has no next one. Each page shows the "没有了" text in place of that link.
        var catId = Db.NewCatId();
        var first = Db.AddNews(Db.Unique("第一篇"), catId);
        var second = Db.AddNews(Db.Unique("第二篇"), catId);
        var browser = new Browser();

        await browser.Open($"/news/news{first}.html");
        Assert.Equal("没有了", browser.Page.QuerySelector("#hlPrevNews").TextContent);
        Assert.Equal($"/news/news{second}.html", browser.Page.QuerySelector("#hlNextNews").GetAttribute("href"));

        await browser.Open($"/news/news{second}.html");
        Assert.Equal($"/news/news{first}.html", browser.Page.QuerySelector("#hlPrevNews").GetAttribute("href"));
        Assert.Equal("没有了", browser.Page.QuerySelector("#hlNextNews").TextContent);
    }

    [Fact]
    public async Task UnknownArticleSendsVisitorHome()
    {
        var browser = new Browser();
        // HttpClient follows redirects, and Send records the final request URI. A root path here
        // means the unknown id was redirected home.
        await browser.Open("/news/news0.html");
        Assert.Equal("/", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task CasePageShowsCaseWithPreviousAndNext()
    {
        var catId = Db.NewCatId();
        var first = Db.Unique("案例");
        var firstId = Db.AddCase(first, catId, "<p>案例正文</p>");
        var secondId = Db.AddCase(Db.Unique("案例"), catId);

        var page = await new Browser().Open($"/news/case{firstId}.html");

        Assert.Equal(first, page.QuerySelector("h1").TextContent);
        Assert.Contains("案例正文", page.QuerySelector(".content").TextContent);
        // On the case page, the empty previous link keeps its "上一篇:" label, while the article page
        // above shows only "没有了".
        Assert.Equal("上一篇:没有了", page.QuerySelector("#hlPrevNews").TextContent);
        Assert.Equal($"/news/case{secondId}.html", page.QuerySelector("#hlNextNews").GetAttribute("href"));
    }

    [Fact]
    public async Task CasePicturePageShowsCategoryPageContent()
    {
        var content = Db.Unique("页面内容");
        // Any content already stored for category 21 is deleted first, so the page can only show
        // this row.
        Db.Exec($"delete from CategoryPage where CatId=21; insert into CategoryPage (CatId, Content, ModifyTime, ModifyUser) values (21, '<p>{content}</p>', datetime('now'), 'admin')");
        var title = Db.Unique("热门");
        // IndexCommend 1 is what puts this category-19 article in the page's recommended links.
        var id = Db.AddNews(title, 19, indexCommend: 1);

        var page = await new Browser().Open("/news/pictrue21.html");

        Assert.Equal("O型腿案例", page.QuerySelector("h1").TextContent);
        Assert.Contains(content, page.QuerySelector(".content").TextContent);
        Assert.True(HasLink(page, "O型腿", "/category/OLeg.html"));
        Assert.True(HasLink(page, title, $"/news/news{id}.html"));
    }

    [Fact]
    public async Task SearchFromHeaderBoxFindsArticlesAndPagerKeepsWords()
    {
        var word = Db.Unique("搜索");
        // A single unique word matches exactly these 11 titles. Each title is in its own category,
        // so the search is expected to cross categories.
        var ids = Enumerable.Range(1, 11).Select(i => Db.AddNews(word + i, Db.NewCatId())).ToList();
        var browser = new Browser();
        // The search address and parameter name are read from the home page's GET form, so the
        // test submits the header box the way a visitor does.
        var form = (await browser.Open("/")).QuerySelector("form[method=get]");
        var box = form.QuerySelector("input[type=text]");

        var page = await browser.Open($"{form.GetAttribute("action")}?{box.GetAttribute("name")}={Uri.EscapeDataString(word)}");

        Assert.Equal(10, page.QuerySelectorAll("a[href^='/news/news']").Length);
        var next = page.QuerySelectorAll("#divPager a").First(a => a.TextContent == "2").GetAttribute("href");
        // Following the page "2" link must keep the search words, since exactly one of the 11
        // matches should remain.
        await browser.Open(new Uri(browser.Url, next).PathAndQuery);
        Assert.Single(browser.Page.QuerySelectorAll("a[href^='/news/news']"));
    }

    [Fact]
    public async Task SearchWithQuoteFindsTheArticle()
    {
        // The title contains an apostrophe. AddNews doubles it for the SQL literal, so the stored
        // title keeps the quote, and the search must still find it.
        var word = Db.Unique("O'Brien");
        var id = Db.AddNews(word, 17);

        var page = await new Browser().Open("/search.html?s=" + Uri.EscapeDataString(word));

        Assert.True(HasLink(page, word, $"/news/news{id}.html"));
    }

    [Fact]
    public async Task WebTestPrintsVideoAddress()
    {
        var browser = new Browser();
        await browser.Open("/WebTest.aspx");
        // The response must begin with the address itself, with no markup in front of it.
        Assert.StartsWith("http://player.youku.com/player.php/sid/XNDUxOTE5NDY4/v.swf", browser.Html);
    }
}
