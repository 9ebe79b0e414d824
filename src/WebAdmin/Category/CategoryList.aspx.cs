/*
 * Admin list of categories with paging, delete, bulk reordering and filters by page type and
 * first-level parent. The first-level list is loaded into the list field on every request, so
 * GetParentPageName can turn a parent id into a name whenever the grid binds. The same list fills
 * the parent filter on the first request. Every change to category data removes the cached
 * category entry, and every handler ends by calling BindList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Common;
using PrileTra.Model;
using PrileTra.BLL;
using Wuqi.Webdiyer;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.Category
{
    public class CategoryList : Lib.PageBase
    {
        protected List<OptionItem> list = null;
        protected HtmlForm form1;
        protected DropDownList ddlOneLevel;
        protected DropDownList ddlPageType;
        protected Button btnSearch;
        protected Button btnOrder;
        protected GridView gvData;
        protected AspNetPager aspNetPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on postbacks too, because GetParentPageName reads this field whenever the
            // grid is bound.
            list = PrileTra.Cache.Category.Instance.GetOneLevelList();

            if (!IsPostBack)
            {
                ddlOneLevel.DataSource = PrileTra.Cache.Category.Instance.GetOneLevelList();
                ddlOneLevel.DataTextField = "Text";
                ddlOneLevel.DataValueField = "Value";
                ddlOneLevel.DataBind();
                // The item is inserted after DataBind so the bind does not wipe it out. Its value
                // "-1" tells BindList to skip the parent condition.
                ddlOneLevel.Items.Insert(0, new ListItem("请选择", "-1"));

                BindList();
            }
        }

        public string GetParentPageName(string parentId)
        {
        	// "-1" marks a category with no parent, the same value CategoryUpdate stores for its
        	// no-parent choice.
        	if(parentId=="-1"){
        		return "无";
        	}
        	
            // The method returns the text of the first match. If no option matches, for example
            // for a parent id that is not first-level, it falls through to "无".
            var ie = list.Where(p => p.Value == parentId);
            foreach (var el in ie)
            {
                return el.Text;
            }
            return "无";
        }

        public string GetPageTypeName(int pageType)
        {
            string str = "";
            // Codes 0 to 4 each map to a label. Any other value returns an empty string.
            switch (pageType)
            {
                case 0: str = "单独页面"; break;
                case 1: str = "一级分类"; break;
                case 2: str = "二级分类"; break;
                case 3: str = "案例列表页"; break;
                case 4: str = "案列单独页"; break;
            }

            return str;
        }

        public void BindList()
        {
            string strWhere = "";
            // Conditions add up. For example, type 2 with parent 5 gives " and PageType=2 and
            // ParentId =  5". ToInt32 makes sure only a number is joined in.
            if (ddlPageType.SelectedValue != "-1")
            {
                strWhere += " and PageType=" + ddlPageType.SelectedValue.ToInt32();
            }
            if (ddlOneLevel.SelectedValue != "-1")
            {
                strWhere += " and ParentId =  " + ddlOneLevel.SelectedValue.ToInt32();
            }

            int recordCount = 0;

            // Here the total comes back through a ref parameter, so recordCount must be set before
            // the call.
            gvData.DataSource = BLL.Category.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, ref recordCount);
            gvData.DataBind();
            aspNetPager.RecordCount = recordCount;
        }

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string strName = e.CommandName.ToLower();
            int id = e.CommandArgument.ToInt32();

            switch (strName)
            {
                case "del":
                    BLL.Category.Instance.Delete(id);
                    // After the delete, the cached category data is removed so cached category
                    // lists do not keep offering the deleted row.
                    var cachekey = PrileTra.Cache.CacheKeys.Keys["Category"];
                    Cache.Remove(cachekey);
                    break;
            }

            BindList();
        }

        protected void btnOrder_Click(object sender, EventArgs e)
        {
            int count = gvData.Rows.Count;

            for (int i = 0; i < count; i++)
            {
                int id = gvData.Rows[i].Cells[0].Text.ToInt32();
                int order = (gvData.Rows[i].FindControl("txtOrder") as TextBox).Text.ToInt32();

                BLL.Category.Instance.Update(id, order);
            }
            // The cache is removed once, after all visible rows are updated, rather than once per
            // row.
            var cachekey = PrileTra.Cache.CacheKeys.Keys["Category"];
            Cache.Remove(cachekey);

            BindList();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The index goes back to page 1 because the new filter may give fewer pages than the
            // current index.
            aspNetPager.CurrentPageIndex = 1;
            BindList();
        }
    }
}
