/*
 * Builds the admin side menu. It sets whether the current user is an admin, for the markup to
 * read. It binds rptFocus to the cached list from GetNotParentCatList and rptNews to the
 * first-level categories. For each rptNews item, the item-bound handler reads the category id and
 * binds that item's nested rptChild repeater to its child categories. GetNewsLink maps a
 * category's page type to the admin list page that manages it.
 */
using System;
using PrileTra.Web.Lib;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin
{
    public class Left : PageBase
    {
        protected bool IsAdmin;
        protected HtmlForm form1;
        protected Repeater rptNews;
        protected Repeater rptFocus;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set on every request, so the value is present on postbacks as well.
            IsAdmin = base.IsAdmin();
            if (!this.IsPostBack)
            {
                rptFocus.DataSource = PrileTra.Cache.Category.Instance.GetNotParentCatList();
                rptFocus.DataBind();
                rptNews.DataSource = PrileTra.Cache.Category.Instance.GetOneLevelList();
                rptNews.DataBind();
            }
        }

        protected string GetNewsLink(int PageType)
        {
            string returnStr = "";
            // Page types 2, 3 and 4 each get their admin list page. Any other type, for example 0
            // or 1, gets an empty string.
            switch (PageType)
            {
                case 2:
                    //普通
                    returnStr = "News/NewsList.aspx";
                    break;
                case 3:
                    returnStr = "CaseShow/CaseShowList.aspx";
                    break;
                case 4:
                    returnStr = "CasePictrue/CasePictrueList.aspx";
                    break;
                default:
                    break;
            }
            return returnStr;
        }

        protected void rptNews_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // The category id is read back from the item's litId literal, so the item template
            // must bind that literal to the category value.
            int nCatId = (e.Item.FindControl("litId") as Literal).Text.ToInt32();
            Repeater rptChild = e.Item.FindControl("rptChild") as Repeater;
            rptChild.DataSource = PrileTra.Cache.Category.Instance.GetChildLevelList(nCatId);
            rptChild.DataBind();
        }
    }
}
