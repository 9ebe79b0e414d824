/*
 * Page content for one category, linked by CatId; lacking ShowOrder, base lists sort it by Id
 * descending.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 类别页面内容
    /// </summary>
    public class CategoryPage
    {
        public int Id { get; set; }
        public int CatId { get; set; }
        public string Content { get; set; }
        public DateTime ModifyTime { get; set; }
        public string ModifyUser { get; set; }
    }
}
