/*
 * Admin page for editing one news item. The query string carries the category id and name, used
 * only to build the redirect back to the list, and newsid, which selects the record loaded into
 * the form on first load. On save, the form is rebuilt into a new News object and passed to
 * Update; Id, CatId and CreateTime are read back from the form's boxes, the modify time is set to
 * now and the current user becomes AddUser. bindNews fills a DataList from News.GetList, keyed by
 * the same newsid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrileTra.Web.Lib;
using Utils.Extention;
using Utils.Common;
using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.News
{
    public partial class NewsUpdate : PageBase
    {
        /// <summary>
        /// These are read on every request, postbacks included, so the redirect after saving still
        /// has the category id and name.
        /// </summary>
        protected string CatName;
        protected int CatId;
        protected int NewsId;
        protected void Page_Load(object sender, EventArgs e)
        {
            CatId = Request.QueryString["id"].ToInt32();
            CatName = Request.QueryString["name"].ToTrim();
            NewsId = Request.QueryString["newsid"].ToInt32();
            if (!IsPostBack)
            {
           
                // The fields are filled only on a first request that carries newsid; on postbacks,
                // view state keeps what the user edited.
                if (!string.IsNullOrEmpty(Request.QueryString["newsid"]))
                {
                    
                    int id = Request.QueryString["newsid"].ToInt32();
                           PrileTra.Model.News model = PrileTra.BLL.News.Instance.GetModel(id);
                           if (model != null)
                           {
                               txtId.Text = model.Id.ToTrim();
                               txtTitle.Text = model.Title;
                               FCKContent.Value = model.Content;
                               txtKeyWords.Text = model.KeyWords;
                               txtDescription.Text = model.Description;
                               txtCatId.Text = model.CatId.ToTrim();
                               txtCreateTime.Text = model.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                               txtMidifyTime.Text = model.MidifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                               txtShowOrder.Text = model.ShowOrder.ToTrim();
                               txtAddUser.Text = model.AddUser;
                               // The three recommend flags are stored as 1 or 0; any stored value
                               // other than 1 shows as unchecked, and saving writes it back as 0.
                               chkIndex.Checked = model.IndexCommend == 1;
                               chkList.Checked = model.ListCommend == 1;
                               chkDetails.Checked = model.DetailsCommend == 1;

                               bindNews();
                           }
                }
            }
        
            
        }

        private void bindNews()
        {
            dlNews.DataSource = PrileTra.BLL.News.Instance.GetList(Request.QueryString["newsid"].ToInt32());
            dlNews.DataBind();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            
            if (txtTitle.Text.ToTrim().IsNullOrEmpty())
            {
                "新闻标题不能为空".Alert();
                return;
            }
            if (FCKContent.Value.ToTrim().IsNullOrEmpty())
            {
                "新闻内容不能为空".Alert();
                return;
            }
            // A new object is filled instead of the loaded one, so every column comes from the
            // form; Id, CatId and CreateTime round-trip through text boxes and must keep their
            // loaded values for Update to write back the same record.
            PrileTra.Model.News model = new PrileTra.Model.News();
            model.Id = txtId.Text.ToTrim().ToInt32();
            model.Title = txtTitle.Text.ToTrim();
            model.Content = FCKContent.Value.ToTrim();
            model.KeyWords = txtKeyWords.Text.ToTrim();
            model.Description = txtDescription.Text.ToTrim();
            model.CatId = txtCatId.Text.ToTrim().ToInt32();
            model.CreateTime = txtCreateTime.Text.ToTrim().ToDateTime();
            // Only the modify time is refreshed; the creation time is parsed back from the text
            // shown as "yyyy-MM-dd HH:mm:ss".
            model.MidifyTime = DateTime.Now;
            model.IndexCommend = chkIndex.Checked ? 1 : 0;
            model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
            model.AddUser = GetUserName();
            model.ListCommend =  chkList.Checked ? 1 : 0;
            model.DetailsCommend = chkDetails.Checked ? 1 : 0;
            
            PrileTra.BLL.News.Instance.Update(model);

            // CatName is URL-encoded because category names can contain non-ASCII characters or
            // spaces that would otherwise break the query string.
            Response.Redirect(string.Format("NewsList.aspx?id={0}&name={1}",CatId,System.Web.HttpUtility.UrlEncode( CatName)));
        }

        protected void lbLoad_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebinds the related-news list on request, since Page_Load binds it only on the first
        /// load.
        /// </summary>
        protected void btnLoadNews_Click(object sender, EventArgs e)
        {
            bindNews();
        }
    }
}
