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
    public partial class CaseShowAdd : PrileTra.Web.Lib.PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text.ToTrim().IsNullOrEmpty())
            {
                "标题不能为空".Alert();
                return;
            }

            PrileTra.Model.CaseShow model = new PrileTra.Model.CaseShow();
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
            model.AddTime = DateTime.Now;
            model.ModifyTime = DateTime.Now;
            PrileTra.BLL.CaseShow.Instance.Add(model);

            Response.Redirect("/WebAdmin/CaseShow/CaseShowList.aspx?id=" + model.CatId + "&name=" + PrileTra.Cache.Category.Instance.GetCatName(model.CatId) + "");
        }
    }
}
