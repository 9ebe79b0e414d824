/*
 * Builds the HTML for one category's focus pictures from the cached FocusAd list, which holds all
 * pictures.
 */
using System.Linq;
using System.Text;
using System.Web;

namespace PrileTra.Cache
{
    /// <summary>
    /// 焦点图片缓存
    /// </summary>
    public class ScrollFocusPicture
    {
        public static readonly ScrollFocusPicture Instance = new ScrollFocusPicture();

        /// <summary>
        /// 某类别的焦点图片（链接和图片），按显示顺序
        /// </summary>
        public string GetList(int catid)
        {
            StringBuilder sb = new StringBuilder();
            // Filtering in memory keeps the cached "ShowOrder, Id desc" order; a category with no
            // pictures gives an empty string.
            foreach (Model.ScrollFocusPicture model in CacheKeys.Get("FocusAd", BLL.ScrollFocusPicture.Instance.GetList).Where(p => p.CatId == catid))
            {
                // Each value is attribute-encoded, so quotes in links or names cannot break out of
                // the attribute.
                sb.AppendFormat("<a href=\"{0}\" target=\"_blank\"><img src=\"{1}\" alt=\"{2}\" /></a>",
                    HttpUtility.HtmlAttributeEncode(model.SFLink), HttpUtility.HtmlAttributeEncode(model.SFSrc), HttpUtility.HtmlAttributeEncode(model.SFName));
            }
            return sb.ToString();
        }
    }
}
