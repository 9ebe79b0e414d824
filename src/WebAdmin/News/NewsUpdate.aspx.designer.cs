namespace PrileTra.Web.WebAdmin.News
{
    public partial class NewsUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtId;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtKeyWords;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::FredCK.FCKeditorV2.FCKeditor FCKContent;
        protected global::System.Web.UI.WebControls.TextBox txtCatId;
        protected global::System.Web.UI.WebControls.TextBox txtCreateTime;
        protected global::System.Web.UI.WebControls.TextBox txtMidifyTime;
        protected global::System.Web.UI.WebControls.TextBox txtShowOrder;
        protected global::System.Web.UI.WebControls.TextBox txtAddUser;
        protected global::System.Web.UI.WebControls.Button btnLoadNews;
        protected global::System.Web.UI.WebControls.DataList dlNews;
        protected global::System.Web.UI.WebControls.CheckBox chkIndex;
        protected global::System.Web.UI.WebControls.CheckBox chkList;
        protected global::System.Web.UI.WebControls.CheckBox chkDetails;
        protected global::System.Web.UI.WebControls.Button btnOk;
    }
}
