/*
 * Admin page listing category page content, with inline add and edit in one hidden table row.
 * btnAdd clears the form and shows it for a new record. The "modify" row command loads a record
 * into the form. btnOk checks the form, adds the record when the id box is empty or updates it
 * otherwise, and then hides the row. The id text box alone tells add from edit, and it keeps its
 * value across postbacks. Row commands and saves finish by rebinding the paged grid.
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

namespace PrileTra.Web.WebAdmin.CategoryPage
{
    public class CategoryPageList : PageBase
    {
        protected HtmlForm form1;
        protected HtmlTableRow trAddContent;
        protected GridView gvData;
        protected Wuqi.Webdiyer.AspNetPager aspNetPager;
        protected LinkButton btnAdd;
        protected TextBox txtId;
        protected TextBox txtCatId;
        protected TextBox txtContent;
        protected TextBox txtModifyTime;
        protected TextBox txtModifyUser;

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
            // An empty filter lists all records.
            gvData.DataSource = PrileTra.BLL.CategoryPage.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out intTotalCount);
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
            int id = e.CommandArgument.ToInt32();
            switch (commname)
            {
                case "del":
                    PrileTra.BLL.CategoryPage.Instance.Delete(id);
                    break;
                case "modify":
                    // The row is shown before the lookup. If GetModel returns null, the form opens
                    // with whatever the boxes held before.
                    trAddContent.Visible = true;
                    PrileTra.Model.CategoryPage mo = PrileTra.BLL.CategoryPage.Instance.GetModel(id);
                    if (mo != null)
                    {
                        txtId.Text = mo.Id.ToTrim();
                        txtCatId.Text = mo.CatId.ToTrim();
                        txtContent.Text = mo.Content;
                        txtModifyTime.Text = mo.ModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                        txtModifyUser.Text = mo.ModifyUser;
                    }
                    break;
                default:
                    break;
            }
            // Rebinding after the switch makes a delete show at once. For modify, it redraws the
            // same page.
            BindList();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // An empty id is allowed and means a new record, but a non-empty id must be numeric.
            // For example, "" and "12" pass, while "a1" stops here.
            if (!txtId.Text.ToTrim().IsNullOrEmpty() && !txtId.Text.ToTrim().IsNumeric())
            {
                "Id格式不正确！".Alert();
                return;
            }

            if (!txtCatId.Text.ToTrim().IsNumeric())
            {
                "CatId格式不正确！".Alert();
                return;
            }

            if (txtContent.Text.ToTrim().IsNullOrEmpty())
            {
                "Content不能为空！".Alert();
                return;
            }

            // ModifyTime is typed by the user on this page, not taken from the clock, and it must
            // parse as a date.
            if (!txtModifyTime.Text.ToTrim().IsDateTime())
            {
                "ModifyTime格式不正确！".Alert();
                return;
            }

            if (txtModifyUser.Text.ToTrim().IsNullOrEmpty())
            {
                "ModifyUser不能为空！".Alert();
                return;
            }

            PrileTra.Model.CategoryPage model = new PrileTra.Model.CategoryPage();
            // An empty box means a new record, as btnAdd_Click leaves it. An id loaded by the
            // modify command sends the record to Update.
            if (txtId.Text.IsNullOrEmpty())
            {
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.CatId = txtCatId.Text.ToTrim().ToInt32();
                model.Content = txtContent.Text.ToTrim();
                model.ModifyTime = txtModifyTime.Text.ToTrim().ToDateTime();
                model.ModifyUser = txtModifyUser.Text.ToTrim();
                PrileTra.BLL.CategoryPage.Instance.Add(model);
            }
            else
            {
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.CatId = txtCatId.Text.ToTrim().ToInt32();
                model.Content = txtContent.Text.ToTrim();
                model.ModifyTime = txtModifyTime.Text.ToTrim().ToDateTime();
                model.ModifyUser = txtModifyUser.Text.ToTrim();
                PrileTra.BLL.CategoryPage.Instance.Update(model);
            }
            // The form is hidden only after a successful Add or Update. Validation failures return
            // above with the form still open.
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
            // Clearing txtId is what makes the next save an add rather than an update of the
            // record last edited.
            txtId.Text = "";
            txtCatId.Text = "";
            txtContent.Text = "";
            txtModifyTime.Text = "";
            txtModifyUser.Text = "";
            trAddContent.Visible = true;
        }
    }
}
