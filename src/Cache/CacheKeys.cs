/*
 * Caches whole table lists in HttpRuntime.Cache under fixed keys, loading them from the database
 * on a miss.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace PrileTra.Cache
{
    /// <summary>
    /// 缓存键
    /// </summary>
    public static class CacheKeys
    {
        public static readonly Dictionary<string, string> Keys = new Dictionary<string, string>
        {
            { "Category", "Category" },
            { "FriendLinks", "FriendLinks" },
            { "FocusAd", "FocusAd" }
        };

        /// <summary>
        /// 从 HttpRuntime.Cache 读取，没有时用 load 加载并缓存
        /// </summary>
        internal static List<T> Get<T>(string name, Func<List<T>> load)
        {
            // A name missing from Keys throws KeyNotFoundException.
            string key = Keys[name];
            List<T> list = HttpRuntime.Cache[key] as List<T>;
            if (list == null)
            {
                list = load();
                // No expiry is set, so the list stays until it is removed or evicted; the same
                // list object is shared by all requests, so callers must not change it.
                HttpRuntime.Cache.Insert(key, list);
            }
            return list;
        }
    }
}
