/*
 * A text and value pair used for drop-down list options.
 */
namespace Utils.Common
{
    /// <summary>
    /// 下拉选项
    /// </summary>
    public class OptionItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
