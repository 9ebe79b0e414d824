/*
 * Lists the case records of one category, page by page, with delete and bulk reordering. The
 * category id and name come from the query string on every request, so the postback handlers can
 * still filter by category. BindList is the one refresh point, and every handler calls it after
 * its change. It passes the pager's page size and index to the query and writes the total back to
 * the pager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Model;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.CaseShow
{
    public class CaseShowList : PrileTra.Web.Lib.PageBase
    {
        protected string CatName; //类名称
        protected int CatId = 0;
        protected HtmlForm form1;
        protected Button btnOrder;
        protected GridView gvData;
        protected Wuqi.Webdiyer.AspNetPager aspNetPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This is read on every request, not only the first, because the paging, delete and
            // reorder handlers all rebind with CatId.
            CatId = Request.QueryString["id"].ToInt32();
            CatName = Request.QueryString["name"].ToTrim();
            if (!IsPostBack)
            {
                BindList();
            }
        }

        /// <summary>
        /// 定义一个方法,绑定列表
        /// </summary>
        public void BindList()
        {
            // CatId is an int, so only digits are joined into the filter. For example, id 7 gives
            // " and catid = 7".
            string strWhere = " and catid = " + CatId;
            int intTotalCount;
            gvData.DataSource = PrileTra.BLL.CaseShow.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out intTotalCount);
            gvData.DataBind();
            // RecordCount is set after the query so the pager can work out its page count. For
            // example, 23 records with a page size of 10 give 3 pages.
            aspNetPager.RecordCount = intTotalCount;
        }
        /// <summary>
        /// 单击分页按钮事件，重载gvData。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        /// <summary>
        /// RowCommand命令事件，修改与删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string commname = e.CommandName.ToLower();
            // The command argument carries the row id. Any command other than "del" only rebinds
            // the grid.
            int id = e.CommandArgument.ToInt32();
            switch (commname)
            {
                case "del":
                    PrileTra.BLL.CaseShow.Instance.Delete(id);
                    break;
                default:
                    break;
            }
            BindList();
        }

        protected void btnOrder_Click(object sender, EventArgs e)
        {
            // Only the rows on the current page are visited. Cell 0 holds the id and the txtOrder
            // box holds the new order, and each row is saved with its own Update call.
            int rowCount = this.gvData.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                int id = this.gvData.Rows[i].Cells[0].Text.ToInt32();
                int showorder = (this.gvData.Rows[i].FindControl("txtOrder") as TextBox).Text.ToInt32();
                PrileTra.BLL.CaseShow.Instance.Update(id, showorder);
            }
            BindList();
        }
    }
}
