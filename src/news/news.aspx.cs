/*
 * Renders a public news article selected by the id query value. It loads the record and fills two
 * copies each of the category and parent-category links, the previous and next articles in the
 * same category, and three repeaters: related items from GetList(id), the 15 newest in the
 * category by MidifyTime, and up to 15 detail-recommended items by ShowOrder. The head values
 * start as the parent category's and are then overwritten with the article's own. A missing record
 * redirects to the site root, and a missing id leaves the page unfilled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrileTra.Web.Lib;
using Utils.Extention;
using PrileTra.Cache;
using PrileTra.BLL;

namespace PrileTra.Web.News
{
    public partial class News : System.Web.UI.Page
    {
        /// <summary>
        /// These are protected so the page markup can write them out; bgImage is also passed on to
        /// the Top1 control.
        /// </summary>
        protected string title, description, keyWords, bgImage, adScroll;
        protected int catid;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!Request.QueryString["id"].IsNullOrEmpty())
                {
                    int id = Request.QueryString["id"].ToInt32();
                    PrileTra.Model.News model = PrileTra.BLL.News.Instance.GetModel(id);
                    if (model != null)
                    {
                        catid = model.CatId;

                        //所有类别导航
                        hlCat.Text = hlCat2.Text = PrileTra.Cache.Category.Instance.GetCatName(catid);
                        hlCat.NavigateUrl =  hlCat2.NavigateUrl = WebLinks.GetListLinks(catid);

                        int parentId = PrileTra.Cache.Category.Instance.GetParentId(catid);

                        hlParent.Text = hlParent2.Text = PrileTra.Cache.Category.Instance.GetCatName(parentId);
                        // The parent link uses GetCatLinks, which maps only ids 2 to 13 to pages;
                        // any other parent id links to the site root.
                        hlParent.NavigateUrl = hlParent2.NavigateUrl = WebLinks.GetCatLinks(parentId);

                        litTitle.Text = model.Title;
                        litContent.Text = model.Content;
                        litDescription.Text = model.Description;

                        //下一篇
                        PrileTra.Model.News nextModel = PrileTra.BLL.News.Instance.GetNextModel(id, catid);
                        if (nextModel != null)
                        {

                            hlNextNews.Text = nextModel.Title;
                            hlNextNews.NavigateUrl = WebLinks.GetNewsLinks(nextModel.Id);
                        }
                        else
                        {
                            // Without a neighbouring article the link gets no URL and only shows
                            // the "none left" text.
                            hlNextNews.Text = "没有了";
                        }

                        //上一篇
                        PrileTra.Model.News prevModel = PrileTra.BLL.News.Instance.GetPrevModel(id,catid);
                        if (prevModel != null)
                        {

                            hlPrevNews.Text = prevModel.Title;
                            hlPrevNews.NavigateUrl = WebLinks.GetNewsLinks(prevModel.Id);
                        }
                        else
                        {
                            hlPrevNews.Text = "没有了";
                        }

                        rptPrev.DataSource = PrileTra.BLL.News.Instance.GetList(id);
                        rptPrev.DataBind();

                        // The ref call fills title, keyWords, description and bgImage from the
                        // parent category; only bgImage survives, because the three lines below
                        // replace the rest with the article's values.
                        PrileTra.Cache.Category.Instance.GetModel(parentId,ref title,ref keyWords,ref description,ref bgImage);
                        Top1.CatId = parentId;
                        Top1.BgImage = bgImage;

                        title = model.Title;
                        keyWords = model.KeyWords;
                        description = model.Description;

  

                        // The filter is a query fragment built from the integer catid, and the
                        // list is capped at 15 rows ordered by MidifyTime.
                        rptRelation.DataSource = PrileTra.BLL.News.Instance.GetList(" and catid=" + catid,15,"MidifyTime");
                        rptRelation.DataBind();

                        rptCommend.DataSource = PrileTra.BLL.News.Instance.GetList(" and DetailsCommend=1 and catid=" + catid, 15, "ShowOrder", 0);
                        rptCommend.DataBind();
                       
                    }
                    else
                    {
                        // An id with no matching record sends the visitor to the site root instead
                        // of showing an empty article.
                        Response.Redirect("/");
                    }
                }
            }
        }
    }
}
