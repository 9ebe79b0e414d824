namespace PrileTra.Web.category
{
    public partial class RepairLeg
    {
        protected global::PrileTra.Web.UserControls.Top Top1;

        protected global::System.Web.UI.WebControls.Repeater rpt45;

        protected global::System.Web.UI.WebControls.Repeater rptCase46;

        protected global::PrileTra.Web.UserControls.Right Right1;

        protected global::PrileTra.Web.UserControls.Footer Footer1;
    }
}
