/*
 * Shows one case entry picked by the id in the query string. The page has a breadcrumb of its
 * category and that category's parent, previous and next links, and a list of recommended news. An
 * unknown id sends the browser to the site root, while a missing id leaves the page unfilled.
 * Header data comes from the parent category, after which title, keywords and description are
 * replaced by the entry's own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Utils.Extention;
using PrileTra.Model;

namespace PrileTra.Web.News
{
    public class Case : System.Web.UI.Page
    {
        protected UserControls.Top Top1;
        protected HyperLink hlParent;
        protected HyperLink hlCat;
        protected Literal litTitle;
        protected Literal litDescription;
        protected Literal litContent;
        protected HyperLink hlPrevNews;
        protected HyperLink hlNextNews;
        protected HyperLink hlParent2;
        protected HyperLink hlCat2;
        protected Repeater rptRelation;
        protected UserControls.Footer Footer1;

        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;


        protected int catid;
        protected void Page_Load(object sender, EventArgs e)
        {


            if (!IsPostBack)
            {

                if (!Request.QueryString["id"].IsNullOrEmpty())
                {
                    int id = Request.QueryString["id"].ToInt32();
                    Model.CaseShow model = BLL.CaseShow.Instance.GetModel(id);


                    if (model != null)
                    {
                        catid = model.CatId;
                        // Each breadcrumb statement sets a pair of hyperlinks, so both links of a
                        // pair always carry the same text and target.
                        hlCat.Text = hlCat2.Text = PrileTra.Cache.Category.Instance.GetCatName(catid);
                        // The category link uses the case-category address builder, while the
                        // parent link below uses the general category one.
                        hlCat.NavigateUrl = hlCat2.NavigateUrl = Lib.WebLinks.GetCaseCatLinks(catid);

                        int pid = PrileTra.Cache.Category.Instance.GetParentId(catid);
                        hlParent.Text = hlParent2.Text = PrileTra.Cache.Category.Instance.GetCatName(pid);
                        hlParent.NavigateUrl = hlParent2.NavigateUrl = Lib.WebLinks.GetCatLinks(pid);

                        litTitle.Text = model.Name;
                        litContent.Text = model.Content;
                        litDescription.Text = model.Description;
                        // Both neighbour lookups get the entry's catid as well as its id.
                        var nextModel = BLL.CaseShow.Instance.GetNextModel(id,catid);
                        if (nextModel != null)
                        {
                            hlNextNews.Text = "下一篇:" + nextModel.Name;
                            hlNextNews.NavigateUrl = Lib.WebLinks.GetCaseLink(nextModel.Id);
                        }
                        else
                        {
                            // A missing neighbour keeps a "none" label and gets no address.
                            hlNextNews.Text = "下一篇:没有了";
                        }

                        var prevModel = BLL.CaseShow.Instance.GetPrevModel(id,catid);
                        if (prevModel != null)
                        {
                            hlPrevNews.Text = "上一篇:" + prevModel.Name;
                            hlPrevNews.NavigateUrl = Lib.WebLinks.GetCaseLink(prevModel.Id);
                        }
                        else
                        {
                            hlPrevNews.Text = "上一篇:没有了";
                        }

                        // The four fields are filled from the parent category first, and title,
                        // keyWords and description are overwritten next, so only bgImage keeps the
                        // category value; swapping the order would lose the entry's own values.
                        PrileTra.Cache.Category.Instance.GetModel(pid, ref title, ref keyWords,ref description, ref bgImage);
                        Top1.CatId = pid;
                        Top1.BgImage = bgImage;

                        title = model.Name;
                        keyWords = model.KeyWords;
                        description = model.Description;
                        // The related list is not filtered by this entry's category.
                        rptRelation.DataSource =BLL.News.Instance.GetList(" and IndexCommend=1 ", 15, "MidifyTime", 1);
                        rptRelation.DataBind();
                    }
                    else
                    {
                        Response.Redirect("/");
                    }
                }


            }
        }
    }
}
