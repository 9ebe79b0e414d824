/*
 * Admin page for creating a category. On first load the parent drop-down is filled from the cached
 * one-level list, with a "-1" no-parent entry at index 0. OK validates the name and show order,
 * refuses a name already used under the same parent, saves the record, removes the cached category
 * entry and redirects to the list. The upload button stores an image through Upload.getPicPath and
 * puts the returned path into the background-image box, which OK later saves.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using PrileTra.Web.Lib;
using Utils.Extention;
using Utils.Common;
using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.Category
{
    public partial class CategoryAdd :PageBase
    {
     

       
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ddlParentId.DataSource = PrileTra.Cache.Category.Instance.GetOneLevelList();
                ddlParentId.DataTextField = "Text";
                ddlParentId.DataValueField = "Value";
                ddlParentId.DataBind();
                // The entry is inserted after DataBind so that binding does not replace it; its
                // value -1 becomes ParentId for a top-level category.
                ddlParentId.Items.Insert(0, new ListItem("无父类", "-1"));
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtCatName.Text.ToTrim().IsNullOrEmpty())
            {
                "类别名称不能为空".Alert();
                return;
            }

            if (!txtShowOrder.Text.ToTrim().IsNumeric())
            {
                "显示顺序格式不正确！".Alert();
                return;
            }

            // Duplicates are checked by the pair of name and parent id, so the same name may exist
            // under different parents.
            PrileTra.Model.Category model = PrileTra.BLL.Category.Instance.GetModel(txtCatName.Text.ToTrim(),ddlParentId.SelectedValue.ToInt32());
            if (model == null)
            {
                model = new PrileTra.Model.Category();
                model.CatName = txtCatName.Text.ToTrim();
                model.ParentId = ddlParentId.SelectedValue.ToInt32();
                model.Links = txtLinks.Text.ToTrim();
                model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
                model.CreateTime = DateTime.Now;
                model.PageType = ddlPageType.SelectedValue.ToInt32();
                model.BgImage = txtBgImage.Text.ToTrim();

                model.Title = txtTitle.Text.ToTrim();
                model.KeyWords = txtKeyWords.Text.ToTrim();
                model.Description = txtDescription.Text.ToTrim();

                PrileTra.BLL.Category.Instance.Add(model);

                // The cached category entry is removed after the insert, so it is not served with
                // the list as it was before this category existed.
                var cachekey = PrileTra.Cache.CacheKeys.Keys["Category"];
                Cache.Remove(cachekey);
                Response.Redirect("CategoryList.aspx");
            }
            else
            {
                "类别名称已经存在！".Alert();
                return;
            }
        }

        protected void btnUp_Click(object sender, EventArgs e)
        {
            // getPicPath writes its own alert and returns "" on any rejection, so only a non-empty
            // path is copied into txtBgImage and reported as success.
            string savepath = Lib.Upload.getPicPath(File_Upload,ConfigSingleton.Instance.UploadFileRoot);
            if (savepath != "")
            {
                txtBgImage.Text =savepath;

                "上传成功！".Alert();
            }
        }
    }
}
