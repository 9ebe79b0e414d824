namespace PrileTra.Web.WebAdmin.Category
{
    public partial class CategoryAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtId;
        protected global::System.Web.UI.WebControls.TextBox txtCatName;
        protected global::System.Web.UI.WebControls.DropDownList ddlParentId;
        protected global::System.Web.UI.WebControls.TextBox txtLinks;
        protected global::System.Web.UI.WebControls.TextBox txtCreateTime;
        protected global::System.Web.UI.WebControls.DropDownList ddlPageType;
        protected global::System.Web.UI.WebControls.TextBox txtBgImage;
        protected global::System.Web.UI.HtmlControls.HtmlInputFile File_Upload;
        protected global::System.Web.UI.WebControls.Button btnUp;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtKeyWords;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.TextBox txtShowOrder;
        protected global::System.Web.UI.WebControls.Button btnOk;
    }
}
