/*
 * Keeps named lists in the current AppDomain so that code sharing the domain sees the same items.
 * Create must run first for a given element type and name; until then Get returns an empty list
 * and Put, Add and Purge do nothing. Reads take a reader lock and changes take a writer lock, both
 * with a ten-second timeout.
 */
namespace WelvaLix.Activities.DynamicSend.Design
{
    using System.Collections.Generic;
    using System.Threading;
    using System;

    public class ListCache<T> : List<T> where T : class
    {
        /// <summary>
        /// Reader/writer lock that Get, Put, Add and Purge take around access to this list.
        /// </summary>
        public ReaderWriterLock rwl = new ReaderWriterLock();
    }

    public class ListStorage
    {
        /// <summary>
        /// Lets only one thread at a time register a new list in Create.
        /// </summary>
        private static readonly object createLock = new object();

        private ListStorage()
        {
        }

        public static void Create<T>(string storageName, List<T> list) where T : class
        {
            // The key joins the element type's full name and the storage name, so "Hosts" for
            // System.String becomes "System.String.Hosts" and equal names stay separate across
            // types.
            string typeName = typeof(T).FullName + "." + storageName;
            ListCache<T> cache = AppDomain.CurrentDomain.GetData(typeName) as ListCache<T>;
            if (cache == null)
            {
                lock (createLock)
                {
                    // The second check runs under the lock, so if two threads both see no list,
                    // only the first stores one. The second thread's items are dropped, and any
                    // later Create for the key ignores its list.
                    cache = AppDomain.CurrentDomain.GetData(typeName) as ListCache<T>;
                    if (cache == null)
                    {
                        cache = new ListCache<T>();
                        cache.AddRange(list);
                        AppDomain.CurrentDomain.SetData(typeName, cache);
                    }
                }
            }
        }

        public static List<T> Get<T>(string storageName) where T : class
        {
            // Items are copied into a fresh list under the reader lock, so callers can iterate
            // without holding the lock.
            List<T> list = new List<T>();
            string typeName = typeof(T).FullName + "." + storageName;
            ListCache<T> cache = AppDomain.CurrentDomain.GetData(typeName) as ListCache<T>;
            if (cache != null)
            {
                try
                {
                    cache.rwl.AcquireReaderLock(TimeSpan.FromSeconds(10));
                    list.AddRange(cache);
                }
                finally
                {
                    cache.rwl.ReleaseLock();
                }
            }
            return list;
        }

        public static void Put<T>(string storageName, List<T> list)
            where T : class
        {
            string typeName = typeof(T).FullName + "." + storageName;
            ListCache<T> cache = AppDomain.CurrentDomain.GetData(typeName) as ListCache<T>;
            if (cache != null)
            {
                try
                {
                    cache.rwl.AcquireWriterLock(TimeSpan.FromSeconds(10));
                    // Items are appended without a duplicate check, unlike in Add.
                    cache.AddRange(list);
                }
                finally
                {
                    cache.rwl.ReleaseLock();
                }
            }
        }

        public static int Add<T>(string storageName, T resource)
            where T : class
        {
            int result = 0;
            string typeName = typeof(T).FullName + "." + storageName;
            ListCache<T> cache = AppDomain.CurrentDomain.GetData(typeName) as ListCache<T>;
            if (cache != null)
            {
                try
                {
                    cache.rwl.AcquireWriterLock(TimeSpan.FromSeconds(10));
                    // Contains compares by Equals, so an equal item already present is not added
                    // twice.
                    if (!cache.Contains(resource))
                        cache.Add(resource);
                    result = cache.Count;
                }
                finally
                {
                    cache.rwl.ReleaseLock();
                }
            }
            // This is the count after the add, or 0 when no list has been created for this key.
            return result;
        }

        public static void Purge<T>(string storageName)
            where T : class
        {
            string typeName = typeof(T).FullName + "." + storageName;
            ListCache<T> cache = AppDomain.CurrentDomain.GetData(typeName) as ListCache<T>; 
            if (cache != null)
            {
                try
                {
                    cache.rwl.AcquireWriterLock(TimeSpan.FromSeconds(10));
                    cache.Clear();
                }
                finally
                {
                    cache.rwl.ReleaseLock();
                }
            }
        }
    }
}
