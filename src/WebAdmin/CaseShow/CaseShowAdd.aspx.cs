/*
 * Admin form that creates a case entry in the category named by the query string. The id and name
 * parameters are read on every request. btnUp_Click uploads an image and writes its path into
 * txtSrc. btnOk_Click validates the form, rejects a name that already exists, saves a new model
 * and redirects to the list for the same category. The upload has to happen first, because a blank
 * image path fails validation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Web.Lib;
using PrileTra.Cache;
using PrileTra.Model;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.CaseShow
{
    public class CaseShowAdd : PageBase
    {
        protected HtmlForm form1;
        protected TextBox txtId;
        protected TextBox txtName;
        protected TextBox txtKeyWords;
        protected TextBox txtDescription;
        protected TextBox txtSrc;
        protected HtmlInputFile File_Upload;
        protected Button btnUp;
        protected FredCK.FCKeditorV2.FCKeditor FCKContent;
        protected TextBox txtModifyTime;
        protected TextBox txtModifyUser;
        protected TextBox txtShowOrder;
        protected TextBox txtCatId;
        protected Button btnOk;
        protected string CatName;
        protected int CatId;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load runs before click handlers, so btnOk_Click sees the category id and name
            // on the postback.
            CatId = Request.QueryString["id"].ToInt32();
            CatName = Request.QueryString["name"].ToTrim();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run in this order: name, content, image path, show order. The first
            // failure shows an alert and returns without saving.
            if (txtName.Text.ToTrim().IsNullOrEmpty())
            {
                "案例名称不能为空".Alert();
                return;
            }
            if (FCKContent.Value.ToTrim().IsNullOrEmpty())
            {
                "案例内容不能为空".Alert();
                return;
            }
            if (txtSrc.Text.ToTrim().IsNullOrEmpty())
            {
                "案例图片不能为空".Alert();
                return;
            }
            if (!txtShowOrder.Text.ToTrim().IsNumeric())
            {
                "显示顺序格式不正确！".Alert();
                return;
            }
            // The lookup uses the trimmed name. A non-null result counts as a duplicate and
            // nothing is saved; only a null result creates a record.
            PrileTra.Model.CaseShow model = PrileTra.BLL.CaseShow.Instance.GetModel(txtName.Text.ToTrim());
            if (model == null)
            {
                model = new PrileTra.Model.CaseShow();
                model.Name = txtName.Text.ToTrim();
                model.Content = FCKContent.Value.ToTrim();
                model.Src = txtSrc.Text.ToTrim();
                // The time and user come from the server, not from the form, so txtModifyTime and
                // txtModifyUser are not read.
                model.ModifyTime = DateTime.Now;
                model.ModifyUser = GetUserName();
                model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
                model.CatId = CatId;
                model.Description = txtDescription.Text.ToTrim();
                model.KeyWords = txtKeyWords.Text.ToTrim();
                PrileTra.BLL.CaseShow.Instance.Add(model);
                // The name is URL-encoded so that spaces or non-ASCII characters survive in the
                // list page's query string.
                Response.Redirect(string.Format("CaseShowList.aspx?id={0}&name={1}", CatId, HttpUtility.UrlEncode(CatName)));
            }
            else
            {
                "案例名称已经存在！".Alert();
            }
        }

        protected void btnUp_Click(object sender, EventArgs e)
        {
            string picPath = Upload.getPicPath(File_Upload, ConfigSingleton.Instance.UploadFileRoot);
            // An empty path counts as no upload. txtSrc keeps its previous value and no message is
            // shown.
            if (picPath != "")
            {
                txtSrc.Text = picPath;
                "上传成功！".Alert();
            }
        }
    }
}
