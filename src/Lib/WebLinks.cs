/*
 * Builds absolute links to the site's generated pages by putting ConfigSingleton.Instance.Url in
 * front of a path that embeds the trimmed id. Each method is a single string format with its path
 * fixed in code, except GetCatLinks, which maps a small set of numeric category ids to fixed
 * pages.
 */
using Utils.Extention;

namespace PrileTra.Web.Lib
{
    /// <summary>
    /// 静态化页面生成
    /// </summary>
    public class WebLinks
    {
        //网站的地址
        public static string WebUrl
        {
            // Every link below is this value followed directly by a path starting with "/", with
            // no separator added in between.
            get { return ConfigSingleton.Instance.Url; }
        }
        public static string GetNewsLinks(object id)
        {
            // For id 12 the result is WebUrl followed by "/news/news12.html"; note that WebUrl is
            // placeholder {1} and the id is {0}.
            return string.Format("{1}/news/news{0}.html",id.ToTrim(),WebUrl);
        }

        public static string GetCaseLink(object id)
        {
            return string.Format("{1}/news/case{0}.html", id.ToTrim(),WebUrl);
        }

        public static string GetCasePictrue(object id)
        {
            return string.Format("{1}/news/pictrue{0}.html", id.ToTrim(),WebUrl);
        }

        public static string GetCatLinks(object id)
        {
            string link = "";
            // Ids 2 through 13 map to fixed pages; any other id leaves link empty, so WebUrl alone
            // is returned.
            switch (id.ToInt32())
            {
                case 2:
                    link = "/hotattention.html";
                    break;
                case 3:
                    link = "/category/OLeg.html";
                    break;
                case 4:
                    link = "/category/XLeg.html";
                    break;
                case 5:
                    link = "/category/BLeg.html";
                    break;
                case 6:
                    link = "/category/ZLeg.html";
                    break;
                case 7:
                    link = "/category/SLeg.html";
                    break;
                case 8:
                    link = "/category/DLeg.html";
                    break;
                case 9:
                    link = "/category/TLeg.html";
                    break;

                case 10:
                    // Id 10 is the only entry that points at an .aspx page instead of a generated
                    // .html file.
                    link = "/category/RepairLeg.aspx";
                    break;
                case 11:
                    link = "/case.html";
                    break;
                case 12:
                    link = "/ask.html";
                    break;
                case 13:
                    link = "/ExpertTeam.html";
                    break;
            }
                return WebUrl + link;
            
        }

        public static string GetListLinks(object id)
        {
            return string.Format("{1}/list/list{0}.html",id.ToTrim(),WebUrl);
        }

       public static string GetListLinks(object id,int type)
        {
            // Adds a type suffix: id 5 with type 2 gives WebUrl followed by "/list/list5-2.html",
            // with WebUrl at placeholder {2}.
            return string.Format("{2}/list/list{0}-{1}.html", id.ToTrim(),type, WebUrl);
        }

        public static string GetCaseCatLinks(object id)
        {
            return string.Format("{1}/list/case{0}.html", id.ToTrim(), WebUrl);
        }
    }
}
