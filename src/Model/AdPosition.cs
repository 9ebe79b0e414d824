/*
 * One AdPosition row; with no ShowOrder property, base lists sort by Id descending.
 */
namespace PrileTra.Model
{
    /// <summary>
    /// 广告位
    /// </summary>
    public class AdPosition
    {
        public int Id { get; set; }
        public string AdPostionName { get; set; }
        public string Remark { get; set; }
    }
}
