/*
 * Lenient conversions from any object.
 */
namespace Utils.Extention
{
    /// <summary>
    /// 对象扩展方法
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// 转为去掉首尾空格的字符串，null 返回空字符串
        /// </summary>
        public static string ToTrim(this object obj)
        {
            return obj == null ? "" : obj.ToString().Trim();
        }

        /// <summary>
        /// 转为整数，不能转换时返回 0
        /// </summary>
        public static int ToInt32(this object obj)
        {
            int result;
            // TryParse leaves 0 on failure: " 42 " gives 42, while "4.5", null or an out-of-range
            // number give 0.
            int.TryParse(obj.ToTrim(), out result);
            return result;
        }
    }
}
