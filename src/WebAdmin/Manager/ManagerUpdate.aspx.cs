/*
 * Edits an existing manager account. First load binds the power groups to the drop-down, then,
 * given an id in the query string, fills the form from that manager, including the stored password
 * value and creation date. Saving rebuilds the whole model from the form, keeps or re-hashes the
 * password, updates the record and returns to ManagerList.aspx.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Common;
using Utils.Extention;
using PrileTra.Model;
using PrileTra.BLL;

namespace PrileTra.Web.WebAdmin.Manager
{
    public class ManagerUpdate : Lib.PageBase
    {
        protected HtmlForm form1;
        protected TextBox txtId;
        protected TextBox txtUserName;
        protected TextBox txtPassWord;
        protected TextBox txtRealName;
        protected TextBox txtEmail;
        protected TextBox txtCreateDate;
        protected DropDownList ddlGroup;
        protected Button btnOk;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!IsPostBack)
                {
                    // The groups are bound before the record is loaded, so the stored GroupId has
                    // a matching item when SelectedValue is set.
                    this.ddlGroup.DataSource = PrileTra.Cache.PowerGroup.Instance.GetList();
                    this.ddlGroup.DataTextField = "PowerName";
                    this.ddlGroup.DataValueField = "Id";
                    this.ddlGroup.DataBind();
                }
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                   
                    int id = int.Parse(Request.QueryString["id"]);
                    Model.Manager model = BLL.Manager.Instance.GetModel(id);

                    if (model != null)
                    {
                        this.txtId.Text = model.Id.ToTrim();
                        this.txtUserName.Text = model.UserName;
                        this.txtPassWord.Text = model.PassWord;
                        this.txtRealName.Text = model.RealName;
                        this.txtEmail.Text = model.Email;
                        // Save reads this text back with ToDateTime, so the creation date survives
                        // the round trip only to whole seconds.
                        this.txtCreateDate.Text = model.CreateDate.ToString("yyyy-MM-dd HH:mm:ss");
                        this.ddlGroup.SelectedValue = model.GroupId.ToTrim();
                    }
                }
            }
        }

       

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if(txtUserName.Text.ToTrim().IsNullOrEmpty())
            {
                "用户名不能为空".Alert();
                return;
            }
            if (txtPassWord.Text.ToTrim().IsNullOrEmpty())
            {
                "密码不能为空".Alert();
                return;
            }
            Model.Manager model = new Model.Manager();
            model.Id = txtId.Text.ToTrim().ToInt32();
            model.UserName = txtUserName.Text.ToTrim();
            //密码框显示的是库中的 MD5 值，改过才重新加密
            model.PassWord = txtPassWord.Text.ToTrim() == BLL.Manager.Instance.GetModel(model.Id).PassWord ? txtPassWord.Text.ToTrim() : txtPassWord.Text.ToTrim().MD5Encrypt();
            model.RealName = txtRealName.Text.ToTrim();
            model.Email = txtEmail.Text.ToTrim();
            model.CreateDate = txtCreateDate.Text.ToTrim().ToDateTime();
            // The group comes from the drop-down's value field, which was bound to Id.
            model.GroupId = ddlGroup.SelectedValue.ToInt32();
            
            BLL.Manager.Instance.Update(model);

            Response.Redirect("ManagerList.aspx");
        }
    }
}
