namespace PrileTra.Web.WebAdmin
{
    public partial class Top
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::System.Web.UI.WebControls.ImageButton btnQuit;
    }
}
