/*
 * Renders the case page for category 11. On the first request it loads the category metadata and
 * scroll pictures, configures the top and right-hand controls, and then binds two case lists.
 * GetSubString is a protected helper that trims a bound value and cuts it to a given length.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Web.Lib;
using PrileTra.BLL;
using PrileTra.Model;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;
using ScrollFocusPicture = PrileTra.Cache.ScrollFocusPicture;
using CaseShow = PrileTra.BLL.CaseShow;
using Utils.Extention;
using Utils.Common;
namespace PrileTra.Web
{
    public class Case : System.Web.UI.Page
    {
        protected PrileTra.Web.UserControls.Top Top1;
        protected Repeater rptCase;
        protected Repeater rptStory;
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
            // This is assigned on every request, postbacks included, while the loading below runs
            // only on the first request.
            catid = 11;
            if (!IsPostBack)
            {
                //标题,Meta描述,Meta关键字,背景图片
                Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                //顶部设置
                Top1.CatId = catid;
                Top1.BgImage = bgImage;
                //右部设置数据，大小为2，高为543，视频和留言不显示
                Right1.Height = 543;
                // The right-hand control is configured before binding. Its video and message
                // sections are hidden on this page.
                Right1.Size = 2;
                Right1.divVideoName.Visible = false;
                Right1.divShowMessage.Visible = false;
                adScroll = ScrollFocusPicture.Instance.GetList(catid);

                BindCase();
            }
        }

        /// <summary>
        /// 绑定案例数据
        /// </summary>
        private void BindCase()
        {
            //顶端动态切换2条
            rptCase.DataSource = CaseShow.Instance.GetList(" and catid=59 ", 2, "ShowOrder", 0);
            // The case lists read from fixed categories 59 and 48, not from catid. The top rotator
            // takes at most two items by ShowOrder.
            rptCase.DataBind();
            //案例实例5条
            rptStory.DataSource = CaseShow.Instance.GetList(" and catid=48 ", 5, "ShowOrder", 0);
            // The story list takes up to five cases from category 48, also sorted by ShowOrder.
            rptStory.DataBind();
        }

        /// <summary>
        /// This accepts any bound object because ToTrim is applied before SubStringByBytes. The
        /// caller supplies the maximum length in len.
        /// </summary>
        protected string GetSubString(object obj, int len)
        {
            return obj.ToTrim().SubStringByBytes(len, false);
        }
    }
}
