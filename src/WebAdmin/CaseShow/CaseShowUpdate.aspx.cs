/*
 * Edit form for one case record. The list page's category id and name travel in the query string,
 * so after saving the user goes back to the same filtered list. The record is chosen by the caseid
 * value and loaded into the fields only on the first request. Save checks the name, editor
 * content, image path and order, rebuilds the whole model from the form, including the id and
 * category id boxes, and updates it. The upload button fills the image path that save requires.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Common;
using Utils.Extention;
using PrileTra.Model;
using PrileTra.BLL;
using System.Web;

namespace PrileTra.Web.WebAdmin.CaseShow
{
    public class CaseShowUpdate : Lib.PageBase
    {
        protected string CatName;
        protected int CatId;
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

        protected void Page_Load(object sender, EventArgs e)
        {
            // These are read on every request because btnOk_Click runs on a postback and needs
            // them to build the return URL.
            CatId = Request.QueryString["id"].ToInt32();
            CatName = Request.QueryString["name"].ToTrim();

            if (!IsPostBack)
            {

                if (!string.IsNullOrEmpty(Request.QueryString["caseid"]))
                {
                    // int.Parse throws a FormatException for a non-numeric caseid. The check above
                    // only screens out a missing or empty value.
                    var caseId = int.Parse(Request.QueryString["caseid"]);

                    PrileTra.Model.CaseShow model = BLL.CaseShow.Instance.GetModel(caseId);
                    // If no record is found, every field stays empty.
                    if (model != null)
                    {
                        txtId.Text = model.Id.ToTrim();
                        txtName.Text = model.Name;
                        FCKContent.Value = model.Content;
                        txtSrc.Text = model.Src;
                        // The fixed format shows the time to the second, for example 2-digit
                        // month, day, hour, minute and second after a 4-digit year.
                        txtModifyTime.Text = model.ModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                        txtModifyUser.Text = model.ModifyUser;
                        txtShowOrder.Text = model.ShowOrder.ToTrim();
                        txtCatId.Text = model.CatId.ToTrim();
                        txtDescription.Text = model.Description;
                        txtKeyWords.Text = model.KeyWords;
                    }
                }
            }
        }

        /// <summary>
        /// 保存可以更新的案例信息
        /// </summary>
        protected void btnOk_Click(object sender, EventArgs e)
        {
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
            // The order is checked for a numeric value here, so ToInt32 below always receives a
            // numeric string.
            if (!txtShowOrder.Text.ToTrim().IsNumeric())
            {
                "显示顺序格式不正确！".Alert();
                return;
            }

            PrileTra.Model.CaseShow model = new PrileTra.Model.CaseShow();
            // Id and CatId come from boxes filled at load and kept across the postback, and they
            // identify the row that Update changes.
            model.Id = txtId.Text.ToTrim().ToInt32();
            model.Name = txtName.Text.ToTrim();
            model.Content = FCKContent.Value.ToTrim();
            model.Src = txtSrc.Text.ToTrim();
            // The edit time and editor come from the server clock and the current login, not from
            // the displayed boxes.
            model.ModifyTime = System.DateTime.Now;
            model.ModifyUser = GetUserName();
            model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
            model.CatId = txtCatId.Text.ToTrim().ToInt32();
            model.Description = txtDescription.Text.ToTrim();
            model.KeyWords = txtKeyWords.Text.ToTrim();
            

            BLL.CaseShow.Instance.Update(model);

            // The name is URL-encoded because it can hold characters such as spaces or '&' that
            // would break the query string.
            Response.Redirect(string.Format("CaseShowList.aspx?id={0}&name={1}",CatId,HttpUtility.UrlEncode(CatName)));
        }

        protected void btnUp_Click(object sender, EventArgs e)
        {
            var picPath = Lib.Upload.getPicPath(File_Upload, Lib.ConfigSingleton.Instance.UploadFileRoot);
            if (picPath !="")
            {
                txtSrc.Text = picPath;
                "上传成功！".Alert();
            }
        }
    }
}
