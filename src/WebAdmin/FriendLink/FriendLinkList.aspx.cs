/*
 * Admin page that lists friend links in a paged grid and edits them inline. BindList fetches one
 * page using the pager's size and index and passes the total back to the pager. Every change
 * handler rebinds afterwards. Row commands delete a link or load it into the hidden edit row.
 * btnOk_Click validates that row and adds or updates a link, and btnSave_Click writes the order
 * value of every row on the current page. Each write removes the FriendLinks cache entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.BLL;
using PrileTra.Model;
using PrileTra.Cache;
using Utils.Extention;
using PrileTra.Web.Lib;

namespace PrileTra.Web.WebAdmin.FriendLink
{
    public class FriendLinkList : PageBase
    {
        protected HtmlForm form1;
        protected LinkButton btnAdd;
        protected HtmlTableRow trAddContent;
        protected TextBox txtId;
        protected TextBox txtSiteName;
        protected TextBox txtUrl;
        protected TextBox txtCreateTime;
        protected TextBox txtShowOrder;
        protected Button btnOk;
        protected Button btnSave;
        protected GridView gvData;
        protected Wuqi.Webdiyer.AspNetPager aspNetPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Binding only on the first request leaves paging and row commands to rebind
                // themselves.
                BindList();
            }
        }

        /// <summary>
        /// 绑定列表
        /// </summary>
        public void BindList()
        {                    
            // An empty filter selects all links, so only paging limits the rows.
            string wherestr = "";
            int recordCount;
            gvData.DataSource = PrileTra.BLL.FriendLink.Instance.GetList(wherestr, aspNetPager.PageSize,
                aspNetPager.CurrentPageIndex, out recordCount);
            gvData.DataBind();
            // The total is assigned after the fetch so the pager can work out its page count for
            // the bound page.
            aspNetPager.RecordCount = recordCount;
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Command names are lowercased, so "Del" and "del" both match. The argument is read as
            // the link id.
            string cmdName = e.CommandName.ToLower();
            int id = e.CommandArgument.ToInt32();
            switch (cmdName)
            {
                case "del":
                    PrileTra.BLL.FriendLink.Instance.Delete(id);
                    // A delete also removes the cached friend-link list, using the key from
                    // CacheKeys.
                    string key = PrileTra.Cache.CacheKeys.Keys["FriendLinks"];
                    HttpContext.Current.Cache.Remove(key);
                    break;
                case "modify":
                    // The edit row is shown even when no model is found. Its fields then keep
                    // whatever they held before.
                    trAddContent.Visible = true;
                    PrileTra.Model.FriendLink model = PrileTra.BLL.FriendLink.Instance.GetModel(id);
                    if (model != null)
                    {
                        txtId.Text = model.Id.ToTrim();
                        txtSiteName.Text = model.SiteName;
                        txtUrl.Text = model.Url;
                        // Seconds are included so the value can be parsed back by ToDateTime when
                        // the edit is saved.
                        txtCreateTime.Text = model.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        txtShowOrder.Text = model.ShowOrder.ToTrim();
                    }
                    break;
                default:
                    break;
            }
            // Rebinding after every command keeps the grid current; after del, the removed row
            // disappears.
            BindList();
        }
        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtSiteName.Text.ToTrim().IsNullOrEmpty())
            {
                "网站名称不能为空！".Alert();
                return;
            }
            if (txtUrl.Text.ToTrim().IsNullOrEmpty())
            {
                "网站链接不能为空！".Alert();
                return;
            }
            if (!txtShowOrder.Text.ToTrim().IsNumeric())
            {
                "显示顺序格式不正确！".Alert();
                return;
            }
            PrileTra.Model.FriendLink model = new PrileTra.Model.FriendLink();
            // An empty txtId selects Add and anything else selects Update. btnAdd_Click clears
            // txtId, and the modify command fills it with the row's id.
            if (txtId.Text.IsNullOrEmpty())
            {
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.SiteName = txtSiteName.Text.ToTrim();
                model.Url = txtUrl.Text.ToTrim();
                model.CreateTime = DateTime.Now;
                model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
                PrileTra.BLL.FriendLink.Instance.Add(model);
            }
            else
            {
                model.Id = txtId.Text.ToTrim().ToInt32();
                model.SiteName = txtSiteName.Text.ToTrim();
                model.Url = txtUrl.Text.ToTrim();
                // An edit keeps the creation time shown in the form.
                model.CreateTime = txtCreateTime.Text.ToTrim().ToDateTime();
                model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
                PrileTra.BLL.FriendLink.Instance.Update(model);
            }
            //清除友情连接缓存
            string key = PrileTra.Cache.CacheKeys.Keys["FriendLinks"];
            HttpContext.Current.Cache.Remove(key);

            // The edit row is hidden and the grid rebound so it shows the saved values.
            trAddContent.Visible = false;
            BindList();
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Clearing txtId makes the next btnOk_Click take the add path.
            txtId.Text = "";
            txtSiteName.Text = "";
            txtUrl.Text = "";
            txtCreateTime.Text = "";
            txtShowOrder.Text = "";
            trAddContent.Visible = true;
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only rows on the current grid page are saved. The first cell must hold the id, and
            // each row must contain a TextBox named txtOrder.
            int rowCount = gvData.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                int id = gvData.Rows[i].Cells[0].Text.ToInt32();
                int showOrder = (gvData.Rows[i].FindControl("txtOrder") as TextBox).Text.ToInt32();
                PrileTra.BLL.FriendLink.Instance.Update(id, showOrder);
            }
            // The cache is removed once, after all the per-row updates.
            string key = PrileTra.Cache.CacheKeys.Keys["FriendLinks"];
            HttpContext.Current.Cache.Remove(key);
            BindList();
        }
    }
}
