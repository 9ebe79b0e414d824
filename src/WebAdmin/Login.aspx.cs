/*
 * Signs in an administrator. The button checks that user name, password and verification code are
 * filled, compares the code with the one kept in session, and looks up the manager by name. It
 * then compares the stored password with the MD5Encrypt value of the typed one. On success the
 * serialized manager goes into a cookie named Login and the browser moves to Main.aspx; each
 * failure calls Alert on a message and stops.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin
{
    public class Login : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm Form1;
        protected TextBox txtUserName;
        protected TextBox txtPwd;
        protected TextBox txtVcode;
        protected Image imgCcode;
        protected Button btnLogin;
        protected Label lblMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtUserName.Text.ToTrim().IsNullOrEmpty())
            {
                "用户名不能为空！".Alert();
                return;
            }

            if (txtPwd.Text.ToTrim().IsNullOrEmpty())
            {
                "密码不能为空！".Alert();
                return;
            }

            if (txtVcode.Text.ToTrim().IsNullOrEmpty())
            {
                "验证码不能为空！".Alert();
                return;
            }

            if (Session["CheckCode"] == null)
            {
                "验证码已超时，请重新输入！".Alert();
                return;
            }

            //验证码只能用一次
            string checkCode = Session["CheckCode"].ToString();
            // The code is removed before it is compared, so a wrong entry also uses it up and the
            // next attempt needs a new code.
            Session.Remove("CheckCode");
            // Both sides are lower-cased, so the code matches regardless of letter case.
            if (txtVcode.Text.ToTrim().ToLower() != checkCode.ToLower())
            {
                "验证码输入错误！".Alert();
                return;
            }

            Model.Manager model = BLL.Manager.Instance.GetModel(txtUserName.Text);
            if (model == null)
            {
                "用户名不存在！".Alert();
                return;
            }

            if (model.PassWord == txtPwd.Text.ToTrim().MD5Encrypt())
            {
                HttpCookie cookie = new HttpCookie("Login");
                cookie.Value = Utils.Common.SerializeHelpercs.Serialize<Model.Manager>(model);
                Response.Cookies.Add(cookie);
                
                Response.Redirect("Main.aspx");
            }
            else
            {
                "密码输入错误！".Alert();
                return;
            }
        }
    }
}
