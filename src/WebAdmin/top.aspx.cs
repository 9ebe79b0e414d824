/*
 * Admin header page: each load stores the logged-in name from PageBase.GetUserName in adminuser
 * for the markup, and the quit image button calls PageBase.LoginOut.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PrileTra.Web.Lib;

namespace PrileTra.Web.WebAdmin
{
    public partial class Top :PageBase
    {
        protected string adminuser;
        protected void Page_Load(object sender, EventArgs e)
        {
            adminuser = GetUserName();
        }

        protected void btnQuit_Click(object sender, ImageClickEventArgs e)
        {
            LoginOut();
        }
    }
}
