/*
 * One friend link row, cached as a whole list and sorted by ShowOrder, then Id descending.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 友情链接
    /// </summary>
    public class FriendLink
    {
        public int Id { get; set; }
        public string SiteName { get; set; }
        public string Url { get; set; }
        public DateTime CreateTime { get; set; }
        public int ShowOrder { get; set; }
    }
}
