/*
 * Builds the page for category 12. On the first request it loads the category's title, meta
 * keywords, description and background image. It passes the category and the image to the top
 * control, loads the scroll-picture markup, and fills eight repeaters with recommended news from
 * categories 51 through 58. A postback skips all loading.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.BLL;
using PrileTra.Model;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;
using ScrollFocusPicture = PrileTra.Cache.ScrollFocusPicture;

namespace PrileTra.Web
{
    public class Ask : System.Web.UI.Page
    {
        protected PrileTra.Web.UserControls.Top Top1;
        protected Repeater rpt51;
        protected Repeater rpt52;
        protected Repeater rpt53;
        protected Repeater rpt54;
        protected Repeater rpt55;
        protected Repeater rpt56;
        protected Repeater rpt57;
        protected Repeater rpt58;
        protected PrileTra.Web.UserControls.Right Right1;
        protected PrileTra.Web.UserControls.Footer Footer1;
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set before the postback check, so the protected field holds 12 on every
            // request.
            catid = 12;
            if (!IsPostBack)
            {
                //标题,Meta描述,Meta关键字,背景图片
                Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                //顶部设置
                Top1.CatId = catid;
                Top1.BgImage = bgImage;
                adScroll = ScrollFocusPicture.Instance.GetList(catid);
                // Each repeater gets its own child category. The fixed ids 51 to 58 match the
                // field names rpt51 to rpt58.
                BindNews(rpt51, 51);
                BindNews(rpt52, 52);
                BindNews(rpt53, 53);
                BindNews(rpt54, 54);
                BindNews(rpt55, 55);
                BindNews(rpt56, 56);
                BindNews(rpt57, 57);
                BindNews(rpt58, 58);
            }
        }

        private void BindNews(Repeater rpt, int catid)
        {
            // The category id is appended to the filter. For example, 53 gives " and ListCommend=1
            // and catid=53". That returns at most 10 recommended rows ordered by ShowOrder.
            rpt.DataSource = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=" + catid, 10, "ShowOrder", 0);
            rpt.DataBind();
        }
    }
}
