/*
 * Admin page that links other news items to the one given by the newsid query parameter. A
 * filtered, paged grid shows the category's news. Checking rows and pressing select stores each
 * new link through News.Add(NewsId, id) and appends it to a list box. Delete removes the selected
 * links through News.Delete(NewsId, Id). The list box is filled from GetList(NewsId) only on the
 * first request; after that, only these two handlers change it, each alongside its database call.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
using Utils.Extention;
using PrileTra.BLL;
using PrileTra.Web.Lib;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.News
{
    public class NewsChoose : PageBase
    {
        protected HtmlForm form1;
        protected TextBox txtTitle;
        protected TextBox txtDate;
        protected DropDownList ddlCommend;
        protected Button btnSearch;
        protected GridView gvData;
        protected AspNetPager aspNetPager;
        protected Button btnSelect;
        protected Button btnDelete;
        protected ListBox lbList;
        protected string CatName;
        protected int CatId;
        protected int NewsId;
        protected void Page_Load(object sender, EventArgs e)
        {
            CatId = Utils.Extention.ObjectExtension.ToInt32(Request.QueryString["id"]);
            CatName = Utils.Extention.ObjectExtension.ToTrim(Request.QueryString["name"]);
            NewsId = Utils.Extention.ObjectExtension.ToInt32(Request.QueryString["newsid"]);
            this.txtDate.Attributes["onclick"] = "__Calendar__.show(this, {})";
            if (!IsPostBack)
            {
                BindList();
                this.lbList.DataSource = PrileTra.BLL.News.Instance.GetList(NewsId);
                this.lbList.DataTextField = "Title";
                this.lbList.DataValueField = "Id";
                this.lbList.DataBind();
            }
        }
        public void BindList()
        {
            // Builds a SQL fragment that starts with the category filter. ddlCommend values 1, 2
            // and 3 add the IndexCommend, ListCommend or DetailsCommend flag, and any other value
            // adds nothing.
            string strWhere = " and catid=" + CatId;
            string search = this.ddlCommend.SelectedValue;
            switch (search)
            {
                case "1": strWhere += " and IndexCommend=1 "; break;
                case "2": strWhere += " and ListCommend=1 "; break;
                case "3": strWhere += " and DetailsCommend=1 "; break;
                default: break;
            }
            if (!StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(Request.Form["txtDate"])))
            {
                // Uses the raw posted date; with input D the range becomes 'D' to 'D 23:59:59',
                // covering that whole day, and single quotes are doubled first.
                strWhere += string.Format(" and MidifyTime between '{0}' and '{0} 23:59:59' ", Request.Form["txtDate"].Replace("'", "''"));
            }
            if (!StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(txtTitle.Text)))
            {
                strWhere += string.Format(" and Title like '%{0}%' ", txtTitle.Text.Replace("'", "''"));
            }

            int iCount;
            // The total count comes back through iCount and goes to the pager, which uses it with
            // PageSize to lay out the page links.
            this.gvData.DataSource = PrileTra.BLL.News.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out iCount);
            this.gvData.DataBind();
            this.aspNetPager.RecordCount = iCount;
        }

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // A new filter can leave fewer pages than the current index, so every search restarts
            // at page 1.
            this.aspNetPager.CurrentPageIndex = 1;
            BindList();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {

        }

        protected void btnSelect_Click(object sender, EventArgs e)
        {
            int iCount = this.gvData.Rows.Count;
            for (int i = 0; i < iCount; i++)
            {
                if ((this.gvData.Rows[i].FindControl("chk") as CheckBox).Checked)
                {
                    // The id comes from the second cell's text and the title from the litTitle
                    // literal. An item counts as already listed only when both its text and its
                    // value match, and only then are the Add call and the list entry skipped.
                    int id = ObjectExtension.ToInt32(this.gvData.Rows[i].Cells[1].Text);
                    string title = (this.gvData.Rows[i].FindControl("litTitle") as Literal).Text;
                    ListItem item = new ListItem(title, id.ToString());
                    if (!this.lbList.Items.Contains(item))
                    {
                        PrileTra.BLL.News.Instance.Add(NewsId, id);
                        this.lbList.Items.Add(item);
                    }
                }
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            int iCount = this.lbList.Items.Count;
            // Walks backwards so RemoveAt never shifts an unvisited item. With items 0, 1 and 2
            // and the first two selected, a forward loop would remove 0, move 1 into slot 0 and
            // skip it.
            for (int i = iCount - 1; i >= 0; i--)
            {
                if (this.lbList.Items[i].Selected)
                {
                    int Id = ObjectExtension.ToInt32(this.lbList.Items[i].Value);
                    PrileTra.BLL.News.Instance.Delete(NewsId, Id);
                    this.lbList.Items.RemoveAt(i);
                }
            }
        }
    }
}
