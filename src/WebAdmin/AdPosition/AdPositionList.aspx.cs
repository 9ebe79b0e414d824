/*
 * Manages ad positions in a paged grid with one inline form used for both adding and editing.
 * BindList loads the current page with the pager's size and index and passes the total count back
 * to the pager. The pager, row-command and save handlers call it again after changing state. Row
 * commands either delete a row or load it into the form. btnOk then adds or updates depending on
 * whether txtId holds an id, and btnAdd clears the form so the next save adds.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Common;
using Utils.Extention;
using PrileTra.Model;
using PrileTra.BLL;
using Wuqi.Webdiyer;

namespace PrileTra.Web.WebAdmin.AdPosition
{
    public class AdPositionList : Lib.PageBase
    {
        protected HtmlForm form1;
        protected LinkButton btnAdd;
        protected HtmlTableRow trAddContent;
        protected TextBox txtId;
        protected TextBox txtAdPostionName;
        protected TextBox txtRemark;
        protected Button btnOk;
        protected GridView gvData;
        protected AspNetPager aspNetPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindList();
            }
        }

        public void BindList()
        {
            string strWhere = "";
            int recordCount;

            // No filter is applied; the count returned through the out parameter is set on the
            // pager only after binding.
            gvData.DataSource = BLL.AdPosition.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out recordCount);
            gvData.DataBind();
            aspNetPager.RecordCount = recordCount;
        }

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Lower-casing lets "Del" or "DEL" pick the same case; any other command name only
            // rebinds the list.
            string strName = e.CommandName.ToLower();
            int id = e.CommandArgument.ToInt32();
            switch (strName)
            {
                case "del":
                    BLL.AdPosition.Instance.Delete(id);
                    break;

                case "modify":
                    // Filling txtId here is what makes the next save take the update path.
                    trAddContent.Visible = true;
                    var model = BLL.AdPosition.Instance.GetModel(id);
                    if (model != null)
                    {
                        txtId.Text = model.Id.ToTrim();
                        txtAdPostionName.Text = model.AdPostionName;
                        txtRemark.Text = model.Remark;
                    }
                    break;
            }

            BindList();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtAdPostionName.Text.ToTrim().IsNullOrEmpty())
            {
                "广告位不能为空！".Alert();
                return;
            }

            PrileTra.Model.AdPosition model = new PrileTra.Model.AdPosition();
            // An empty txtId means a new entry; the name is looked up first, so a name that
            // already exists is not added again.
            if (txtId.Text.IsNullOrEmpty())
            {
                model = BLL.AdPosition.Instance.GetModel(txtAdPostionName.Text.ToTrim());
                if (model == null)
                {
                    model = new PrileTra.Model.AdPosition();
                    model.AdPostionName = txtAdPostionName.Text.ToTrim();
                    model.Remark = txtRemark.Text.ToTrim();
                    BLL.AdPosition.Instance.Add(model);
                }
                else
                {
                    "广告位名称已存在！".Alert();
                }

            }
            else
            {
                // The update builds a fresh model from the form fields and does not check the name
                // against other rows.
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.AdPostionName = txtAdPostionName.Text.ToTrim();
                model.Remark = txtRemark.Text.ToTrim();
                BLL.AdPosition.Instance.Update(model);
            }
            // This also runs after the duplicate-name alert, so the form closes either way.
            trAddContent.Visible = false;
            BindList();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Clearing txtId sends the next save down the add path.
            txtId.Text = "";
            txtAdPostionName.Text = "";
            txtRemark.Text = "";
            trAddContent.Visible = true;
        }
    }
}
