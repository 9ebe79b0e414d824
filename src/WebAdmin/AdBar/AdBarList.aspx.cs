/*
 * Admin list of ad bars. A GridView is fed one page at a time by BLL.AdBar, with an AspNetPager
 * driving the paging and a row command for deletion. Category and ad-position lists are loaded on
 * each request so that GetCateName and GetAdPosiName can turn ids into names.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using PrileTra.Model;
using PrileTra.BLL;
using PrileTra.Cache;

using PrileTra.Web.Lib;

using Utils.Common;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.AdBar
{
    public partial class AdBarList : PageBase
    {


        protected List<Model.Category> CateList;

        protected List<Model.AdPosition> AdList;

        protected void Page_Load(object sender, EventArgs e)
        {

            // Loaded before the IsPostBack test because paging and row commands rebind on
            // postback, and the name lookups read these lists.
            CateList = PrileTra.Cache.Category.Instance.GetList();

            AdList = BLL.AdPosition.Instance.GetList();

            if (!this.IsPostBack)
            {
                BindList();
            }
        }

        /// <summary>
        /// Returns the name of the first category with this id, or "" when none matches; for
        /// example, an id absent from CateList gives "".
        /// </summary>
        protected string GetCateName(int id)
        {
            var query = CateList.Where(p => p.Id == id);
            foreach (var item in query)
            {
                return item.CatName;
            }

            return "";
        }

        protected string GetAdPosiName(int id)
        {
            var query = AdList.Where(p => p.Id == id);
            foreach (var item in query)
            {
                return item.AdPostionName;
            }
            return "";
        }

        #region 绑定数据

        public void BindList()
        {
            string strWhere = "";
            int totalCount;
            // The empty filter selects every ad bar; PageSize and CurrentPageIndex pick the page,
            // and totalCount comes back for the pager.
            gvData.DataSource = BLL.AdBar.Instance.GetList( strWhere, aspNetPager.PageSize, aspNetPager.CurrentPageIndex, out totalCount);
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

            // Lowercased, so "Del" and "del" both delete; any other command only rebinds.
            string commondname = e.CommandName.ToLower();
            int id = e.CommandArgument.ToInt32();
            switch (commondname)
            {
                case "del":
                    //执行代码
                    BLL.AdBar.Instance.Delete(id);
                    break;
                default:
                    break;
            }

            // Rebinding after a delete refreshes both the grid and the pager's record count.
            BindList();
        }
    }
}
