/*
 * Checks that the anonymous home page links to news added under categories 17 and 18, the latter
 * inside #oxtLeg1, each at its /news/news{id}.html address.
 */
using Xunit;

namespace PrileTra.Web.Tests;

[Collection("site")]
public class HomeTests
{
    [Fact]
    public async Task HomeListsNewNewsOfCategories17And18()
    {
        var title17 = Db.Unique("动态");
        var title18 = Db.Unique("O型腿");
        var id17 = Db.AddNews(title17, 17, indexCommend: 1);
        var id18 = Db.AddNews(title18, 18);

        var page = await new Browser().Open("/");

        Assert.Contains(page.QuerySelectorAll("a"), a => a.TextContent == title17 && a.GetAttribute("href") == $"/news/news{id17}.html");
        Assert.Contains(page.QuerySelectorAll("#oxtLeg1 a"), a => a.TextContent == title18 && a.GetAttribute("href") == $"/news/news{id18}.html");
    }
}
