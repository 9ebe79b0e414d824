/*
 * One news row; CatId feeds the next and previous lookups, and ShowOrder sets base list order.
 * Related news links live in the separate NewsRelation table rather than here. Its date properties
 * are named CreateTime and MidifyTime.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 新闻
    /// </summary>
    public class News
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string KeyWords { get; set; }
        public string Description { get; set; }
        public int CatId { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime MidifyTime { get; set; }
        public int ShowOrder { get; set; }
        public string AddUser { get; set; }
        public int IndexCommend { get; set; }
        public int ListCommend { get; set; }
        public int DetailsCommend { get; set; }
    }
}
