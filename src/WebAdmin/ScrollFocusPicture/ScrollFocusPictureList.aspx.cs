/*
 * Admin page for the scrolling focus pictures of the category given by the id query parameter.
 * BindList loads one page of pictures and binds that same list to both the grid and the rptPic
 * preview repeater. A hidden row, trAddContent, serves as the add and edit form. btnAdd clears and
 * shows it, the modify command fills it, and btnOk saves an insert or an update depending on
 * whether txtId is empty. Each handler that writes to the database also removes the cache entry
 * stored under CacheKeys.Keys["FocusAd"].
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
using Utils.Extention;
using PrileTra.BLL;
using PrileTra.Web.Lib;
using PrileTra.Cache;

namespace PrileTra.Web.WebAdmin.ScrollFocusPicture
{
    public class ScrollFocusPictureList : PageBase
    {
        protected string CatName;
        protected int CatId;
        protected HtmlForm form1;
        protected LinkButton btnAdd;
        protected Repeater rptPic;
        protected HtmlTableRow trAddContent;
        protected TextBox txtId;
        protected TextBox txtCatId;
        protected TextBox txtSFName;
        protected TextBox txtSFLink;
        protected TextBox txtSFSrc;
        protected HtmlInputFile File_Upload;
        protected Button btnUp;
        protected TextBox txtModifyTime;
        protected TextBox txtAddUser;
        protected TextBox txtShowOrder;
        protected Button btnOk;
        protected Button btnOrder;
        protected GridView gvData;
        protected AspNetPager aspNetPager;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request because btnOk_Click uses CatId for both insert and update.
            CatId = Utils.Extention.ObjectExtension.ToInt32(Request.QueryString["id"]);
            CatName = Utils.Extention.ObjectExtension.ToTrim(Request.QueryString["name"]);

            if (!IsPostBack)
            {
                BindList();
            }
        }
        public void BindList()
        {
            // Unlike the news lists, the category is the only filter.
            string strWhere = " and catid=" + CatId;
            int iCount;
            List<Model.ScrollFocusPicture> list = PrileTra.BLL.ScrollFocusPicture.Instance.GetList(strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out iCount);
            this.gvData.DataSource = list;
            this.gvData.DataBind();
            this.aspNetPager.RecordCount = iCount;

            // The preview repeater shows only the current grid page, not every picture in the
            // category.
            this.rptPic.DataSource = list;
            this.rptPic.DataBind();

        }

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }
        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string Command = e.CommandName.ToLower();
            int ID = ObjectExtension.ToInt32(e.CommandArgument);
            Model.ScrollFocusPicture model;
            switch (Command)
            {
                case "del":
                    {
                        PrileTra.BLL.ScrollFocusPicture.Instance.Delete(ID);
                        // Deletes first and evicts second, so the cache entry is gone only after
                        // the row is gone.
                        string key = CacheKeys.Keys["FocusAd"];
                        System.Web.HttpContext.Current.Cache.Remove(key);
                        break;
                    }
                case "modify":
                    {
                        // The edit row is shown even when GetModel returns null; then the form
                        // keeps the values it already held, including any earlier txtId.
                        this.trAddContent.Visible = true;
                        model = PrileTra.BLL.ScrollFocusPicture.Instance.GetModel(ID);
                        if (model != null)
                        {
                            this.txtId.Text = ObjectExtension.ToTrim(model.Id);
                            this.txtCatId.Text = ObjectExtension.ToTrim(model.CatId);
                            this.txtSFName.Text = model.SFName;
                            this.txtSFLink.Text = model.SFLink;
                            this.txtSFSrc.Text = model.SFSrc;
                            // Shows the time with seconds; btnOk_Click never reads this box back
                            // and stamps DateTime.Now instead.
                            this.txtModifyTime.Text = model.ModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                            this.txtAddUser.Text = model.AddUser;
                            this.txtShowOrder.Text = ObjectExtension.ToTrim(model.ShowOrder);
                        }
                        break;
                    }
                default:
                    break;
            }
            // Rebinds after every command, unknown ones included, so the grid and preview match
            // the table.
            BindList();
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Checks the name, link, image path and numeric ShowOrder in that order. The first
            // failure shows an alert, saves nothing and leaves the edit row as it is.
            if (StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(this.txtSFName.Text)))
            {
                StringExtention.Alert("焦点名称不能为空！");
            }
            else if (StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(this.txtSFLink.Text)))
            {
                StringExtention.Alert("焦点链接不能为空！");
            }
            else if (StringExtention.IsNullOrEmpty(ObjectExtension.ToTrim(this.txtSFSrc.Text)))
            {
                StringExtention.Alert("焦点图片不能为空！");
            }
            else if (!StringExtention.IsNumeric(ObjectExtension.ToTrim(this.txtShowOrder.Text)))
            {
                StringExtention.Alert("显示顺序格式不正确！");
            }
            else
            {
                Model.ScrollFocusPicture model = new PrileTra.Model.ScrollFocusPicture();
                // An empty txtId means a new picture; btnAdd clears the box and the modify command
                // fills it, so it decides insert versus update.
                if (StringExtention.IsNullOrEmpty(this.txtId.Text))
                {
                    model.CatId = CatId;
                    model.SFName = ObjectExtension.ToTrim(this.txtSFName.Text);
                    model.SFLink = ObjectExtension.ToTrim(this.txtSFLink.Text);
                    model.SFSrc = ObjectExtension.ToTrim(this.txtSFSrc.Text);
                    model.ModifyTime = DateTime.Now;
                    model.AddUser = GetUserName();
                    model.ShowOrder = ObjectExtension.ToInt32(ObjectExtension.ToTrim(this.txtShowOrder.Text));
                    PrileTra.BLL.ScrollFocusPicture.Instance.Add(model);
                }
                else
                {
                    model.Id = ObjectExtension.ToInt32(ObjectExtension.ToTrim(this.txtId.Text));
                    // CatId comes from the query string, not from txtCatId, so an update writes
                    // the page's current category; AddUser is also overwritten with the current
                    // user.
                    model.CatId = CatId;
                    model.SFName = ObjectExtension.ToTrim(this.txtSFName.Text);
                    model.SFLink = ObjectExtension.ToTrim(this.txtSFLink.Text);
                    model.SFSrc = ObjectExtension.ToTrim(this.txtSFSrc.Text);
                    model.ModifyTime = DateTime.Now;
                    model.AddUser = GetUserName();
                    model.ShowOrder = ObjectExtension.ToInt32(ObjectExtension.ToTrim(this.txtShowOrder.Text));
                    PrileTra.BLL.ScrollFocusPicture.Instance.Update(model);
                }

                string key = CacheKeys.Keys["FocusAd"];
                System.Web.HttpContext.Current.Cache.Remove(key);
                // Hides the form only after a successful save, then rebinds so the new or changed
                // row appears.
                this.trAddContent.Visible = false;
                BindList();
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Clearing txtId is what makes the next btnOk_Click insert a new picture rather than
            // update the last edited one.
            this.txtId.Text = "";
            this.txtCatId.Text = "";
            this.txtSFName.Text = "";
            this.txtSFLink.Text = "";
            this.txtSFSrc.Text = "";
            this.txtModifyTime.Text = "";
            this.txtAddUser.Text = "";
            this.txtShowOrder.Text = "";
            this.trAddContent.Visible = true;
        }
        protected void btnOrder_Click(object sender, EventArgs e)
        {
            int iCount = this.gvData.Rows.Count;
            for (int i = 0; i < iCount; i++)
            {
                // Reads the id from the first cell and the order from the row's txtOrder box, only
                // for rows on the current page.
                int id = ObjectExtension.ToInt32(this.gvData.Rows[i].Cells[0].Text);
                int order = ObjectExtension.ToInt32((this.gvData.Rows[i].FindControl("txtOrder") as TextBox).Text);
                PrileTra.BLL.ScrollFocusPicture.Instance.Update(id, order);
            }
            string key = CacheKeys.Keys["FocusAd"];
            System.Web.HttpContext.Current.Cache.Remove(key);
            BindList();
        }
        protected void btnUp_Click(object sender, EventArgs e)
        {
            // getPicPath gets the file input and the configured upload root. Only a non-empty
            // result is copied into the image path box and confirmed with an alert, and btnOk must
            // still be pressed to save it.
            string picPath = PrileTra.Web.Lib.Upload.getPicPath(this.File_Upload, ConfigSingleton.Instance.UploadFileRoot);
            if (picPath != "")
            {
                this.txtSFSrc.Text = picPath;
                StringExtention.Alert("上传成功！");
            }
        }
    }
}
