/*
 * A dictionary guarded by a ReaderWriterLockSlim that builds missing values on demand: Get(key,
 * func) looks up under a shared read lock and takes the exclusive write lock only to create and
 * store a value, while Del and Clear always take the write lock. Count and the parameterless Get
 * read the inner dictionary without taking the lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace NORRAREL.SubSystem.Common
{
    public class Dict<TKey, TValue>
    {
        private ReaderWriterLockSlim LOCK;
        private Dictionary<TKey, TValue> DICT;

        public Dict()
        {
            LOCK = new ReaderWriterLockSlim();
            DICT = new Dictionary<TKey, TValue>();
        }

        public Dict(int capacity)
        {
            LOCK = new ReaderWriterLockSlim();
            DICT = new Dictionary<TKey, TValue>(capacity);
        }

        public Dict(IEqualityComparer<TKey> comparer)
        {
            LOCK = new ReaderWriterLockSlim();
            DICT = new Dictionary<TKey, TValue>(comparer);
        }

        public Dict(int capacity, IEqualityComparer<TKey> comparer)
        {
            LOCK = new ReaderWriterLockSlim();
            DICT = new Dictionary<TKey, TValue>(capacity, comparer);
        }

        public int Count
        {
            get { return DICT.Count; }
        }

        public Dictionary<TKey, TValue> Get()
        {
            return DICT;
        }

        /// <summary>
        /// Another thread may add the same key between releasing the read lock and taking the write
        /// lock, so the lookup is repeated; func therefore runs at most once per stored key and Add
        /// never meets a duplicate. func runs while the write lock is held, so readers wait for it,
        /// and if it throws nothing is stored and the lock is still released. The lock allows no
        /// recursion, so func calling back into this instance throws.
        /// </summary>
        public TValue Get(TKey key, Func<TValue> func)
        {
            LOCK.EnterReadLock();
            try
            {
                TValue val;
                if (DICT.TryGetValue(key, out val))
                { return val; }
            }
            finally { LOCK.ExitReadLock(); }

            LOCK.EnterWriteLock();
            try
            {
                TValue val;
                if (DICT.TryGetValue(key, out val))
                { return val; }

                val = func();
                DICT.Add(key, val);
                return val;
            }
            finally { LOCK.ExitWriteLock(); }
        }

        /// <summary>
        /// Returns false when the key was not present.
        /// </summary>
        public bool Del(TKey key)
        {
            LOCK.EnterWriteLock();
            try
            {
                return DICT.Remove(key);
            }
            finally { LOCK.ExitWriteLock(); }
        }

        public void Clear()
        {
            LOCK.EnterWriteLock();
            try
            {
                DICT.Clear();
            }
            finally { LOCK.ExitWriteLock(); }
        }
    }
}
