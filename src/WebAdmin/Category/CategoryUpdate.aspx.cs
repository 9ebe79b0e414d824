/*
 * Edit form for one category: its parent, page type, background image, and SEO title, keywords and
 * description. On the first request the parent drop-down is filled from the cached first-level
 * list, with a "-1" no-parent entry. The record named by the id query value is then loaded into
 * the fields. Save checks the name and show order, rebuilds the whole model from the form and
 * updates it. It then removes the cached category entry and redirects to the list. The upload
 * button writes a stored image path into the background image box.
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

namespace PrileTra.Web.WebAdmin.Category
{
    public class CategoryUpdate : PrileTra.Web.Lib.PageBase
    {
        protected HtmlForm form1;
        protected TextBox txtId;
        protected TextBox txtCatName;
        protected DropDownList ddlParentId;
        protected TextBox txtLinks;
        protected TextBox txtCreateTime;
        protected DropDownList ddlPageType;
        protected TextBox txtBgImage;
        protected HtmlInputFile File_Upload;
        protected Button btnUp;
        protected TextBox txtTitle;
        protected TextBox txtKeyWords;
        protected TextBox txtDescription;
        protected TextBox txtShowOrder;
        protected Button btnOk;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ddlParentId.DataSource = PrileTra.Cache.Category.Instance.GetOneLevelList();
                ddlParentId.DataTextField = "Text";
                ddlParentId.DataValueField = "Value";
                ddlParentId.DataBind();
                // This item is inserted after DataBind because binding replaces the items. "-1" is
                // the parent value that the list page shows as having no parent.
                ddlParentId.Items.Insert(0, new ListItem("无父类", "-1"));

                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // int.Parse throws a FormatException for a non-numeric id. Only a missing or
                    // empty id is skipped.
                    int id = int.Parse(Request.QueryString["id"]);
                    PrileTra.Model.Category model = PrileTra.BLL.Category.Instance.GetModel(id);
                    if (model != null)
                    {
                        txtId.Text = model.Id.ToTrim();
                        txtCatName.Text = model.CatName;
                        // Setting Text on a DropDownList selects the item with that value. That is
                        // why both drop-downs are bound before the record is loaded.
                        ddlParentId.Text = model.ParentId.ToTrim();
                        txtLinks.Text = model.Links;
                        txtShowOrder.Text = model.ShowOrder.ToTrim();
                        // The creation time is written to the box and parsed back by ToDateTime on
                        // save, so an update keeps the stored creation time.
                        txtCreateTime.Text = model.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        ddlPageType.Text =model.PageType.ToTrim();
                        txtBgImage.Text = model.BgImage;
                        //SEO优化
                        txtTitle.Text = model.Title;
                        txtKeyWords.Text = model.KeyWords;
                        txtDescription.Text = model.Description;
                    }
                }
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtCatName.Text.ToTrim().IsNullOrEmpty())
            {
                "类别名称不能为空".Alert();
                return;
            }           
            // Show order must be numeric here, so ToInt32 below converts a numeric string.
            if (!txtShowOrder.Text.ToTrim().IsNumeric())
            {
                "显示顺序格式不正确！".Alert();
                return;
            }
            PrileTra.Model.Category model = new PrileTra.Model.Category();
            model.Id = txtId.Text.ToTrim().ToInt32();
            model.CatName = txtCatName.Text.ToTrim();
            // If the "无父类" item is chosen, ParentId is stored as -1.
            model.ParentId = ddlParentId.SelectedValue.ToInt32();
            model.Links = txtLinks.Text.ToTrim();
            model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
            model.CreateTime = txtCreateTime.Text.ToTrim().ToDateTime();
            model.PageType = ddlPageType.SelectedValue.ToInt32();
            model.BgImage = txtBgImage.Text.ToTrim();
            //SEO优化
            model.Title = txtTitle.Text.ToTrim();
            model.KeyWords = txtKeyWords.Text.ToTrim();
            model.Description = txtDescription.Text.ToTrim();
            PrileTra.BLL.Category.Instance.Update(model);

            // The cached category entry is removed after the update so cached lists, such as the
            // parent drop-down, are not served with the old values.
            string CACHE_KEY = PrileTra.Cache.CacheKeys.Keys["Category"];
            Cache.Remove(CACHE_KEY);

            Response.Redirect("CategoryList.aspx");
        }

        protected void btnUp_Click(object sender, EventArgs e)
        {
            string strImgPath = PrileTra.Web.Lib.Upload.getPicPath(File_Upload, PrileTra.Web.Lib.ConfigSingleton.Instance.UploadFileRoot);
            if (strImgPath != "")
            {
                txtBgImage.Text = strImgPath;
                "上传成功！".Alert();
            }
        }
    }
}
