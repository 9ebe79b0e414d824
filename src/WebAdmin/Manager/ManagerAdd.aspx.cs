/*
 * Admin page for adding a manager account. The group drop-down is bound once from the cached
 * power-group list, using Id as the value. OK requires a user name and password, checks that the
 * trimmed name is not taken, stores the password as its MD5 hash along with the chosen group, and
 * redirects to the manager list.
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
using Utils.Common;
using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.Manager
{
    public partial class ManagerAdd : PageBase
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ddlGroup.DataSource = PrileTra.Cache.PowerGroup.Instance.GetList();
                ddlGroup.DataTextField = "PowerName";
                ddlGroup.DataValueField = "Id";
                ddlGroup.DataBind();
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.ToTrim().IsNullOrEmpty())
            {
                "用户名不能为空".Alert();
                return;
            }
            if (txtPassWord.Text.ToTrim().IsNullOrEmpty())
            {
                "密码不能为空".Alert();
                return;
            }
            // The lookup uses the trimmed name, which is the value stored below, so names that
            // differ only by surrounding spaces count as duplicates.
            PrileTra.Model.Manager model = PrileTra.BLL.Manager.Instance.GetModel(txtUserName.Text.ToTrim());
            if (model == null)
            {
                model = new PrileTra.Model.Manager();
                model.UserName = txtUserName.Text.ToTrim();
                // The password is trimmed before hashing, as AdminPass does when checking and
                // saving passwords, so both pages produce the same hash for the same text.
                model.PassWord = txtPassWord.Text.ToTrim().MD5Encrypt();
                model.RealName = txtRealName.Text.ToTrim();
                model.Email = txtEmail.Text.ToTrim();
                model.CreateDate = DateTime.Now;
                model.GroupId = ddlGroup.SelectedValue.ToInt32();

                PrileTra.BLL.Manager.Instance.Add(model);
                Response.Redirect("ManagerList.aspx");
            }
            else
            {
                "用户名民经存在！".Alert();
                return;
            }

        }
    }
}
