/*
 * One power group row, read straight from the database by the power group cache.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 权限组
    /// </summary>
    public class PowerGroup
    {
        public int Id { get; set; }
        public string PowerName { get; set; }
        public string Remark { get; set; }
        public DateTime CreateDate { get; set; }
    }
}
