/*
 * Records who holds a lock: the source label the caller passes in, plus the managed thread id and
 * local time taken at construction. So it must be built on the thread that is taking the lock.
 */
using System;
using System.Threading;

namespace Velraren.OnsiteClient.AppInfrastructure.BusinessResourceLock
{
    internal class ResouceLockValue
    {
        public string FromOperate { get; private set; }
        public int OwnerThreadId { get; private set; }
        public DateTime OwnerTime { get; private set; }

        public ResouceLockValue(string fromOperate)
        {
            FromOperate = fromOperate;
            OwnerThreadId = Thread.CurrentThread.ManagedThreadId;
            OwnerTime = DateTime.Now;
        }
    }
}
