/*
 * Shows a paged news list for the category given by the id query parameter. The page's metadata
 * comes from that category, while the top control gets its parent. Two breadcrumb pairs link to
 * the parent category page and the list itself. The page parameter selects the page, and
 * Pager.GetPager renders the links.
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
using Utils.Common;
using Utils.Extention;
namespace PrileTra.Web.list
{
    public class List : System.Web.UI.Page
    {
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;
        protected PrileTra.Web.UserControls.Top Top1;
        protected HyperLink hlCatParent;
        protected HyperLink hlCat;
        protected Repeater rptList;
        protected HtmlGenericControl divPager;
        protected HyperLink hlCatParent1;
        protected HyperLink hlCat1;
        protected PrileTra.Web.UserControls.Right Right1;
        protected PrileTra.Web.UserControls.Footer Footer1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an id the page sets nothing: no metadata, breadcrumbs or list.
            if (!Request.QueryString["id"].ToTrim().IsNullOrEmpty())
            {
                catid = Request.QueryString["id"].ToInt32();
                if (!IsPostBack)
                {
                    //标题,Meta描述,Meta关键字,背景图片
                    Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                    Top1.BgImage = bgImage;
                    // The top control is keyed by the parent category, while the metadata and list
                    // use catid itself.
                    int catpid = Category.Instance.GetParentId(catid);
                    Top1.CatId = catpid;
                    //其他设置
                    hlCatParent.Text = hlCatParent1.Text = Category.Instance.GetCatName(catpid);
                    // Chained assignment gives both breadcrumb copies the same text and link.
                    hlCatParent.NavigateUrl = hlCatParent1.NavigateUrl = WebLinks.GetCatLinks(catpid);
                    hlCat.Text = hlCat1.Text = Category.Instance.GetCatName(catid);
                    hlCat.NavigateUrl = hlCat1.NavigateUrl= WebLinks.GetListLinks(catid);
                    //数据绑定
                    int pageSize = 10;
                    int pageIndex = 1;
                    if (!Request.QueryString["page"].ToTrim().IsNullOrEmpty())
                    {
                        // The page defaults to 1 when the page parameter is absent; otherwise its
                        // converted value is used.
                        pageIndex = Request.QueryString["page"].ToInt32();
                    }
                    int recordCount;
                    // recordCount receives the total row count from the business layer and is passed on
                    // to the pager.
                    rptList.DataSource = PrileTra.BLL.News.Instance.GetList(" and catid=" + catid, pageSize, pageIndex, out recordCount);
                    rptList.DataBind();
                    // The pager base URL follows the list address. For example, catid 15 gives
                    // "list15.html?".
                    divPager.InnerHtml = Pager.GetPager(recordCount, pageSize, pageIndex, string.Format("list{0}.html?",catid));
                }
            }
        }
    }
}
