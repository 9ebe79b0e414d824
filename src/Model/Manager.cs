/*
 * One administrator row, found by UserName through BLL.Manager; its CreateDate is stored as text
 * to the second.
 */
using System;

namespace PrileTra.Model
{
    /// <summary>
    /// 管理员
    /// </summary>
    [Serializable]
    public class Manager
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string RealName { get; set; }
        public string Email { get; set; }
        public DateTime CreateDate { get; set; }
        public int GroupId { get; set; }
    }
}
