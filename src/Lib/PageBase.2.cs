using System;
using PrileTra.Cache;
using PrileTra.BLL;


namespace PrileTra.Web.Lib
{
    public abstract class PageBase : System.Web.UI.Page
    {
         protected override void OnLoad(EventArgs e)
        {
            CheckPower();
            base.OnLoad(e);
        }

        protected void CheckPower()
        {
            try
            {
                if (Session["AdminUser"] == null)
                {
                    Response.Redirect("/webadmin/login.aspx");
                }
                else
                {
                    //通过反射获得当前调用对象权限model（care event）
                    PrileTra.Model.PowerInfo pInfo = PowerGroup.Instance.GetPowerInfo(GetUserName());
                    object model = this.GetType().GetMethod("get_Power").Invoke(this, null);
                    string ss = Request.CurrentExecutionFilePath;

                    this.GetType().GetMethod("set_Power").Invoke(this, new object[] { pInfo });

                }
            }
            catch (Exception)
            {
                Response.Redirect("login.aspx");
                return;
            }
        }

        protected string GetUserName()
        {
            return Session["AdminUser"].ToString();
        }
    }
}
