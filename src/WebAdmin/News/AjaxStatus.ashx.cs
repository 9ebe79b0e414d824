/*
 * Flips one recommendation flag of a news item for an Ajax call. The type 1, 2 or 3 picks
 * IndexCommend, ListCommend or DetailsCommend, the record is saved, and "1" is written as plain
 * text; without an id the body stays empty.
 */
using System.Web;
using System.Web.SessionState;
using PrileTra.Model;
using Utils.Extention;

namespace PrileTra.Web.WebAdmin.News
{
    /// <summary>
    ///AjaxStatus 的摘要说明
    /// </summary>
    public class AjaxStatus : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            if (!context.Request.QueryString["id"].ToTrim().IsNullOrEmpty())
            {
                int id = context.Request.QueryString["id"].ToInt32();
                int type = context.Request.QueryString["type"].ToInt32();

                var model = BLL.News.Instance.GetModel(id);

                switch (type)
                {
                    // 0 becomes 1 and any other value becomes 0; an unknown type changes no flag,
                    // yet the record is still saved and "1" returned.
                    case 1: model.IndexCommend = model.IndexCommend == 0 ? 1 : 0; break;
                    case 2: model.ListCommend = model.ListCommend == 0 ? 1 : 0; break;
                    case 3: model.DetailsCommend = model.DetailsCommend == 0 ? 1 : 0; break;
                }

                BLL.News.Instance.Update(model);

                

                context.Response.Write("1");
            }


        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }

}
