/*
 * Admin list of managers, paged through AspNetPager, with row commands to delete a manager or
 * reset a password. GetPowerName turns a group id into its name from the PowerGroup cache for
 * display.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

using PrileTra.Web.Lib;

using Utils.Extention;

namespace PrileTra.Web.WebAdmin.Manager
{
    public partial class ManagerList : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                BindList();
            }
        }

        /// <summary>
        /// 取得用户组
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public string GetPowerName(int GroupId)
        {
            return PrileTra.Cache.PowerGroup.Instance.GetPowerName(GroupId);
        }

        #region 绑定数据

        public void BindList()
        {
            string strWhere = "";
            int totalCount;
            // The empty filter lists all managers; the pager's size and index select the page, and
            // the returned total sets RecordCount.
            gvData.DataSource = BLL.Manager.Instance.GetList( strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out totalCount);
            gvData.DataBind();

            this.aspNetPager.RecordCount = totalCount;
        }
        #endregion

        protected void aspNetPager_PageChanged(object sender, EventArgs e)
        {
            BindList();
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvData_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            // Lowercased before matching, so command names are case-insensitive; unknown commands
            // just rebind.
            string commondname = e.CommandName.ToLower();
            int id = e.CommandArgument.ToInt32();
            switch (commondname)
            {
                case "del":
                    //执行代码
                    BLL.Manager.Instance.Delete(id);
                    break;
                    //重置密码
                case "resetpwd":
                    Model.Manager model = BLL.Manager.Instance.GetModel(id);
                    // The hashed value is stored. Because PageBase compares the cookie's password
                    // with the stored one, a session whose cookie still holds the old value no
                    // longer matches and is redirected to login.
                    model.PassWord = "888888".MD5Encrypt();
                    BLL.Manager.Instance.Update(model);
                    "密码已被重置为：888888 ".Alert();
                    break;
                default:
                    break;
            }

            BindList();
        }
    }
}
