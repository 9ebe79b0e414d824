/*
 * Admin page for one category's case pictures and its category page text, with the category id and
 * name read from the query string on every request. A DataList shows 15 pictures from the first
 * page. Its modify command copies a picture into an inline editor row, which the add button also
 * opens empty, and OK then adds or updates depending on whether the id box is empty. A separate
 * save button writes the FCKeditor content as the category's CategoryPage record, adding the
 * record when none exists yet.
 */
using System;
using System.Web.UI.WebControls;

using PrileTra.Model;
using PrileTra.BLL;

using PrileTra.Web.Lib;

using Utils.Extention;

namespace PrileTra.Web.WebAdmin.CasePictrue
{
    public partial class CasePictrueList : PageBase
    {

        protected string CatName;

        protected int CatId;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request, postbacks included, because BindList and the save handlers
            // all filter or stamp records with CatId.
            CatId = Request.QueryString["id"].ToInt32();
            CatName = Request.QueryString["name"].ToTrim();
            if (!this.IsPostBack)
            {
                BindList();

                // GetId looks up the CategoryPage row for this category; a value above 0 means one
                // exists, and its content is loaded into the editor.
                int pageId = BLL.CategoryPage.Instance.GetId(CatId);

                if (pageId > 0)
                {
                    Model.CategoryPage model = BLL.CategoryPage.Instance.GetModel(pageId);
                    if (model != null)
                    {
                        this.FCKContent.Value = model.Content;
                    }
                }
            }
        }

        /// <summary>
        /// 绑定列表
        /// </summary>
        public void BindList()
        {
            //得到查询条件
            string strWhere = " and catid=" + CatId;
           
            int totalCount;
            // Requests page 1 with a page size of 15.
            dlList.DataSource = BLL.CasePictrue.Instance.GetList(strWhere, 15, 1, out totalCount);
            dlList.DataBind();
        }

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        /// <summary>
        /// 新增或修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnOk_Click(object sender, EventArgs e)
        {
            if (txtTilte.Text.ToTrim().IsNullOrEmpty())
            {
                "案例标题不能为空！".Alert();
                return;
            }

            if (txtSrc.Text.ToTrim().IsNullOrEmpty())
            {
                "案例图片不能为空！".Alert();
                return;
            }

            // ShowOrder must be numeric before it is converted with ToInt32 below.
            if (!txtShowOrder.Text.ToTrim().IsNumeric())
            {
                "显示顺序格式不正确！".Alert();
                return;
            }

            Model.CasePictrue model = new Model.CasePictrue();

            // An empty id box, as left by btnAdd or the first load, means a new record; a filled
            // box came from the modify command.
            if (txtId.Text.IsNullOrEmpty())
            {

                model.Tilte = txtTilte.Text.ToTrim();
                model.Src = txtSrc.Text.ToTrim();
                // New records are stamped with the current time and the logged-in user.
                model.CreateTime = DateTime.Now;
                model.AddUser = this.GetUserName();
                model.CatId = CatId;
                model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
                BLL.CasePictrue.Instance.Add(model);
            }
            else
            {


                model.Id = txtId.Text.ToTrim().ToInt32();

                model.Tilte = txtTilte.Text.ToTrim();
                model.Src = txtSrc.Text.ToTrim();
                // On update, the original creation time and author are read back from the boxes
                // the modify command filled, so they survive the edit.
                model.CreateTime = txtCreateTime.Text.ToTrim().ToDateTime();
                model.AddUser = txtAddUser.Text.ToTrim();
                model.CatId = CatId;
                model.ShowOrder = txtShowOrder.Text.ToTrim().ToInt32();
                BLL.CasePictrue.Instance.Update(model);
            }

            // Hides the editor row after saving and rebinds so the list shows the change.
            this.trAddContent.Visible = false;

            BindList();

        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Clearing txtId is what makes the next OK click add instead of update.
            this.txtId.Text = "";
            this.txtTilte.Text = "";
            this.txtSrc.Text = "";
            this.txtCreateTime.Text = "";
            this.txtAddUser.Text = "";
            this.txtCatId.Text = "";
            this.txtShowOrder.Text = "";

            this.trAddContent.Visible = true;
        }


        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUp_Click(object sender, EventArgs e)
        {

            string picPath = Upload.getPicPath(File_Upload, ConfigSingleton.Instance.UploadFileRoot);//取得文件名字 路径
            if (picPath != "")
            {
                // Only fills the picture box; nothing is stored until OK is clicked.
                txtSrc.Text = picPath;

               "上传成功！".Alert();
            }
        }

        /// <summary>
        /// 关于ItemCommand的定义
        /// </summary>
        /// <returns></returns>
        protected void dlList_ItemCommand(object source, DataListCommandEventArgs e)
        {

            string commondname = e.CommandName.ToLower();
            int id = e.CommandArgument.ToInt32();
            switch (commondname)
            {
                case "del":
                    //执行代码
                    BLL.CasePictrue.Instance.Delete(id);
                    break;
                case "modify":
                    //执行代码
                    this.trAddContent.Visible = true;
                    
                    // A missing record leaves the editor row visible with whatever the boxes
                    // already held.
                    Model.CasePictrue model = BLL.CasePictrue.Instance.GetModel(id);
                    if (model != null)
                    {

                        this.txtId.Text = model.Id.ToTrim();
                        this.txtTilte.Text = model.Tilte;
                        this.txtSrc.Text = model.Src;
                        // Formatted to the second; btnOk converts this text back into CreateTime
                        // on update.
                        this.txtCreateTime.Text = model.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        this.txtAddUser.Text = model.AddUser;
                        this.txtCatId.Text = model.CatId.ToTrim();
                        this.txtShowOrder.Text = model.ShowOrder.ToTrim();
                    }
                    
                    break;
               
                default:
                    break;
            }

            BindList();
        }

        /// <summary>
        /// 保存分类页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Id is set to pageId whether or not a row exists; when GetId returns 0 or less, Add
            // is called instead of Update.
            int pageId = BLL.CategoryPage.Instance.GetId(CatId);

            Model.CategoryPage pageModel = new Model.CategoryPage();
            pageModel.Id = pageId;
            pageModel.Content = FCKContent.Value;

            pageModel.ModifyUser = this.GetUserName();
            pageModel.ModifyTime = DateTime.Now;
            pageModel.CatId = CatId;

            if (pageId > 0)
            {
                BLL.CategoryPage.Instance.Update(pageModel);
            }
            else
            {
                BLL.CategoryPage.Instance.Add(pageModel);
            }
            "保存成功！".Alert();
        }
    }
}
