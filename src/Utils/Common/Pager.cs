/*
 * Builds plain HTML paging links for front-end lists.
 */
using System;
using System.Text;

namespace Utils.Common
{
    /// <summary>
    /// 前台分页
    /// </summary>
    public static class Pager
    {
        /// <summary>
        /// 生成分页链接，url 后接 "page=N"
        /// </summary>
        public static string GetPager(int recordCount, int pageSize, int pageIndex, string url)
        {
            // Ceiling division with at least one page: 25 records at 10 per page gives 3 pages,
            // and 0 records gives 1.
            int pageCount = Math.Max(1, (recordCount + pageSize - 1) / pageSize);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<span>共{0}条 第{1}/{2}页</span> ", recordCount, pageIndex, pageCount);
            // url must already end with ? or &, since page=N is appended directly.
            sb.Append(pageIndex > 1 ? string.Format("<a href=\"{0}page={1}\">上一页</a> ", url, pageIndex - 1) : "<span>上一页</span> ");
            for (int i = 1; i <= pageCount; i++)
            {
                // Every page number is listed, with the current one shown as plain text.
                sb.Append(i == pageIndex ? string.Format("<span>{0}</span> ", i) : string.Format("<a href=\"{0}page={1}\">{1}</a> ", url, i));
            }
            sb.Append(pageIndex < pageCount ? string.Format("<a href=\"{0}page={1}\">下一页</a>", url, pageIndex + 1) : "<span>下一页</span>");
            return sb.ToString();
        }
    }
}
