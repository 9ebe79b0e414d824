/*
 * Binds the repeater with up to `size` CaseShow records of category 49, ordered by ShowOrder, on
 * the first request only. The list is cached for one hour under a key that includes the size.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PrileTra.Model;
namespace PrileTra.Web.UserControls
{
    public class Right : System.Web.UI.UserControl
    {
        public HtmlGenericControl divVideoName;
        public HtmlGenericControl divShowMessage;
        protected Repeater rpt;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Putting the size in the key keeps differently sized instances from sharing one
                // list; for example, size 4 gives "RightPic_4".
                string key = string.Format("RightPic_{0}", size);
                List<CaseShow> list = null;
                if (this.Cache[key] == null)
                {
                    list = BLL.CaseShow.Instance.GetList(" and catid=49 ", size, "ShowOrder", 0);
                    // The entry expires one hour after insertion. TimeSpan.Zero means reads do not
                    // extend it.
                    this.Cache.Insert(key, list, null, DateTime.Now.AddHours(1), System.TimeSpan.Zero);
                }
                else
                {
                    list = this.Cache[key] as List<CaseShow>;
                }
                rpt.DataSource = list;
                rpt.DataBind();
            }
 
        }
        private int size = 4;//显示数据条数
        public int Size//设置一个数据条数属性，外部调用指定重载显示数据条数  
        {
            // Write-only. It must be set before Page_Load runs, or the default of 4 is used.
            set { size = value; }
        }
        private int height;
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

    }
}
