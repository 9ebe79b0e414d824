/*
 * Category page for category 10. It loads meta, header background and scrolling ads from the
 * cache, binds list-recommended news of category 45 with its first item featured through href and
 * desc, and binds five case pictures from category 46. It also configures the Right1 side control
 * before binding.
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
    public partial class RepairLeg : System.Web.UI.Page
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
            catid = 10;
            if (!IsPostBack)
            {
                PrileTra.Cache.Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);

                this.Top1.CatId = catid;
                this.Top1.BgImage = bgImage;
                this.adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);

                // Adjusts the side control for this page: Size 2, its message block hidden and
                // Height 555.
                this.Right1.Size = 2;
              
                this.Right1.divShowMessage.Visible = false;
                this.Right1.Height = 555;

              

                List<Model.News> list45 =  BLL.News.Instance.GetList(" and ListCommend=1 and catid=45 ",10);
                rpt45.DataSource = list45;
                rpt45.DataBind();

                // The first item is used only when news exists; otherwise href and desc remain
                // null.
                if (list45.Count > 0)
                {
                    href = WebLinks.GetNewsLinks(list45[0].Id);
                    desc = list45[0].Description.SubStringByBytes(150);
                }

             
                int totalCount;
                rptCase46.DataSource = BLL.CasePictrue.Instance.GetList(" and catid=46", 5, 1, out totalCount);
                rptCase46.DataBind();

            }
        }

        /// <summary>
        /// Binds 10 requested list-recommended news items of the given category id to a repeater.
        /// </summary>
        private void BindNews(Repeater rpt, int catid)
        {
            rpt.DataSource = BLL.News.Instance.GetList(" and ListCommend=1 and catid=" + catid, 10);
            rpt.DataBind();
        }
    }
}
