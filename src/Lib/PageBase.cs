/*
 * Makes each derived admin page check the login on Load. Unless the "Login" cookie deserializes to
 * a Manager whose user name, password and group all match the stored record, the request is
 * redirected to the login page. Cookie, IsAdmin and GetUserName deserialize the cookie again on
 * each access.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Utils.Common;
using PrileTra.Model;
namespace PrileTra.Web.Lib
{
    /// <summary>
    ///页面继承基类 
    /// </summary>
    public class PageBase : System.Web.UI.Page
    {

        public PageBase()
        {
            // Registered in the constructor so every derived page runs the check without calling
            // it itself.
            this.Load += new EventHandler(init);
        }


        protected void init(object sender, EventArgs e)
        {
            //判断是否登陆：Cookie 中的用户名、密码和权限组须与库中的管理员相符
            Manager model = Request.Cookies["Login"] == null || Request.Cookies["Login"].Value == "" ? null : BLL.Manager.Instance.GetModel(Cookie.UserName ?? "");
            // Both password and group must match the stored record, so changing either in the
            // database invalidates an existing cookie.
            if (model == null || model.PassWord != Cookie.PassWord || model.GroupId != Cookie.GroupId)
            {
                // Redirect(url) ends the response, so nothing after this call runs for the
                // request.
                Response.Redirect(LoginUrl);
            }
        }

        protected void LoginOut()
        {
            HttpCookie cookie = Request.Cookies["Login"];
            // Sending the cookie back with a past expiry date makes the browser drop it.
            cookie.Expires = DateTime.Now.AddDays(-1);
            Response.Cookies.Add(cookie);
            Response.Redirect(LoginUrl);
        }
        /// <summary>
        /// 登陆地址
        /// </summary>
        static readonly string LoginUrl = "/WebAdmin/Login.aspx";
     
        protected Manager Cookie
        {
            get
            { 
                // Assumes the cookie exists, because init has already redirected away when it is
                // missing or empty.
                string cookieVal = Request.Cookies["Login"].Value;
                Manager cookie = new Manager();
                cookie = SerializeHelpercs.Deserialize<Manager>(cookie, cookieVal);
                return cookie;
            }
        }

        /// <summary>
        /// 是否是超级管理员
        /// </summary>
        /// <returns>是返回true 不是返回 false</returns>
        protected bool IsAdmin()
        {
            // Group 1 counts as super administrator, and every other group id returns false.
            if (Cookie.GroupId == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取登录用户名
        /// </summary>
        /// <returns></returns>
        protected string GetUserName()
        {
            return this.Cookie.UserName;
        }
    }
}
