/*
 * Admin list of the news in the category given by the query string. It has flag, date and title
 * filters, paging through AspNetPager, row deletion and bulk saving of display order. Each handler
 * ends by rebinding, so the grid shows the result of its change.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
using Utils.Extention;
using PrileTra.BLL;
using PrileTra.Web.Lib;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.News
{
    public class NewsList : PageBase
    {
        protected HtmlForm form1;
        protected TextBox txtTitle;
        protected TextBox txtDate;
        protected DropDownList ddlCommend;
        protected Button btnSearch;
        protected Button btnOrder;
        protected GridView gvData;
        protected AspNetPager aspNetPager;
        protected string CatName;
        protected int CatId;
        protected void Page_Load(object sender, EventArgs e)
        {
            CatId = Utils.Extention.ObjectExtension.ToInt32(Request.QueryString["id"]);
            CatName = Utils.Extention.ObjectExtension.ToTrim(Request.QueryString["name"]);
            this.txtDate.Attributes["onclick"] = "__Calendar__.show(this, {})";

            // Only the first request binds here; later requests bind from their handlers, which
            // read the filter controls as posted.
            if (!IsPostBack)
            {
                BindList();
            }
        }
        public void BindList()
        {
            string strWhere = " and catid=" + CatId;
            string search = this.ddlCommend.SelectedValue;
            switch (search)
            {
                case "1": strWhere += " and IndexCommend=1 "; break;
                case "2": strWhere += " and ListCommend=1 "; break;
                case "3": strWhere += " and DetailsCommend=1 "; break;
                default: break;
            }
            // Reads Request.Form rather than txtDate.Text; a date D gives the range 'D' to 'D
            // 23:59:59', with single quotes doubled.
            if (!StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(Request.Form["txtDate"])))
            {
                strWhere += string.Format(" and MidifyTime between '{0}' and '{0} 23:59:59' ", Request.Form["txtDate"].Replace("'", "''"));
            }
            if (!StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(txtTitle.Text)))
            {
                strWhere += string.Format(" and Title like '%{0}%' ", txtTitle.Text.Replace("'", "''"));
            }

            int iCount;
            // PageSize and CurrentPageIndex pick the page, and the total row count returned in
            // iCount lets the pager size its links.
            this.gvData.DataSource = PrileTra.BLL.News.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out iCount);
            this.gvData.DataBind();
            this.aspNetPager.RecordCount = iCount;
        }

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }
        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Lower-casing lets del match in any letter case; any other command falls through to
            // the rebind alone.
            string Command = e.CommandName.ToLower();
            int ID = ObjectExtension.ToInt32(e.CommandArgument);
            switch (Command)
            {
                case "del":
                    {
                        PrileTra.BLL.News.Instance.Delete(ID);
                        break;
                    }
            }
            BindList();
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Resets to page 1 because the new filter may produce fewer pages than the current
            // index.
            this.aspNetPager.CurrentPageIndex = 1;
            BindList();
        }
        protected void btnOrder_Click(object sender, EventArgs e)
        {
            // Saves order only for the rows on the current page. Each row's id comes from its
            // first cell and its order from its txtOrder box, with one Update call per row.
            int iCount = this.gvData.Rows.Count;
            for (int i = 0; i < iCount; i++)
            {
                int id = ObjectExtension.ToInt32(this.gvData.Rows[i].Cells[0].Text);
                int order = ObjectExtension.ToInt32((this.gvData.Rows[i].FindControl("txtOrder") as TextBox).Text);
                PrileTra.BLL.News.Instance.Update(id, order);
            }
            BindList();
        }
    }
}
