/*
 * One CasePictrue row; its ShowOrder property makes base lists sort by ShowOrder, then Id
 * descending.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 案例图片
    /// </summary>
    public class CasePictrue
    {
        public int Id { get; set; }
        public string Tilte { get; set; }
        public string Src { get; set; }
        public DateTime CreateTime { get; set; }
        public string AddUser { get; set; }
        public int CatId { get; set; }
        public int ShowOrder { get; set; }
    }
}
