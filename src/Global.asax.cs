/*
 * Rewrites incoming .html paths to the matching .aspx page at the start of each request, keeping
 * the query string. Patterns are tried in table order and matched ignoring case, and the first
 * match wins. Unmatched paths pass through untouched.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace PrileTra.Web
{
    /// <summary>
    /// 把静态化的 .html 链接重写到对应页面，不区分大小写，保留查询字符串
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// Each row pairs an anchored pattern with its replacement; $1 carries the number captured
        /// from the path into the id parameter.
        /// </summary>
        private static readonly string[,] Links =
        {
            { @"^/$", "/default.aspx" },
            { @"^/hotattention\.html$", "/HotAttention.aspx" },
            { @"^/case\.html$", "/Case.aspx" },
            { @"^/ask\.html$", "/Ask.aspx" },
            { @"^/expertteam\.html$", "/ExpertTeam.aspx" },
            { @"^/search\.html$", "/search.aspx" },
            { @"^/category/oleg\.html$", "/category/OLeg.aspx" },
            { @"^/category/xleg\.html$", "/category/XLeg.aspx" },
            { @"^/category/bleg\.html$", "/category/BLeg.aspx" },
            { @"^/category/zleg\.html$", "/category/ZLeg.aspx" },
            { @"^/category/sleg\.html$", "/category/SLeg.aspx" },
            { @"^/category/dleg\.html$", "/category/DLeg.aspx" },
            { @"^/category/tleg\.html$", "/category/TLeg.aspx" },
            { @"^/list/list(\d+)\.html$", "/list/List.aspx?id=$1" },
            { @"^/list/case(\d+)\.html$", "/list/case.aspx?id=$1" },
            { @"^/news/news(\d+)\.html$", "/news/news.aspx?id=$1" },
            { @"^/news/case(\d+)\.html$", "/news/Case.aspx?id=$1" },
            { @"^/news/pictrue(\d+)\.html$", "/news/pictrue.aspx?id=$1" }
        };

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // Request.Path holds no query string, so the query is added back separately below.
            string path = Request.Path;
            for (int i = 0; i < Links.GetLength(0); i++)
            {
                Regex regex = new Regex(Links[i, 0], RegexOptions.IgnoreCase);
                if (regex.IsMatch(path))
                {
                    string url = regex.Replace(path, Links[i, 1]);
                    string query = Request.Url.Query.TrimStart('?');
                    if (query != "")
                    {
                        // The replacement may already hold a query: /news/news12.html?page=2
                        // becomes /news/news.aspx?id=12&page=2, while /case.html?x=1 becomes
                        // /Case.aspx?x=1.
                        url += (url.Contains("?") ? "&" : "?") + query;
                    }
                    Context.RewritePath(url);
                    // Stop after the first match so later patterns are not tried on the same
                    // request.
                    return;
                }
            }
        }
    }
}
