/*
 * Home page of the public site, bound once on the first request for category 1. Category meta goes
 * into page fields, the header control gets the category id and background, and the scrolling ads
 * arrive as a string. Three repeaters get recommended-plus-latest news for categories 17, 16 and
 * 15. BindNews writes news links and sub-category links straight into pairs of HTML containers for
 * eight more categories. The page does not inherit PageBase, so no login is checked.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

using PrileTra.Web.Lib;
using Utils.Extention;

namespace PrileTra.Web
{
    public partial class _default : System.Web.UI.Page
    {

        protected string title;
        protected string description;
        protected string keyWords;
        protected string bgImage;
        protected string adScroll;


        protected int catid;

        protected void Page_Load(object sender, EventArgs e)
        {
            catid = 1;
            if (!IsPostBack)
            {
                // Fills title, keyWords, description and bgImage by reference from the cached
                // category.
                PrileTra.Cache.Category.Instance.GetModel(catid, ref title, ref keyWords, ref description, ref bgImage);

                this.Top1.CatId = catid;
                this.Top1.BgImage = bgImage;
                this.adScroll = PrileTra.Cache.ScrollFocusPicture.Instance.GetList(catid);

                this.Footer1.divFriendLink.Visible = true;
                BindList();


                BindNews(3, this.oxtLeg1, this.oxtLeg2, 9, 4);
                BindNews(7, this.sxt1, this.sxt2, 9, 4);
                BindNews(4, this.xxt1, this.xxt2, 8, 4);
                BindNews(6, this.zgt1, this.zgt2, 8, 4);
                BindNews(5, this.bdcxt1, this.bdcxt2, 8, 4);
                BindNews(8, this.dtsx1, this.dtsx2, 8, 4);
                BindNews(9, this.tbzhsx1, this.tbzhsx2, 7, 4);
                BindNews(10, this.tbxf1, this.tbxf2, 7, 4);


                BindCase();
            }
        }





        /// <summary>
        /// Converts the value to a trimmed string and cuts it to len bytes with SubStringByBytes.
        /// </summary>
        protected string GetSubString(object obj, int len)
        {
            return obj.ToTrim().SubStringByBytes(len);
        }

        private void BindCase()
        {
            // Case list for category 48: four items requested, ordered on ShowOrder with flag 0.
            this.rptStory.DataSource = BLL.CaseShow.Instance.GetList(" and catid=48 ", 4, "ShowOrder", 0);
            this.rptStory.DataBind();
        }



        private void BindList()
        {
           
         
           

            // Each block puts the recommended items first and appends the latest items of the same
            // category. For 17 that is 4 recommended requested plus 8 ordered on Id.
            List<Model.News> headlineList17 = BLL.News.Instance.GetList(" and catid=17 and IndexCommend=1", 4);
            List<Model.News> newsList17 = BLL.News.Instance.GetList(" and catid=17", 8, "Id", 1);
            foreach (Model.News item in newsList17)
            {
                headlineList17.Add(item);
            }
            rpt17.DataSource = headlineList17;
            rpt17.DataBind();


            // Same pattern with 2 recommended items ordered on ShowOrder and 4 latest.
            List<Model.News> headlineList16 = BLL.News.Instance.GetList(" and catid=16 and IndexCommend=1", 2, "ShowOrder", 0);
            List<Model.News> newsList16 = BLL.News.Instance.GetList(" and catid=16", 4, "Id", 1);
            foreach (Model.News item in newsList16)
            {
                headlineList16.Add(item);
            }
            rpt16.DataSource = headlineList16;
            rpt16.DataBind();


            List<Model.News> headlineList15 = BLL.News.Instance.GetList(" and catid=15 and IndexCommend=1", 2, "ShowOrder", 0);
            List<Model.News> newsList15 = BLL.News.Instance.GetList(" and catid=15", 4, "Id", 1);
            foreach (Model.News item in newsList15)
            {
                headlineList15.Add(item);
            }
            rpt15.DataSource = headlineList15;
            rpt15.DataBind();
        }



        private void BindNews(int catid, HtmlContainerControl ul1, HtmlContainerControl ul2, int allSize, int top)
        {
            // Both queries cover catid together with the child levels returned by
            // GetChildLevelIds.
            List<Model.News> headlineList = BLL.News.Instance.GetList(" and IndexCommend=1 and catid in (" + PrileTra.Cache.Category.Instance.GetChildLevelIds(catid) + ") ", 2, "ShowOrder", 0);
            // With top 4, this asks for 4 - 2 + 1 = 3 latest items. When both queries fill their
            // requests, the combined list holds 5: the first 4 become plain links and the fifth
            // gets the shortened line with a link to the category.
            List<Model.News> newsList = BLL.News.Instance.GetList(" and catid in (" + PrileTra.Cache.Category.Instance.GetChildLevelIds(catid) + ") ", top - 2 + 1, "Id", 1);
            foreach (Model.News item in newsList)
            {
                headlineList.Add(item);
            }



            string ulStr = "";

            foreach (Model.News model in headlineList.Take(top))
            {
                // The full title serves as both the tooltip and the link text.
                ulStr += string.Format("<li><a target=\"_blank\" href='{0}' title='{1}'>{1}</a></li>", WebLinks.GetNewsLinks(model.Id), model.Title);
            }

            foreach (Model.News model in headlineList.Skip(top).Take(1))
            {
                // Only the item right after the first top gets this line; its text is cut to 18
                // bytes while the tooltip keeps the full title.
                ulStr += string.Format("<li><a target=\"_blank\" href='{0}' title='{1}'>{1}</a><a target='_blank' href='{2}'>......|详细|</a></li>", WebLinks.GetNewsLinks(model.Id), model.Title.SubStringByBytes(18), WebLinks.GetCatLinks(catid));
            }


            ul1.InnerHtml = ulStr;


            ulStr = "";
            // ul2 lists the categories returned by GetChildLevelList, each linked by GetNewsLink
            // according to its PageType.
            List<Model.Category> list = PrileTra.Cache.Category.Instance.GetChildLevelList(catid);
            foreach (Model.Category model in list)
            {
                
                ulStr += string.Format("<li><a target=\"_blank\" href='{0}' title='{1}'>{1}</a></li>", GetNewsLink(model.PageType,model.Id), model.CatName);
            }

            ul2.InnerHtml = ulStr;


        }


        /// <summary>
        /// 得到栏目链接
        /// </summary>
        /// <param name="PageType"></param>
        /// <param name="childCatId"></param>
        /// <returns></returns>
        protected string GetNewsLink(int PageType,int childCatId)
        {
            // Page types other than 2, 3 and 4 fall through with the empty string, giving a link
            // with an empty href.
            string url="";

            //基本页面
            switch (PageType)
            {
                case 2:
                    url = WebLinks.GetListLinks(childCatId);
                    break;
                case 3:
                    url = WebLinks.GetCaseCatLinks(childCatId);
                    break;
                case 4:
                    url = WebLinks.GetCasePictrue(childCatId);
                    break;
            }


            return url;

        }
    }
}
