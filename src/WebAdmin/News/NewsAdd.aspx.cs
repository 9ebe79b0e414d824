/*
 * Admin form that creates one news item in the category named by the id and name query parameters.
 * The OK handler checks that the title and editor content are non-empty. It then copies the text
 * fields and the three recommendation checkboxes into a News model, saves it through the BLL and
 * redirects to the list page for the same category.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FredCK.FCKeditorV2;
using Utils.Extention;
using PrileTra.BLL;
using PrileTra.Web.Lib;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.News
{
    public class NewsAdd : PageBase
    {
        protected string CatName;
        protected int CatId;
        protected HtmlForm form1;
        protected TextBox txtId;
        protected TextBox txtTitle;
        protected TextBox txtKeyWords;
        protected TextBox txtDescription;
        protected FCKeditor FCKContent;
        protected TextBox txtCatId;
        protected TextBox txtCreateTime;
        protected TextBox txtMidifyTime;
        protected TextBox txtShowOrder;
        protected TextBox txtAddUser;
        protected DataList dlNews;
        protected LinkButton lbLoad;
        protected CheckBox chkIndex;
        protected CheckBox chkList;
        protected CheckBox chkDetails;
        protected Button btnOk;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, because page fields do not survive
            // between requests and btnOk_Click needs both values.
            CatId = Utils.Extention.ObjectExtension.ToInt32(Request.QueryString["id"]);
            CatName = Utils.Extention.ObjectExtension.ToTrim(Request.QueryString["name"]);
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, which shows an alert and saves
            // nothing; the title is checked before the content.
            if (StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(this.txtTitle.Text)))
            {
                StringExtention.Alert("新闻标题不能为空");
            }
            else if (StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(this.FCKContent.Value)))
            {
                StringExtention.Alert("新闻内容不能为空");
            }
            else
            {

                Model.News model = new PrileTra.Model.News();
                model.Title = ObjectExtension.ToTrim(this.txtTitle.Text);
                model.Content = ObjectExtension.ToTrim(this.FCKContent.Value);
                model.KeyWords = ObjectExtension.ToTrim(this.txtKeyWords.Text);
                model.Description = ObjectExtension.ToTrim(this.txtDescription.Text);
                model.CatId = CatId;
                model.CreateTime = DateTime.Now;
                model.MidifyTime = DateTime.Now;
                model.IndexCommend = chkIndex.Checked ? 1 : 0;
                // Unlike the title and content, ShowOrder is not validated before conversion;
                // ToInt32 alone decides the stored number.
                model.ShowOrder = ObjectExtension.ToInt32(ObjectExtension.ToTrim(this.txtShowOrder.Text));

                model.AddUser = GetUserName();
                model.ListCommend = chkList.Checked ? 1 : 0;
                model.DetailsCommend = chkDetails.Checked ? 1 : 0;

                PrileTra.BLL.News.Instance.Add(model);
                // CatName is URL-encoded so names with spaces, ampersands or non-ASCII characters
                // survive the trip back through the list page's query string.
                Response.Redirect(string.Format("NewsList.aspx?id={0}&name={1}", CatId, HttpUtility.UrlEncode(CatName)));
            }
        }
        protected void lbLoad_Click(object sender, EventArgs e)
        {
            this.dlNews.DataSource = "";
            this.dlNews.DataBind();
        }
    }
}
