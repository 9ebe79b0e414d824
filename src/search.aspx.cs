/*
 * Site search over news for a term taken from the s query value. When s is non-empty, the first
 * request builds a filter that matches the term anywhere in Title, KeyWords or Description using
 * SQL charindex. It loads one page of ten results and writes pager links that carry the encoded
 * term. The page number comes from the page query value and defaults to 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Utils.Common;
using PrileTra.Model;
using PrileTra.BLL;
using Utils.Extention;

namespace PrileTra.Web
{
    public class search : System.Web.UI.Page
    {
        protected string s;
        protected int recordCount;
        protected PrileTra.Web.UserControls.Top Top1;
        protected Repeater rptList;
        protected HtmlGenericControl divPager;
        protected PrileTra.Web.UserControls.Right Right1;
        protected PrileTra.Web.UserControls.Footer Footer1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // A blank or missing s skips everything, leaving the list unbound and recordCount at
            // 0.
            if (!Request.QueryString["s"].ToTrim().IsNullOrEmpty())
            {
                s = Request.QueryString["s"].ToTrim();
                if (!IsPostBack)
                {
                    Top1.BgImage = "/images/banner_list.jpg";
                    Top1.CatId = 0;
                    int pagesize = 10;
                    int pageindex = 1;
                    // With no page value, pageindex stays 1.
                    if (!Request.QueryString["page"].ToTrim().IsNullOrEmpty())
                    {
                        pageindex = Request.QueryString["page"].ToInt32();
                    }
                    // Single quotes are doubled so the term stays inside the quoted SQL text. For
                    // example, O'Neil becomes O''Neil.
                    string keyword = s.Replace("'", "''");
                    // A charindex result above 0 means the term occurs somewhere in that column.
                    // The three columns are joined with or.
                    rptList.DataSource = PrileTra.BLL.News.Instance.GetList(string.Format(" and (charindex('{0}',Title) >0 or charindex('{0}',KeyWords) >0 or charindex('{0}',Description) >0) ", keyword), pagesize, pageindex, out recordCount);
                    rptList.DataBind();
                    // The base URL ends with '&' so another parameter can follow s. Here the raw
                    // term is URL-encoded, not the quote-doubled copy used in SQL.
                    divPager.InnerHtml = Pager.GetPager(recordCount, pagesize, pageindex, string.Format("search.html?s={0}&", HttpUtility.UrlEncode(s)));
                }
            }
        }
    }
}
