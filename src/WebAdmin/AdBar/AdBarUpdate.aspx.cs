/*
 * Edit form for an existing ad bar. On first load it fills the category and ad-position drop-downs
 * and, when the query string carries an id, copies that record into the fields. The upload button
 * puts an uploaded picture's path into the picture field. The OK button validates the name, link
 * and picture, saves through BLL.AdBar.Instance.Update and returns to AdBarList.aspx.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

using PrileTra.Web.Lib;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.AdBar
{
    public partial class AdBarUpdate : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // The lists are bound before the record is loaded, because setting a
                // DropDownList's Text selects the item with that value and needs the items to be
                // present.
                ddlCatId.DataSource = PrileTra.Cache.Category.Instance.GetTreeList();
                ddlCatId.DataTextField = "Text";
                ddlCatId.DataValueField = "Value";
                ddlCatId.DataBind();

                ddlAdPosId.DataSource = BLL.AdPosition.Instance.GetList();
                ddlAdPosId.DataTextField = "AdPostionName";
                ddlAdPosId.DataValueField = "Id";
                ddlAdPosId.DataBind();

                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // int.Parse throws on a non-numeric id; an id with no matching record leaves
                    // the form blank.
                    int id = int.Parse(Request.QueryString["id"]);
                    Model.AdBar model = BLL.AdBar.Instance.GetModel(id);

                    if (model != null)
                    {
                        this.txtId.Text = model.Id.ToTrim();
                        this.ddlAdPosId.Text = model.AdPosId.ToTrim();
                        this.ddlCatId.Text = model.CatId.ToTrim();
                        this.txtAdBarName.Text = model.AdBarName;
                        this.txtAdBarLink.Text = model.AdBarLink;
                        this.txtAdBarSrc.Text = model.AdBarSrc;
                        this.txtAddUser.Text = model.AddUser;
                        this.txtModifyTime.Text = model.ModifyTime.ToString();
                    }
                }
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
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

            // Only Update is called, so the id in txtId decides which row is written. AddUser and
            // ModifyTime come from the current login and the clock, not from their text boxes.
            Model.AdBar model = new Model.AdBar();

            model.Id = txtId.Text.ToTrim().ToInt32();
            model.AdPosId = ddlAdPosId.SelectedValue.ToInt32();
            model.CatId = ddlCatId.SelectedValue.ToInt32();
            model.AdBarName = txtAdBarName.Text.ToTrim();
            model.AdBarLink = txtAdBarLink.Text.ToTrim();
            model.AdBarSrc = txtAdBarSrc.Text.ToTrim();
            model.AddUser = this.GetUserName();
            model.ModifyTime = DateTime.Now;

            BLL.AdBar.Instance.Update(model);
           
            Response.Redirect("AdBarList.aspx");
        }


        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUp_Click(object sender, EventArgs e)
        {

            string picPath = Upload.getPicPath(File_Upload, ConfigSingleton.Instance.UploadFileRoot);//取得文件名字 路径
            if (picPath != "")
            {
                // The path only fills the text box; it is stored when OK saves the form.
                txtAdBarSrc.Text = picPath;
                "上传成功！".Alert();
            }
        }
    }
}
