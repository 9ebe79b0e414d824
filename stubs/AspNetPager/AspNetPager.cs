// Stand-in for the AspNetPager control (Wuqi.Webdiyer.AspNetPager), which no package registry serves.
// It keeps the members the pages call: PageSize, CurrentPageIndex, RecordCount and PageChanged.
using System;
using System.Web.UI;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : Control, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 1 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int RecordCount
        {
            get { return ViewState["RecordCount"] == null ? 0 : (int)ViewState["RecordCount"]; }
            set { ViewState["RecordCount"] = value; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            if (PageChanged != null)
            {
                PageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This Render writes only the record count and numbered links; the real AspNetPager can
        /// also render first, previous, next and last buttons and custom styling.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            int pageCount = Math.Max(1, (RecordCount + PageSize - 1) / PageSize);
            writer.Write("<div class=\"pager\">共" + RecordCount + "条 ");
            for (int i = 1; i <= pageCount; i++)
            {
                if (i == CurrentPageIndex)
                {
                    writer.Write("<span>" + i + "</span> ");
                }
                else
                {
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
                }
            }
            writer.Write("</div>");
        }
    }
}
