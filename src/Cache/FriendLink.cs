/*
 * Returns the friend links from the FriendLinks cache entry, loaded in ShowOrder order with Id
 * descending as the tie-breaker.
 */
using System.Collections.Generic;

namespace PrileTra.Cache
{
    /// <summary>
    /// 友情链接缓存
    /// </summary>
    public class FriendLink
    {
        public static readonly FriendLink Instance = new FriendLink();

        public List<Model.FriendLink> GetList()
        {
            return CacheKeys.Get("FriendLinks", BLL.FriendLink.Instance.GetList);
        }
    }
}
