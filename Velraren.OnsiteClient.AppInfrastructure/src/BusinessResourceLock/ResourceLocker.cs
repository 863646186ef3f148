/*
 * Keeps an in-process lock table of business resources, keyed by type and id, so that two threads
 * cannot work on the same record at once. Every public method checks its arguments and then takes
 * _syncRoot before it reads or changes the shared static dictionary; the private helpers assume
 * the caller already holds it. A lock belongs to the managed thread that took it. That thread can
 * lock again with no effect, only that thread can release it, and one Release frees it however
 * many times it was locked. The timed and multi-id TryLock overloads are built on the single-id
 * TryLock. The multi-id overload rolls back the ids it newly locked when any id fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Velraren.OnsiteClient.AppInfrastructure.BusinessResourceLock
{
    public sealed class ResourceLocker
    {
        /// <summary>
        /// Shared by all callers in the process; an entry exists only while its resource is locked.
        /// Dictionary is not thread-safe, so every read and write here happens inside lock
        /// (_syncRoot).
        /// </summary>
        private static readonly IDictionary<ResourceLockKey, ResouceLockValue> _lockedResources =
            new Dictionary<ResourceLockKey, ResouceLockValue>();
        private static readonly object _syncRoot = new object();

        /// <summary>
        ///　判断指定资源所有着是否属于当前线程
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static bool IsOwnedResource(ResourceLockKey key)
        {
            // The caller must hold _syncRoot. Checking that the key exists first keeps the indexer
            // from throwing KeyNotFoundException for a resource nobody has locked.
            return IsExistResouce(key) && (_lockedResources[key].OwnerThreadId == Thread.CurrentThread.ManagedThreadId);
        }




        /// <summary>
        /// 判断指定资源是否存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static bool IsExistResouce(ResourceLockKey key)
        {
            return _lockedResources.ContainsKey(key);
        }

        /// <summary>
        /// 锁定资源
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceId"></param>
        /// <param name="fromOperate"></param>
        public static void Lock(string resourceType, string resourceId, string fromOperate)
        {
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentNullException("resourceType");
            }
            if (string.IsNullOrEmpty(resourceId))
            {
                throw new ArgumentNullException("resourceId");
            }

            ResourceLockKey key = new ResourceLockKey(resourceType, resourceId);
            // The check and the insert happen under one lock, so two threads cannot both see the
            // key absent and both add it.
            lock (_syncRoot)
            {
                if (IsExistResouce(key))
                {
                    if (!IsOwnedResource(key))
                    {
                        //资源已被锁定，不允许再锁定
                        ResouceLockValue lockedResource = _lockedResources[key];
                        // The message gives the seconds since the holder took the lock, the
                        // holder's source and this caller's source. For example, a lock taken 2.5
                        // s earlier shows as [2.5].
                        throw new LockResourceFailedException(resourceType, resourceId,
                            string.Format("[{3}]资源的[{4}]数据，已于[{0}]秒前被锁定，锁定来源：[{1}]，本次锁定来源：[{2}]",
                                (DateTime.Now - lockedResource.OwnerTime).TotalSeconds, lockedResource.FromOperate,
                                fromOperate, resourceType, resourceId));
                    }
                    else
                    {
                        //当前线程已占有，不用重复锁定
                        return;
                    }
                }
                else
                {
                    DoFirstLock(key, fromOperate);
                }
            }
        }

        private static void DoFirstLock(ResourceLockKey key, string fromOperate)
        {
            // Add throws on a duplicate key. This is reached only after IsExistResouce returned
            // false under the same lock.
            ResouceLockValue resouceLock = new ResouceLockValue(fromOperate);
            _lockedResources.Add(key, resouceLock);
        }

        /// <summary>
        /// Makes the same decision as Lock, but reports a held resource through the return value
        /// and failedMessage instead of throwing. failedMessage stays empty on success.
        /// </summary>
        public static bool TryLock(string resourceType, string resourceId, string fromOperate, out string failedMessage)
        {
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentNullException("resourceType");
            }
            if (string.IsNullOrEmpty(resourceId))
            {
                throw new ArgumentNullException("resourceId");
            }
            failedMessage = "";
            ResourceLockKey key = new ResourceLockKey(resourceType, resourceId);
            lock (_syncRoot)
            {
                if (IsExistResouce(key))
                {
                    if (!IsOwnedResource(key))
                    {
                        //资源已被锁定，不允许再锁定
                        ResouceLockValue lockedResource = _lockedResources[key];
                        failedMessage = string.Format("[{3}]资源的[{4}]数据，已于[{0}]秒前被锁定，锁定来源：[{1}]，本次锁定来源：[{2}]",
                                (DateTime.Now - lockedResource.OwnerTime).TotalSeconds, lockedResource.FromOperate,
                                fromOperate, resourceType, resourceId);
                        return false;
                    }
                    else
                    {
                        //当前线程已占有，不用重复锁定
                        return true;
                    }
                }
                else
                {
                    DoFirstLock(key, fromOperate);
                    return true;
                }
            }
        }


        /// <summary>
        /// 锁定资源
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceId"></param>
        /// <param name="fromOperate"></param>
        /// <param name="millisecondsTimeout"></param>
        /// <param name="failedMessage"></param>
        /// <returns></returns>
        public static bool TryLock(string resourceType, string resourceId, string fromOperate, int millisecondsTimeout, out string failedMessage)
        {
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentNullException("resourceType");
            }
            if (string.IsNullOrEmpty(resourceId))
            {
                throw new ArgumentNullException("resourceId");
            }
            failedMessage = "";

            // Polls the single-id TryLock every 100 ms and counts sleeps rather than measuring
            // elapsed time; -1 means retry forever. Example: with a timeout of 250, attempts fail
            // at sumTime 100 and 200, and the third failure brings it to 300, so three attempts
            // are made. A timeout of 0 still makes one attempt and sleeps 100 ms. _syncRoot is not
            // held while sleeping, so the holder can release in between.
            int sumTime = 0;
            bool timeout = false;
            bool lockOk = false;
            while (!timeout && !lockOk)
            {
                lockOk = TryLock(resourceType, resourceId, fromOperate, out failedMessage);
                if (!lockOk)
                {
                    sumTime += 100;
                    Thread.Sleep(100);
                    if ((-1 != millisecondsTimeout) && (sumTime >= millisecondsTimeout))
                    {
                        timeout = true;
                    }
                }
            }
            // timeout is set only after a failed attempt, so this equals lockOk. On failure,
            // failedMessage holds the text from the last attempt.
            return lockOk && !timeout;

        }


        /// <summary>
        /// 锁定资源
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceIds"></param>
        /// <param name="fromOperate"></param>
        /// <param name="failedMessage"></param>
        public static bool TryLock(string resourceType, IEnumerable<string> resourceIds, string fromOperate, out string failedMessage)
        {
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentNullException("resourceType");
            }
            if (resourceIds == null || !resourceIds.Any())
            {
                throw new ArgumentNullException("resouceIds");
            }
            // Holding _syncRoot for the whole loop makes the batch atomic against other threads.
            // The nested lock taken by the single-id TryLock and by Release re-enters, because a
            // C# lock is reentrant for the thread that owns it.
            lock (_syncRoot)
            {
                failedMessage = "";
                List<string> lockedResourceIds = new List<string>();

                // Distinct drops repeated ids, so an id listed twice is tried once.
                foreach (string id in resourceIds.Distinct())
                {
                    // Evaluated before TryLock, so ids this thread already held before the call
                    // are not recorded and a rollback leaves them locked. The empty check avoids
                    // building a key with a null id, whose hash would throw.
                    bool alreadyOwned = !string.IsNullOrEmpty(id) && IsOwnedResource(new ResourceLockKey(resourceType, id));
                    if (!TryLock(resourceType, id, fromOperate, out failedMessage))
                    {
                        if (lockedResourceIds.Any())
                        {
                            foreach (string rId in lockedResourceIds)
                            {
                                // Rollback releases only the ids locked during this call;
                                // failedMessage then carries the failing id's text.
                                Release(resourceType, rId);
                            }
                        }
                        return false;
                    }
                    else
                    {
                        if (!alreadyOwned)
                        {
                            lockedResourceIds.Add(id);
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceId"></param>
        public static void Release(string resourceType, string resourceId)
        {
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentNullException("resourceType");
            }
            if (string.IsNullOrEmpty(resourceId))
            {
                throw new ArgumentNullException("resourceId");
            }
            lock (_syncRoot)
            {
                ResourceLockKey key = new ResourceLockKey(resourceType, resourceId);
                // A resource that is unlocked, or held by another thread, is left alone without
                // error, so releasing twice does nothing the second time.
                if (IsOwnedResource(key))
                {
                    _lockedResources.Remove(key);
                }
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceIds"></param>
        public static void Release(string resourceType, IEnumerable<string> resourceIds)
        {
            if (string.IsNullOrEmpty(resourceType))
            {
                throw new ArgumentNullException("resourceType");
            }
            if (resourceIds == null || !resourceIds.Any())
            {
                throw new ArgumentNullException("resouceIds");
            }

            lock (_syncRoot)
            {
                // Ids are not de-duplicated; a repeated id is simply a no-op on its second
                // Release. A null or empty id inside the list makes the single-id Release throw.
                foreach (string id in resourceIds)
                {
                    Release(resourceType, id);
                }
            }
        }
    }
}
