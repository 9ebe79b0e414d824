namespace PrileTra.Web.category
{
    public partial class OLeg
    {
        protected global::PrileTra.Web.UserControls.Top Top1;

        protected global::System.Web.UI.WebControls.Repeater rpt18;

        protected global::System.Web.UI.WebControls.Repeater rpt19;

        protected global::System.Web.UI.WebControls.Repeater rpt20;

        protected global::System.Web.UI.WebControls.Repeater rptCase21;

        protected global::PrileTra.Web.UserControls.Right Right1;

        protected global::PrileTra.Web.UserControls.Footer Footer1;
    }
}
