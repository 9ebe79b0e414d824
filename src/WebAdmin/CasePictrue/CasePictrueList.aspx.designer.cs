namespace PrileTra.Web.WebAdmin.CasePictrue
{
    public partial class CasePictrueList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.LinkButton btnAdd;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trAddContent;

        protected global::System.Web.UI.WebControls.TextBox txtId;

        protected global::System.Web.UI.WebControls.TextBox txtTilte;

        protected global::System.Web.UI.WebControls.TextBox txtSrc;

        protected global::System.Web.UI.HtmlControls.HtmlInputFile File_Upload;

        protected global::System.Web.UI.WebControls.Button btnUp;

        protected global::System.Web.UI.WebControls.TextBox txtCreateTime;

        protected global::System.Web.UI.WebControls.TextBox txtAddUser;

        protected global::System.Web.UI.WebControls.TextBox txtCatId;

        protected global::System.Web.UI.WebControls.TextBox txtShowOrder;

        protected global::System.Web.UI.WebControls.Button btnOk;

        protected global::System.Web.UI.WebControls.DataList dlList;

        protected global::System.Web.UI.WebControls.Button btnSave2;

        protected global::FredCK.FCKeditorV2.FCKeditor FCKContent;

        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
