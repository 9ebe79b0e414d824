/*
 * Lets a logged-in administrator change their password. All three boxes must be filled and both
 * new entries must match; the MD5 hash of the trimmed old password is then compared with the
 * stored hash before the new hash is saved. After the update, the Login cookie is rewritten with
 * the serialized manager record.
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

namespace PrileTra.Web.WebAdmin.Admin
{
    public partial class AdminPass : PageBase
    {
       

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOldPass.Text))
            {
                Response.Write(JScript.Alert("原密码不能为空！"));
                return;
            }
            if (string.IsNullOrEmpty(txtNewPass.Text))
            {
                Response.Write(JScript.Alert("新密码不能为空！"));
                return;
            }
            if (string.IsNullOrEmpty(txtNewPass1.Text))
            {
                Response.Write(JScript.Alert("确认新密码不能为空！"));
                return;
            }
            if (txtNewPass.Text != txtNewPass1.Text)
            {
                Response.Write(JScript.Alert("两次输入的新密码不一致！"));
                return;
            }
            // The record is looked up by the name from PageBase.GetUserName, and its stored hash
            // is what the old password must match.
            string UserName = GetUserName();
            PrileTra.Model.Manager model = PrileTra.BLL.Manager.Instance.GetModel(UserName);
            string txtPassOld = txtOldPass.Text.Trim();
            if (StringExtention.MD5Encrypt(txtPassOld) != model.PassWord)
            {
                Response.Write(JScript.Alert("原密码输入错误！"));
                return;
            }
            // The new password is trimmed before hashing, as the old one was for the comparison,
            // while the match check between the two new boxes uses untrimmed text.
            model.PassWord = StringExtention.MD5Encrypt(txtNewPass.Text.Trim());
            PrileTra.BLL.Manager.Instance.Update(model);
            //登录 Cookie 随新密码更新，否则下一页就要重新登录
            Response.Cookies.Add(new HttpCookie("Login", SerializeHelpercs.Serialize<PrileTra.Model.Manager>(model)));
            Response.Write(JScript.Alert("密码修改成功！"));
            return;
        }
    }
}
