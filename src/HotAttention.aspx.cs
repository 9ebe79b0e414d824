/*
 * Builds the landing page for catid 2. On the first request it loads the category's metadata and
 * focus-picture markup, then fills three repeaters with ListCommend=1 news from child categories
 * 15, 16 and 17. For each child list, the first item also feeds a link and a shortened description
 * into protected fields that the markup reads. Postbacks skip all of this, so those fields stay
 * null on them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrileTra.BLL;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;

namespace PrileTra.Web
{
    public class HotAttention : System.Web.UI.Page
    {
        protected UserControls.Top Top1;
        protected Repeater rpt15;
        protected Repeater rpt16;
        protected Repeater rpt17;
        protected UserControls.Right Right1;
        protected UserControls.Footer Footer1;
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;

        /// <summary>
        /// Each pair is set only when its list has at least one item; otherwise both stay null and
        /// render as nothing.
        /// </summary>
        protected string href16, desc16, href17, desc17, href15, desc15;
        protected void Page_Load(object sender, EventArgs e)
        {
            catid = 2;
            if (!IsPostBack)
            {
                Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                Top1.CatId = catid;
                Top1.BgImage = bgImage;

                adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);
                Right1.Height = 690;
                Right1.Size = 2;
               
                // Category 15 passes 5 to GetList and keeps a description cut by SubStringByBytes
                // to 150, while 16 and 17 below pass 6 and cut to 94.
                List<PrileTra.Model.News> list = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=15",5,"ShowOrder",0);
                if (list.Count > 0)
                {
                    href15 = Lib.WebLinks.GetNewsLinks(list[0].Id);
                    desc15 = Utils.Extention.StringExtention.SubStringByBytes(list[0].Description, 150, false);
                }
                this.rpt15.DataSource = list;
                this.rpt15.DataBind();

                list = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=16",6,"ShowOrder",0);
                if (list.Count > 0)
                {
                    href16 = Lib.WebLinks.GetNewsLinks(list[0].Id);
                    desc16 = Utils.Extention.StringExtention.SubStringByBytes(list[0].Description, 94, false);
                }
                this.rpt16.DataSource = list;
                this.rpt16.DataBind();

                list = PrileTra.BLL.News.Instance.GetList(" and ListCommend=1 and catid=17", 6, "ShowOrder", 0);
                if (list.Count > 0)
                {
                    href17 = Lib.WebLinks.GetNewsLinks(list[0].Id);
                    desc17 = Utils.Extention.StringExtention.SubStringByBytes(list[0].Description, 94, false);
                }
                this.rpt17.DataSource = list;
                this.rpt17.DataBind();
            }
        }
    }
}
