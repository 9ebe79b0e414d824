/*
 * Shows a paged list of case entries for the category given by the id query parameter. The page's
 * metadata comes from that category, while the top control gets its parent. The parent breadcrumb
 * always links to /Case.html and the child one to the case category link. The page parameter
 * selects which ten entries are bound, and Pager.GetPager renders the links.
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
using Utils.Extention;
using Utils.Common;
namespace PrileTra.Web.list 
{
    public class Case : System.Web.UI.Page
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
            // Without an id the page sets nothing.
            if (!Request.QueryString["id"].ToTrim().IsNullOrEmpty())
            {
                catid = Request.QueryString["id"].ToInt32();
                if (!IsPostBack)
                {
                    //标题,Meta描述,Meta关键字,背景图片
                    Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);
                    Top1.BgImage = bgImage;
                    // The parent id drives the top control and the parent breadcrumb text, but not
                    // the parent link.
                    int catpid = Category.Instance.GetParentId(catid);
                    Top1.CatId = catpid;
                    //其他设置
                    hlCatParent.Text = hlCatParent1.Text = Category.Instance.GetCatName(catpid);
                    // The parent link is fixed to the case landing page, whatever the parent
                    // category is.
                    hlCatParent.NavigateUrl = hlCatParent1.NavigateUrl = "/Case.html";
                    hlCat.Text = hlCat1.Text = Category.Instance.GetCatName(catid);
                    hlCat.NavigateUrl = hlCat1.NavigateUrl = WebLinks.GetCaseCatLinks(catid);
                    //数据绑定
                    int pageSize = 10;
                    int pageIndex = 1;
                    if (!Request.QueryString["page"].ToTrim().IsNullOrEmpty())
                    {
                        // The page defaults to 1 when the page parameter is absent.
                        pageIndex = Request.QueryString["page"].ToInt32();
                    }
                    int recordCount;
                    // Entries come from CaseShow rather than News, ten per page, with the total
                    // returned in recordCount.
                    rptList.DataSource = PrileTra.BLL.CaseShow.Instance.GetList(" and catid=" + catid, pageSize, pageIndex, out recordCount);
                    rptList.DataBind();
                    // The pager base URL follows the case list address. For example, catid 48
                    // gives "case48.html?".
                    divPager.InnerHtml = Pager.GetPager(recordCount, pageSize, pageIndex, string.Format("case{0}.html?", catid));
                }
            }
        }
    }
}
