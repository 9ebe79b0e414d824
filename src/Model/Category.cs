/*
 * One category row; ParentId is -1 for first-level categories, and Title, KeyWords, Description
 * and BgImage are returned together by the category cache's GetModel.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 类别
    /// </summary>
    public class Category
    {
        public int Id { get; set; }
        public string CatName { get; set; }
        public int ParentId { get; set; }
        public string Links { get; set; }
        public int ShowOrder { get; set; }
        public DateTime CreateTime { get; set; }
        public int PageType { get; set; }
        public string BgImage { get; set; }
        public string Title { get; set; }
        public string KeyWords { get; set; }
        public string Description { get; set; }
    }
}
