/*
 * Serves a fixed category page with catid 14. On the first request only, it loads the category's
 * title, keywords, description and background image through ref arguments. It passes the id and
 * image to the Top control, sets the Right control's size and height, and fetches the scrolling
 * focus-picture markup into adScroll for the page template.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrileTra.BLL;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;
namespace PrileTra.Web {
    public class ContactUs : System.Web.UI.Page {
        protected UserControls.Top Top1;
        protected UserControls.Right Right1;
        protected UserControls.Footer Footer1;
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;
        protected void Page_Load(object sender, EventArgs e) {
            catid = 14;
            if (!IsPostBack) {
                Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                Top1.CatId = catid;
                Top1.BgImage = bgImage;
                Right1.Size = 2;
                Right1.Height = 690;
                adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);
            }
        }
    }
}
