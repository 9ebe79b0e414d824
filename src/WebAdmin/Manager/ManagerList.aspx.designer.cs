namespace PrileTra.Web.WebAdmin.Manager
{
    public partial class ManagerList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView gvData;

        protected global::Wuqi.Webdiyer.AspNetPager aspNetPager;
    }
}
