/*
 * Runs queued work items through one shared handler on a limited number of background threads that
 * start on demand and exit after an idle pause. AddNewTask counts the item, queues it and claims a
 * thread slot with a compare-and-swap. Each worker drains the queue, logs handler exceptions and
 * decrements the unfinished count after every item. The two counters are changed only through
 * Interlocked operations.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 任务调度引擎: 任务进入队列, 由最多 maxThreadCount 个后台线程依次交给处理程序
    /// </summary>
    /// <typeparam name="T">任务参数类型</typeparam>
    public class DispatchEngine<T>
    {
        private readonly Action<T> _handler;

        private readonly int _maxThreadCount;

        private readonly int _idleMilliseconds;

        private readonly ConcurrentQueue<T> _queue = new ConcurrentQueue<T>();

        private int _notFinishedTaskCount;

        private int _threadCount;

        /// <param name="handler">任务处理程序</param>
        /// <param name="maxThreadCount">最多同时处理的线程数</param>
        /// <param name="idleMilliseconds">队列为空时线程等待的毫秒数, 之后仍无任务则线程退出</param>
        public DispatchEngine(Action<T> handler, int maxThreadCount, int idleMilliseconds)
        {
            this._handler = handler;
            // Values below 1 become 1, so a count of 0 still gives one worker.
            this._maxThreadCount = Math.Max(1, maxThreadCount);
            this._idleMilliseconds = idleMilliseconds;
        }

        /// <summary>
        /// 未完成(排队中和处理中)的任务数
        /// </summary>
        public int NotFinishedTaskCount => Volatile.Read(ref this._notFinishedTaskCount);

        public void AddNewTask(T task)
        {
            // The item is counted before it is enqueued, so a worker can never decrement for an
            // item not yet counted, and NotFinishedTaskCount does not dip below the real number.
            Interlocked.Increment(ref this._notFinishedTaskCount);
            this._queue.Enqueue(task);
            this.StartThreadIfNeeded();
        }

        private void StartThreadIfNeeded()
        {
            while (true)
            {
                var count = Volatile.Read(ref this._threadCount);
                if (count >= this._maxThreadCount)
                {
                    return;
                }

                // The slot is claimed only if no other caller changed the count since it was read;
                // otherwise the loop reads again, so no more than _maxThreadCount threads are
                // started.
                if (Interlocked.CompareExchange(ref this._threadCount, count + 1, count) == count)
                {
                    new Thread(this.Work) { IsBackground = true }.Start();
                    return;
                }
            }
        }

        private void Work()
        {
            while (true)
            {
                if (this._queue.TryDequeue(out var task))
                {
                    try
                    {
                        this._handler(task);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                    finally
                    {
                        Interlocked.Decrement(ref this._notFinishedTaskCount);
                    }

                    continue;
                }

                // The pause gives late items a chance to arrive before the thread gives up its
                // slot.
                Thread.Sleep(this._idleMilliseconds);
                if (this._queue.IsEmpty)
                {
                    // The slot is freed before the recheck below, so that recheck and any
                    // concurrent StartThreadIfNeeded see room for a new thread.
                    Interlocked.Decrement(ref this._threadCount);
                    // 退出前又有任务入队时, 由新线程接手
                    if (!this._queue.IsEmpty)
                    {
                        this.StartThreadIfNeeded();
                    }

                    return;
                }
            }
        }
    }
}
