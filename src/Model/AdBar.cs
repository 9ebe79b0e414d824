/*
 * One AdBar row; Insert and Update write every property except Id, so each must be a column of the
 * AdBar table.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 广告条
    /// </summary>
    public class AdBar
    {
        public int Id { get; set; }
        public int AdPosId { get; set; }
        public int CatId { get; set; }
        public string AdBarName { get; set; }
        public string AdBarLink { get; set; }
        public string AdBarSrc { get; set; }
        public string AddUser { get; set; }
        public DateTime ModifyTime { get; set; }
    }
}
