/*
 * Category page for catid 5. On the first request it loads the category's metadata and focus
 * pictures and fills rpt31, rpt32 and rpt33 with ListCommend=1 news from categories 31, 32 and 33.
 * It also binds case pictures from category 34. Only the category 31 list feeds the href and desc
 * teaser fields, taken from its first item when it has one.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using PrileTra.BLL;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;


namespace PrileTra.Web.category
{
    public class BLeg : System.Web.UI.Page
    {
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;

        protected string href, desc;
        protected UserControls.Top Top1;
        protected Repeater rpt31;
        protected Repeater rpt32;
        protected Repeater rpt33;
        protected Repeater rptCase34;
        protected UserControls.Right Right1;
        protected UserControls.Footer Footer1;
        protected void Page_Load(object sender, EventArgs e)
        {
            catid = 5;
            if (!IsPostBack)
            {
                Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                Top1.CatId = catid;
                Top1.BgImage = bgImage;


                adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);
                List<PrileTra.Model.News> list = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=31 ", 10, "ShowOrder", 0);
                this.rpt31.DataSource = list;
                this.rpt31.DataBind();
                // With no items, href and desc stay null while rpt31 is still bound to the empty
                // list.
                if (list.Count > 0)
                {
                    href = Lib.WebLinks.GetNewsLinks(list[0].Id);
                    desc = Utils.Extention.StringExtention.SubStringByBytes(list[0].Description, 150, false);
                }
                BindNews(this.rpt32, 32);
                BindNews(this.rpt33, 33);

                int tc;
                // The total count returned in tc is not used; only the returned list is bound.
                this.rptCase34.DataSource = PrileTra.BLL.CasePictrue.Instance.GetList(" and catid=34 ", 5, 1, out tc);
                this.rptCase34.DataBind();
            }
        }
        /// <summary>
        /// The catid parameter hides the page's catid field, so inside this method catid is the
        /// child category passed in, not 5.
        /// </summary>
        private void BindNews(Repeater rpt, int catid)
        {
            rpt.DataSource = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=" + catid, 10, "ShowOrder", 0);
            rpt.DataBind();
        }
    }
}
