/*
 * Runs an async delegate to completion on the calling thread. RunSync installs a private
 * SynchronizationContext, posts the delegate into it and pumps that queue on the current thread.
 * Because that context is current, the continuation after each await is posted back to the same
 * queue. When the delegate finishes or faults, a last queued item ends the loop. The previous
 * context is then restored and the result, or an AggregateException, reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.FaceIdentify.Extensions
{
    public static class AsyncHelpers
    {
        /// <summary>
        /// Executes an async Task&lt;T&gt; method synchronously and returns its result
        /// </summary>
        /// <param name="task">Task&lt;T&gt; method to execute</param>
        public static T RunSync<T>(Func<Task<T>> task)
        {
            // Save old context
            var oldContext = SynchronizationContext.Current;

            // Create new sync one
            var synch = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(synch);

            T ret = default(T);

            // Start work
            synch.Post(async _ =>
            {
                try
                {
                    ret = await task();
                }
                catch (Exception e)
                {
                    // Recorded before rethrowing. BeginMessageLoop checks it after each item and
                    // throws an AggregateException wrapping it, which RunSync lets propagate after
                    // restoring the old context.
                    synch.InnerException = e;
                    throw;
                }
                finally
                {
                    // End messages
                    synch.EndMessageLoop();
                }
            }, null);

            try
            {
                // Do work
                synch.BeginMessageLoop();
            }
            finally
            {
                // Reset context
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }

            // Return what came out
            return ret;
        }

        /// <summary>
        /// Class that defines custom Sync context
        /// </summary>
        private class ExclusiveSynchronizationContext : SynchronizationContext
        {
            private readonly
                Queue<Tuple<SendOrPostCallback, object>> items =
                    new Queue<Tuple<SendOrPostCallback, object>>();

            private readonly AutoResetEvent workItemsWaiting = new AutoResetEvent(false);
            private bool done;
            public Exception InnerException { get; set; }

            public override void Send(SendOrPostCallback d, object state)
            {
                throw new NotSupportedException("We cannot send to our same thread");
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Locked because continuations can be posted from other threads while the loop
                // thread dequeues.
                lock (items)
                {
                    items.Enqueue(Tuple.Create(d, state));
                }

                workItemsWaiting.Set();
            }

            public void EndMessageLoop()
            {
                // Setting done through the queue, not directly, lets items posted earlier still
                // run first.
                Post(_ => done = true, null);
            }

            public void BeginMessageLoop()
            {
                while (!done)
                {
                    Tuple<SendOrPostCallback, object> task = null;
                    lock (items)
                    {
                        if (items.Count > 0)
                        {
                            task = items.Dequeue();
                        }
                    }

                    if (task != null)
                    {
                        task.Item1(task.Item2);
                        if (InnerException != null) // the method threw an exeption
                        {
                            throw new AggregateException(InnerException.Message, InnerException);
                        }
                    }
                    else
                    {
                        // Post enqueues before signalling. A post that lands between the empty
                        // check and this wait therefore leaves the event set, and the wait returns
                        // at once.
                        workItemsWaiting.WaitOne();
                    }
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                // Copies share this instance and therefore its queue.
                return this;
            }
        }
    }
}
