/*
 * Front-end landing page for the fixed category id 4. On the first request it gets the category's
 * title, keywords, description and background image from the category cache. It passes the id and
 * image to the header control and loads the scrolling focus pictures for the same id. It binds
 * recommended news for categories 22, 28 and 29 and five case pictures of category 30. The first
 * item of category 22 supplies the link and shortened description for the lead block.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Model;
using PrileTra.BLL;
using Utils.Common;
using System.Collections.Generic;
using Utils.Extention;
using PrileTra.Cache;
using PrileTra.Web.Lib;

namespace PrileTra.Web.category
{
    public class XLeg : System.Web.UI.Page
    {
        protected PrileTra.Web.UserControls.Top Top1;
        protected Repeater rpt22;
        protected Repeater rpt28;
        protected Repeater rpt29;
        protected Repeater rptCase30;
        protected PrileTra.Web.UserControls.Right Right1;
        protected PrileTra.Web.UserControls.Footer Footer1;
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;

        protected string href;
        protected string desc;
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set outside the IsPostBack check, so catid has a value on every request.
            catid = 4;
            if (!IsPostBack)
            {
                // One call fills four fields through ref, and the markup and header control read
                // them.
                PrileTra.Cache.Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                Top1.CatId = catid;
                Top1.BgImage = bgImage;
                adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);
                // The query runs directly here rather than through BindNews, because the first
                // item is also needed below.
                List<PrileTra.Model.News> list0 = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=22 ", 10, "ShowOrder", 0);
                rpt22.DataSource = list0;
                rpt22.DataBind();
                // href and desc stay null when category 22 has no recommended items.
                if (list0.Count > 0)
                {
                    href = WebLinks.GetNewsLinks(list0[0].Id);
                    desc = list0[0].Description.SubStringByBytes(150, false);
                }
                // The helper binds the other two news blocks with the same query used for category
                // 22.
                BindNews(rpt28, 28);
                BindNews(rpt29, 29);
                int recordCount = 0;
                // This asks for page 1 with 5 case pictures. The out count is required by the
                // call.
                rptCase30.DataSource = PrileTra.BLL.CasePictrue.Instance.GetList(" and catid=30", 5, 1, out recordCount);
                rptCase30.DataBind();
            }
        }

        /// <summary>
        /// The catid parameter hides the field of the same name inside this method. Being an int,
        /// it joins only digits into the filter.
        /// </summary>
        private void BindNews(Repeater rpt, int catid)
        {
            rpt.DataSource = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=" + catid, 10, "ShowOrder", 0);
            rpt.DataBind();
        }
    }
}
