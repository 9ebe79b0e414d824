namespace PrileTra.Web
{
    public partial class _default
    {
        protected global::PrileTra.Web.UserControls.Top Top1;

        protected global::System.Web.UI.WebControls.Repeater rpt17;

        protected global::System.Web.UI.WebControls.Repeater rpt15;

        protected global::System.Web.UI.WebControls.Repeater rpt16;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oxtLeg1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oxtLeg2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl sxt1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl sxt2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl xxt1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl xxt2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl zgt1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl zgt2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl bdcxt1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl bdcxt2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dtsx1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dtsx2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbzhsx1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbzhsx2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbxf1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbxf2;

        protected global::PrileTra.Web.UserControls.Right Right1;

        protected global::System.Web.UI.WebControls.Repeater rptStory;

        protected global::PrileTra.Web.UserControls.Footer Footer1;
    }
}
