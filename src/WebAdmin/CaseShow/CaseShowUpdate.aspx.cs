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

namespace PrileTra.Web.WebAdmin.CaseShow
{
    public partial class CaseShowUpdate : PrileTra.Web.Lib.PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    int id = int.Parse(Request.QueryString["id"]);
                    PrileTra.Model.CaseShow model = PrileTra.BLL.CaseShow.Instance.GetModel(id);
                    if (model != null)
                    {
                        txtId.Text = model.Id.ToTrim();
                        txtCatId.Text = model.CatId.ToTrim();
                        txtTitle.Text = model.Title;
                        txtPrice.Text = model.Price.ToTrim();
                        txtCenter.Text = model.Center;
                        txtToward.Text = model.Toward;
                        txtImg.Text = model.Image;
                        txtCaseOtherImage.Text = model.CaseOtherImage;
                        txtSize.Text = model.Size;
                        txtLayout.Text = model.Layout;
                        txtArea.Text = model.Area;
                        txtContenMsg.Text = model.ContenMsg;
                        txtBigImage.Text = model.BigImage;
                        txtAddTime.Text = model.AddTime.ToString("yyyy-MM-dd HH:mm:ss");
                        txtModifyTime.Text = model.ModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                        //SEO优化
                        txtDescript.Text = model.Descript;
                        txtkeywords.Text = model.Keywords;
                    }
                }
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (!txtId.Text.ToTrim().IsNumeric())
            {
                "ID格式不正确！".Alert();
                return;
            }

            if (!txtCatId.Text.ToTrim().IsNumeric())
            {
                "栏目ID格式不正确！".Alert();
                return;
            }

            if (txtTitle.Text.ToTrim().IsNullOrEmpty())
            {
                "标题不能为空！".Alert();
                return;
            }

            PrileTra.Model.CaseShow model = new PrileTra.Model.CaseShow();
            model.Id = txtId.Text.ToTrim().ToInt32();
            model.CatId = txtCatId.Text.ToTrim().ToInt32();
            model.Title = txtTitle.Text.ToTrim();
            model.Price = txtPrice.Text.ToTrim().ToInt32();
            model.Center = txtCenter.Text.ToTrim();
            model.Toward = txtToward.Text.ToTrim();
            model.Image = txtImg.Text.ToTrim();
            model.CaseOtherImage = txtCaseOtherImage.Text.ToTrim();
            model.Size = txtSize.Text.ToTrim();
            model.Layout = txtLayout.Text.ToTrim();
            model.Area = txtArea.Text.ToTrim();
            model.ContenMsg = txtContenMsg.Text.ToTrim();
            model.BigImage = txtBigImage.Text.ToTrim();
            model.AddTime = txtAddTime.Text.ToTrim().ToDateTime();
            model.ModifyTime = txtModifyTime.Text.ToTrim().ToDateTime();
            //SEO优化
            model.Descript = txtDescript.Text.ToTrim();
            model.Keywords = txtkeywords.Text.ToTrim();
            PrileTra.BLL.CaseShow.Instance.Update(model);
            Response.Redirect("/WebAdmin/CaseShow/CaseShowList.aspx?id=" + model.CatId + "&name=" + PrileTra.Cache.Category.Instance.GetCatName(model.CatId) + "");
        }
    }
}
