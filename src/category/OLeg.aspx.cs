/*
 * Category page for category 3. It loads the category's meta, header background and scrolling ads,
 * then binds list-recommended news of categories 18, 19 and 20 and five case pictures of category
 * 21. The first item of category 18 also supplies the href and desc fields for a featured link.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

using PrileTra.Web.Lib;
using Utils.Extention;

namespace PrileTra.Web.category
{
    public partial class OLeg : System.Web.UI.Page
    {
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
            catid = 3;
            if (!IsPostBack)
            {
                PrileTra.Cache.Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);

                this.Top1.CatId = catid;
                this.Top1.BgImage = bgImage;
                this.adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);

              
                List<Model.News> list18 =  BLL.News.Instance.GetList(" and ListCommend=1 and catid=18",10);
                rpt18.DataSource = list18;
                rpt18.DataBind();

                // Guarded because an empty list would make list18[0] throw; href and desc then
                // stay null.
                if (list18.Count > 0) {
                    href = WebLinks.GetNewsLinks(list18[0].Id);
                    // The description is cut to 150 bytes.
                    desc = list18[0].Description.SubStringByBytes(150);
                }

                BindNews(rpt19, 19);
                BindNews(rpt20, 20);

                int totalCount;
                rptCase21.DataSource = BLL.CasePictrue.Instance.GetList(" and catid=21", 5, 1, out totalCount);
                rptCase21.DataBind();

            }
        }

        /// <summary>
        /// Binds 10 requested list-recommended news items of the given category to the repeater.
        /// </summary>
        private void BindNews(Repeater rpt, int catid)
        {
            rpt.DataSource = BLL.News.Instance.GetList(" and ListCommend=1 and catid=" + catid, 10);
            rpt.DataBind();
        }
    }
}
