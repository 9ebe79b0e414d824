/*
 * Builds a page for one fixed category. On first load it reads the category's title, keywords,
 * description and background image, hands the id and image to the header control, and fills four
 * repeaters from news and case queries. The first news row also supplies a link and description.
 * The first case row supplies a video title and a source that GetVideoSrc pulls out of its
 * content.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Extention;

namespace PrileTra.Web
{
    public class ExpertTeam : System.Web.UI.Page
    {
        protected UserControls.Top Top1;
        protected Repeater rptList;
        protected Repeater rptVideo;
        protected Repeater rptRelation;
        protected Repeater rptCommend;
        protected UserControls.Footer Footer1;

        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;

        protected int catid;

        protected string vTitle;
        protected string vSrc;

        protected string href50;
        protected string desc50;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            // catid is fixed here, not read from the request, so every request shows the same
            // category.
            catid = 13;

            if (!IsPostBack)
            {
                // The four ref strings are filled by this call, so it must run before bgImage is
                // handed to Top1.
                PrileTra.Cache.Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                Top1.CatId = catid;
                Top1.BgImage = bgImage;

                adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);

                var newsList = BLL.News.Instance.GetList(" and ListCommend=1 and catid=50", 5, "ShowOrder", 0);
                rptList.DataSource = newsList;
                rptList.DataBind();
                // When no row comes back, href50 and desc50 stay null.
                if (newsList.Count > 0)
                {
                    href50 = Lib.WebLinks.GetNewsLinks(newsList[0].Id);
                    desc50 = newsList[0].Description.SubStringByBytes(216);
                }

                rptCommend.DataSource = BLL.News.Instance.GetList(" and DetailsCommend=1 and catid=50", 15, "ShowOrder", 0);
                rptCommend.DataBind();

                rptRelation.DataSource = BLL.News.Instance.GetList(" and catid=50",15,"MidifyTime",1);
                rptRelation.DataBind();

                var vlist = BLL.CaseShow.Instance.GetList(49);
                rptVideo.DataSource = vlist;
                rptVideo.DataBind();
                // As with the news list, an empty case list leaves vSrc and vTitle null.
                if (vlist.Count > 0)
                {
                    vSrc = GetVideoSrc(vlist[0].Content);
                    vTitle = vlist[0].Name;
                }
            }
        }

        protected string GetVideoSrc(object obj)
        {
            // The greedy leading .+ makes the match settle on the last src="..." of a line that
            // has characters both before and after it; for <embed src="a.swf" /> the result is
            // a.swf.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@".+src=""([^""]+)"".+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            System.Text.RegularExpressions.Match m = reg.Match(obj.ToTrim());

            // When nothing matches, the method returns an empty string.
            if (m.Groups.Count > 1)
            {
                return m.Groups[1].Value;
            }
            else
            {
                return "";
            }
        }
    }
}
