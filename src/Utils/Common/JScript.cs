/*
 * Builds an inline script that shows a browser alert.
 */
namespace Utils.Common
{
    /// <summary>
    /// 客户端脚本
    /// </summary>
    public static class JScript
    {
        /// <summary>
        /// 返回弹出提示框的脚本
        /// </summary>
        public static string Alert(string msg)
        {
            // Backslashes are doubled before quotes are escaped, so It's becomes It\'s without the
            // added backslash being doubled.
            return "<script type=\"text/javascript\">alert('" + msg.Replace("\\", "\\\\").Replace("'", "\\'") + "');</script>";
        }
    }
}
