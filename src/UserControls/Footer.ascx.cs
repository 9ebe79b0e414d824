/*
 * Binds the cached friend links, sorted by ShowOrder ascending, into a repeater on first load, but
 * only while the friend-link block is visible.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Utils.Extention;

namespace PrileTra.Web.UserControls
{
    /// <summary>
    /// 底部控件
    /// </summary>
    public class Footer : System.Web.UI.UserControl
    {
        public HtmlGenericControl divFriendLink;
        protected Repeater rptLinks;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // divFriendLink is public, so a hosting page can hide it during its own Load,
                // which runs first, and skip the query.
                if (divFriendLink.Visible)
                {
                    rptLinks.DataSource = PrileTra.Cache.FriendLink.Instance.GetList().OrderBy(p => p.ShowOrder);
                    rptLinks.DataBind();
                }
            }
        }
    }
}
