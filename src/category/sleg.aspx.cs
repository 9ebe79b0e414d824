/*
 * Builds the landing page for category 7 from several child categories. On the first request it
 * loads the category metadata and scroll pictures. It binds recommended news from category 23 and
 * exposes a link and short description for that list's first item. It then binds news from
 * categories 24, 25 and 26 with their own list sizes, and five case pictures from category 27.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Utils.Common;
using Utils.Extention;
using PrileTra.Model;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;
using ScrollFocusPicture = PrileTra.Cache.ScrollFocusPicture;
using PrileTra.BLL;
using PrileTra.Web.Lib;

namespace PrileTra.Web.category
{
    public class SLeg : System.Web.UI.Page
    {
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;
        protected string href;
        protected string desc;
        protected PrileTra.Web.UserControls.Top Top1;
        protected Repeater rpt23;
        protected Repeater rpt24;
        protected Repeater rpt25;
        protected Repeater rpt26;
        protected Repeater rptCase27;
        protected PrileTra.Web.UserControls.Right Right1;
        protected PrileTra.Web.UserControls.Footer Footer1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // This page's own category drives the metadata and the top control. The lists below
            // use fixed child category ids.
            catid = 7;
            if (!IsPostBack)
            {
                //标题,Meta描述,Meta关键字,背景图片
                Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                //顶部设置
                Top1.CatId = catid;
                Top1.BgImage = bgImage;
                adScroll = ScrollFocusPicture.Instance.GetList(catid);
                // The list is kept in a variable because its first item also supplies href and
                // desc.
                var list = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=23 ", 10, "ShowOrder", 0);
                rpt23.DataSource = list;
                rpt23.DataBind();
                // href and desc stay null when category 23 has no recommended news.
                if (list.Count > 0)
                {
                    href = WebLinks.GetNewsLinks(list[0].Id);
                    // The first item's description is cut to 150 by SubStringByBytes and used as
                    // lead text.
                    desc = list[0].Description.SubStringByBytes(150, false);
                }
                // Category 24 shows up to 12 items; categories 25 and 26 show up to 10.
                BindNews(rpt24, 24,12);
                BindNews(rpt25, 25, 10);
                BindNews(rpt26, 26, 10);
                int recordCount;
                // First page of five case pictures from category 27. The record count is not used.
                rptCase27.DataSource = PrileTra.BLL.CasePictrue.Instance.GetList(" and catid=27", 5, 1, out recordCount);
                rptCase27.DataBind();
            }
        }

        /// <summary>
        /// Unlike the helper in ZLeg, the row count comes from the size argument, ordered by
        /// ShowOrder among recommended rows.
        /// </summary>
        private void BindNews(Repeater rpt, int catid,int size)
        {
            rpt.DataSource = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=" + catid, size, "ShowOrder", 0);
            rpt.DataBind();
        }
    }
}
