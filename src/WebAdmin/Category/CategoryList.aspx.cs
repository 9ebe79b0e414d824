using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Model;
using PrileTra.BLL;
using Utils.Extention;
using PrileTra.Web.Lib;

namespace PrileTra.Web.WebAdmin.Category
{
    public partial class CategoryList : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindList();
            }
        }

        protected void btnOrder_Click(object sender, EventArgs e)
        {
            int rowCount = this.gvData.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                int id = this.gvData.Rows[i].Cells[0].Text.ToInt32();
                int showorder = (this.gvData.Rows[i].FindControl("txtOrder") as TextBox).Text.ToInt32();
                PrileTra.BLL.Category.Instance.Update(id, showorder);
            }
            BindList();
        }

        protected void BindList()
        {
            int recordCount = 0;
            gvData.DataSource = PrileTra.BLL.Category.Instance.GetList("", 15, 1, out recordCount);
            gvData.DataBind();
        }

        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string commname = e.CommandName.ToLower();
            int intindex = e.CommandArgument.ToInt32();
            switch (commname)
            {
                case "del":
                    PrileTra.BLL.Category.Instance.Delete(intindex);
                    break;
                default:
                    break;
            }
            BindList();
        }
    }
}
