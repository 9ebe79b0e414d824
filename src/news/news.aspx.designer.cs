namespace PrileTra.Web.News
{
    public partial class News
    {
        protected global::PrileTra.Web.UserControls.Top Top1;
        protected global::System.Web.UI.WebControls.HyperLink hlParent;
        protected global::System.Web.UI.WebControls.HyperLink hlCat;
        protected global::System.Web.UI.WebControls.Literal litTitle;
        protected global::System.Web.UI.WebControls.Literal litDescription;
        protected global::System.Web.UI.WebControls.Literal litContent;
        protected global::System.Web.UI.WebControls.HyperLink hlPrevNews;
        protected global::System.Web.UI.WebControls.HyperLink hlNextNews;
        protected global::System.Web.UI.WebControls.HyperLink hlParent2;
        protected global::System.Web.UI.WebControls.HyperLink hlCat2;
        protected global::System.Web.UI.WebControls.Repeater rptPrev;
        protected global::System.Web.UI.WebControls.Repeater rptRelation;
        protected global::System.Web.UI.WebControls.Repeater rptCommend;
        protected global::PrileTra.Web.UserControls.Footer Footer1;
    }
}
