namespace PrileTra.Web.WebAdmin.Admin
{
    public partial class AdminPass
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtOldPass;
        protected global::System.Web.UI.WebControls.TextBox txtNewPass;
        protected global::System.Web.UI.WebControls.TextBox txtNewPass1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
