/*
 * Shows the page for a second-level category given by the id query parameter. It shows the
 * category's stored page content, breadcrumbs to the category and its parent, and metadata and top
 * settings from the parent. It also lists up to 15 news items from the parent's child categories
 * and up to 15 index-recommended items. A first request without an id is redirected to the site
 * root.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Cache;
using Category = PrileTra.Cache.Category;
using PrileTra.BLL;
using PrileTra.Model;
using Utils.Extention;
using PrileTra.Web.Lib;
namespace PrileTra.Web.news
{
    public class Pictrue : System.Web.UI.Page
    {
        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;
        protected int catid;
        protected PrileTra.Web.UserControls.Top Top1;
        protected HyperLink hlParent;
        protected HyperLink hlCat;
        protected Literal litTitle;
        protected Literal litContent;
        protected HyperLink hlParent2;
        protected HyperLink hlCat2;
        protected Repeater rptRelation;
        protected Repeater rptCommend;
        protected PrileTra.Web.UserControls.Footer Footer1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The redirect only happens on a first request without an id; postbacks skip both
                // branches.
                if (!Request.QueryString["id"].IsNullOrEmpty())
                {
                    int id = Request.QueryString["id"].ToInt32();
                    //二级案例
                    catid = id;
                    hlCat.Text = hlCat2.Text = Category.Instance.GetCatName(catid);
                    hlCat.NavigateUrl = hlCat2.NavigateUrl = WebLinks.GetCasePictrue(catid);
                    int cpid = PrileTra.BLL.CategoryPage.Instance.GetId(catid);
                    // The title and content are filled only when a page id above 0 exists and its
                    // model loads; otherwise both literals stay unset.
                    if (cpid > 0)
                    {
                        PrileTra.Model.CategoryPage cpageModel = PrileTra.BLL.CategoryPage.Instance.GetModel(cpid);
                        if (cpageModel != null)
                        {
                            litTitle.Text = hlCat.Text;
                            litContent.Text = cpageModel.Content;
                        }
                    }
                    //一级案例
                    int catpid = Category.Instance.GetParentId(catid);
                    hlParent.Text = hlParent2.Text = Category.Instance.GetCatName(catpid);
                    hlParent.NavigateUrl = hlParent2.NavigateUrl = WebLinks.GetCatLinks(catpid);
                    //标题,Meta描述,Meta关键字,背景图片
                    Category.Instance.GetModel(catpid, ref title, ref keyWords, ref description, ref bgImage);
                    //顶部设置
                    Top1.CatId = catpid;
                    Top1.BgImage = bgImage;
                    //相关案例
                    string whereStr =Category.Instance.GetChildLevelIds(catpid);
                    // Up to 15 items from those categories, ordered by MidifyTime.
                    rptRelation.DataSource = PrileTra.BLL.News.Instance.GetList(" and catid in (" + whereStr + ") ", 15, "MidifyTime", 1);
                    rptRelation.DataBind();

                    //热门案例
                    rptCommend.DataSource = PrileTra.BLL.News.Instance.GetList(" and IndexCommend=1 ", 15, "MidifyTime", 0);
                    rptCommend.DataBind();
                }
                else
                {
                    Response.Redirect("/");
                }
            }
        }
    }
}
