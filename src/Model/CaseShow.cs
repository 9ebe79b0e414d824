/*
 * One case row; CatId groups cases for the per-category list and the next and previous lookups,
 * and ShowOrder sets list order.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 案例
    /// </summary>
    public class CaseShow
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Content { get; set; }
        public string Src { get; set; }
        public string Description { get; set; }
        public string KeyWords { get; set; }
        public int ShowOrder { get; set; }
        public int CatId { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifyUser { get; set; }
    }
}
