namespace PrileTra.Web.WebAdmin.AdBar
{
    public partial class AdBarUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtId;

        protected global::System.Web.UI.WebControls.DropDownList ddlAdPosId;

        protected global::System.Web.UI.WebControls.DropDownList ddlCatId;

        protected global::System.Web.UI.WebControls.TextBox txtAdBarName;

        protected global::System.Web.UI.WebControls.TextBox txtAdBarLink;

        protected global::System.Web.UI.WebControls.TextBox txtAdBarSrc;

        protected global::System.Web.UI.HtmlControls.HtmlInputFile File_Upload;

        protected global::System.Web.UI.WebControls.Button btnUp;

        protected global::System.Web.UI.WebControls.TextBox txtAddUser;

        protected global::System.Web.UI.WebControls.TextBox txtModifyTime;

        protected global::System.Web.UI.WebControls.Button btnOk;
    }
}
