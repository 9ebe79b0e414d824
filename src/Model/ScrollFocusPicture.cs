/*
 * One focus picture; CatId selects the category that shows it, and SFLink, SFSrc and SFName become
 * the link, image source and alt text.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 焦点图片
    /// </summary>
    public class ScrollFocusPicture
    {
        public int Id { get; set; }
        public int CatId { get; set; }
        public string SFName { get; set; }
        public string SFLink { get; set; }
        public string SFSrc { get; set; }
        public DateTime ModifyTime { get; set; }
        public string AddUser { get; set; }
        public int ShowOrder { get; set; }
    }
}
