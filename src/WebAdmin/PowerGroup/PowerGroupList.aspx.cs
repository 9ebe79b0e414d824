/*
 * Admin page listing power groups, with inline add and edit in one hidden table row. btnAdd clears
 * the form and shows it. The "modify" row command fills the form from the stored record. btnOk
 * checks the name, remark and creation date, then adds the record if the id box is empty or
 * updates it if the box holds an id. Row commands and saves finish by rebinding the paged grid,
 * which passes the pager's size and index and writes the total back to it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Model;
using PrileTra.BLL;
using Utils.Extention;
using PrileTra.Web.Lib;

namespace PrileTra.Web.WebAdmin.PowerGroup
{
    public class PowerGroupList : PageBase
    {
        protected HtmlForm form1;
        protected HtmlTableRow trAddContent;
        protected GridView gvData;
        protected Wuqi.Webdiyer.AspNetPager aspNetPager;
        protected LinkButton btnAdd;
        protected TextBox txtId;
        protected TextBox txtPowerName;
        protected TextBox txtRemark;
        protected TextBox txtCreateDate;

        protected void Page_Load(object sender, EventArgs e)
        {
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
            string strWhere = "";
            int intTotalCount;
            // An empty filter lists every group.
            gvData.DataSource = PrileTra.BLL.PowerGroup.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out intTotalCount);
            gvData.DataBind();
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
            // The command argument carries the row id that the modify branch looks up.
            int id = e.CommandArgument.ToInt32();
            switch (commname)
            {
                case "del":
                    break;
                case "modify":
                    // The row is shown before the lookup. If GetModel returns null, the form opens
                    // with whatever the boxes held before.
                    trAddContent.Visible = true;
                    PrileTra.Model.PowerGroup mo = PrileTra.BLL.PowerGroup.Instance.GetModel(id);
                    if (mo != null)
                    {
                        txtId.Text = mo.Id.ToTrim();
                        txtPowerName.Text = mo.PowerName;
                        txtRemark.Text = mo.Remark;
                        // The stored date is shown as text. On save it must pass IsDateTime and is
                        // parsed back by ToDateTime.
                        txtCreateDate.Text = mo.CreateDate.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    break;
                default:
                    break;
            }
            BindList();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // An empty id passes because it means a new group, but a non-empty id must be numeric.
            // For example, "" and "3" pass, while "x3" stops here.
            if (!txtId.Text.ToTrim().IsNullOrEmpty() && !txtId.Text.ToTrim().IsNumeric())
            {
                "Id格式不正确！".Alert();
                return;
            }

            if (txtPowerName.Text.ToTrim().IsNullOrEmpty())
            {
                "PowerName不能为空！".Alert();
                return;
            }

            if (txtRemark.Text.ToTrim().IsNullOrEmpty())
            {
                "Remark不能为空！".Alert();
                return;
            }

            // The creation date is typed by the user. btnAdd clears it, so a new group needs a
            // date entered before saving.
            if (!txtCreateDate.Text.ToTrim().IsDateTime())
            {
                "CreateDate格式不正确！".Alert();
                return;
            }

            PrileTra.Model.PowerGroup model = new PrileTra.Model.PowerGroup();
            // An empty box means a new group, as btnAdd_Click leaves it. An id loaded by the
            // modify command sends the group to Update.
            if (txtId.Text.IsNullOrEmpty())
            {
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.PowerName = txtPowerName.Text.ToTrim();
                model.Remark = txtRemark.Text.ToTrim();
                model.CreateDate = txtCreateDate.Text.ToTrim().ToDateTime();
                PrileTra.BLL.PowerGroup.Instance.Add(model);
            }
            else
            {
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.PowerName = txtPowerName.Text.ToTrim();
                model.Remark = txtRemark.Text.ToTrim();
                model.CreateDate = txtCreateDate.Text.ToTrim().ToDateTime();
                PrileTra.BLL.PowerGroup.Instance.Update(model);
            }
            // The form is hidden only after a save. Validation failures return above with the form
            // still open.
            trAddContent.Visible = false;
            BindList();
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Clearing txtId makes the next save an add instead of an update of the group last
            // edited.
            txtId.Text = "";
            txtPowerName.Text = "";
            txtRemark.Text = "";
            txtCreateDate.Text = "";
            trAddContent.Visible = true;
        }
    }
}
