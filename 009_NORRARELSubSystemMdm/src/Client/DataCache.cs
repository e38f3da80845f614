/*
 * Wraps MemoryCache.Default with a list of the keys it has added, so Clear removes only its own
 * entries and leaves other users of the default cache untouched. Entries get an absolute expiry,
 * one day from now by default, and reads return null for a missing, expired or wrongly typed
 * entry.
 */
using System.Collections.Generic;
using System.Runtime.Caching;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 缓存辅助类
    /// </summary>
    public static class DataCache
    {

        /// <summary>
        /// Keys are recorded only when first added, not on update; a key whose entry has expired is
        /// added again on the next SetData, so the list can hold it twice, which Clear tolerates
        /// because removing a missing key does nothing.
        /// </summary>
        private static IList<string> _keys = new List<string>();

        /// <summary>
        /// 新增/修改方式向缓存中添加数据缓存
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SetData(string key, object value)
        {
            ObjectCache cache = MemoryCache.Default;
            // An existing entry is replaced and its expiry reset to a day from now; a new one is
            // added and its key recorded.
            if (cache.Contains(key))
            {
                //有数据默认增加1天过期
                cache.Set(key, value, System.DateTimeOffset.Now.AddDays(1));
            }
            else
            {
                cache.Add(key, value, System.DateTimeOffset.Now.AddDays(1));
                _keys.Add(key);
            }
        }


        /// <summary>
        /// 新增/修改方式向缓存中添加数据缓存
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SetData(string key, object value, System.DateTimeOffset absoluteExpiration)
        {
            ObjectCache cache = MemoryCache.Default;
            if (cache.Contains(key))
            {
                cache.Set(key, value, absoluteExpiration);
            }
            else
            {
                cache.Add(key, value, absoluteExpiration);
                _keys.Add(key);
            }
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key">缓存的key</param>
        /// <returns>指定key的缓存</returns>
        public static T GetData<T>(string key) where T : class
        {
            ObjectCache cache = MemoryCache.Default;
            if (cache.Contains(key))
            {
                // The as cast gives null when the stored value is not a T, so GetData<string> on a
                // key holding a list returns null.
                return cache.Get(key) as T;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 清空所有缓存数据
        /// </summary>
        public static void Clear()
        {
            foreach (var item in _keys)
            {
                MemoryCache.Default.Remove(item);
            }
            _keys = new List<string>();
        }

        /// <summary>
        /// 清除当前缓存数据
        /// </summary>
        /// <param name="key"></param>
        public static void ClearCurrentKey(string key)
        {
            if (_keys.Contains(key))
            {
                MemoryCache.Default.Remove(key);
                _keys.Remove(key);
            }
        }

        public static bool IsExistCurrentKey(string key)
        {
            // This asks the default cache directly, so it also reports keys set outside this
            // class.
            return MemoryCache.Default.Contains(key);
        }
    }
}
