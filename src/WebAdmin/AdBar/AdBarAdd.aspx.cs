/*
 * Admin form that creates one ad bar record. On the first request it fills the category drop-down
 * from the cached category tree and the position drop-down from the ad position list. The upload
 * button stores a picture and writes its path into the image box, and save requires that box to be
 * non-empty, so an upload or a typed path must come before saving. Save checks three text fields,
 * builds the model with the current user and time, adds it and redirects to the list.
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
using PrileTra.Web.Lib;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.AdBar
{
    public class AdBarAdd : PageBase
    {
        protected HtmlForm form1;
        protected TextBox txtId;
        protected DropDownList ddlAdPosId;
        protected DropDownList ddlCatId;
        protected TextBox txtAdBarName;
        protected TextBox txtAdBarLink;
        protected TextBox txtAdBarSrc;
        protected HtmlInputFile File_Upload;
        protected Button btnUp;
        protected TextBox txtAddUser;
        protected TextBox txtModifyTime;
        protected Button btnOk;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the user's choice across postbacks, because
            // rebinding would reset each SelectedValue before btnOk_Click reads it.
            if (!IsPostBack)
            {
                ddlCatId.DataSource = PrileTra.Cache.Category.Instance.GetTreeList();
                ddlCatId.DataTextField = "Text";
                ddlCatId.DataValueField = "Value";
                ddlCatId.DataBind();
                ddlAdPosId.DataSource = PrileTra.BLL.AdPosition.Instance.GetList();
                ddlAdPosId.DataTextField = "AdPostionName";
                ddlAdPosId.DataValueField = "Id";
                ddlAdPosId.DataBind();
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Each check shows an alert and returns before a model is built, so nothing is saved
            // while the name, link or image path is blank after trimming.
            if (txtAdBarName.Text.ToTrim().IsNullOrEmpty())
            {
                "广告条不能为空".Alert();
                return;
            }
            if (txtAdBarLink.Text.ToTrim().IsNullOrEmpty())
            {
                "广告条链接不能为空".Alert();
                return;
            }
            if (txtAdBarSrc.Text.ToTrim().IsNullOrEmpty())
            {
                "广告图片不能为空".Alert();
                return;
            }

            PrileTra.Model.AdBar model = new PrileTra.Model.AdBar();
            // The id box is converted without a numeric check, and the result goes to Add as it
            // is.
            model.Id = txtId.Text.ToTrim().ToInt32();
            model.AdPosId = ddlAdPosId.SelectedValue.ToInt32();
            model.CatId = ddlCatId.SelectedValue.ToInt32();
            model.AdBarName = txtAdBarName.Text.ToTrim();
            model.AdBarLink = txtAdBarLink.Text.ToTrim();
            model.AdBarSrc = txtAdBarSrc.Text.ToTrim();
            model.AddUser = GetUserName();
            model.ModifyTime = System.DateTime.Now;
            PrileTra.BLL.AdBar.Instance.Add(model);
            // The redirect happens only after Add returns, so the list shown already includes the
            // new row.
            Response.Redirect("AdBarList.aspx");
        }

        protected void btnUp_Click(object sender, EventArgs e)
        {
            string strImgPath = PrileTra.Web.Lib.Upload.getPicPath(File_Upload, PrileTra.Web.Lib.ConfigSingleton.Instance.UploadFileRoot);
            // An empty path counts as no upload, and the image box keeps its previous value.
            if (strImgPath != "")
            {
                txtAdBarSrc.Text = strImgPath;
                "上传成功！".Alert();
            }
        }
    }
}
