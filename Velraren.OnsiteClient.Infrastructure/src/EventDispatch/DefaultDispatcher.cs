/*
 * Keeps event handlers per key in an EventHandlerList and calls them when a key is notified.
 * Registrations combine delegates under a key. NotifySync calls each handler in order on the
 * caller's thread. Notify starts each handler through delegate BeginInvoke and returns without
 * waiting. Every handler receives the key itself as its sender.
 */
using System;
using System.ComponentModel;

namespace Velraren.OnsiteClient.Infrastructure.EventDispatch
{
    public class DefaultDispatcher : IDispatcher
    {
        /// <summary>
        /// EventHandlerList matches keys by reference, and combining delegates of different types
        /// under one key throws, so a key holds either plain EventHandler or a single
        /// EventHandler&lt;T&gt; type.
        /// </summary>
        protected readonly EventHandlerList Events = new EventHandlerList();
        /// <summary>
        ///     for debug the registHandler be clear.
        /// </summary>
        private readonly string _id;

        public DefaultDispatcher()
        {

            _id = Guid.NewGuid().ToString();

        }

        public void RegistHandler(object key, EventHandler handler)
        {
            Events.AddHandler(key, handler);
        }

        public void RegistHandler<T>(object key, EventHandler<T> handler)
            where T : System.EventArgs
        {
            Events.AddHandler(key, handler);
        }

        public void UnRegistHandler(object key, EventHandler handler)
        {
            Events.RemoveHandler(key, handler);
        }

        public void UnRegistHandler<T>(object key, EventHandler<T> handler)
            where T : System.EventArgs
        {
            Events.RemoveHandler(key, handler);
        }

        public void NotifySync<T>(object key, T args) where T : System.EventArgs
        {
            // At most one of these two blocks runs, since the stored delegate has one type; a
            // handler that throws stops the handlers after it, and the exception reaches the
            // publisher.
            if (Events[key] is EventHandler h)
            {
                foreach (var @delegate in h.GetInvocationList())
                {
                    var eventHandler = (EventHandler)@delegate;
                    eventHandler.Invoke(key, args);
                }
            }

            if (Events[key] is EventHandler<T> eh)
            {
                foreach (var @delegate in eh.GetInvocationList())
                {
                    var eventHandler = (EventHandler<T>)@delegate;
                    eventHandler.Invoke(key, args);
                }
            }
        }

        /// <summary>
        /// enable quick response: 快速响应，异步调用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="args"></param>
        public void Notify<T>(object key, T args) where T : System.EventArgs
        {
            if (Events[key] is EventHandler h)
            {
                foreach (var @delegate in h.GetInvocationList())
                {
                    var eventHandler = (EventHandler)@delegate;
                    // BeginInvoke queues each call on the thread pool, so handler order and thread
                    // are not fixed, and the publisher never sees the handlers' exceptions.
                    eventHandler.BeginInvoke(key, args, null, null);
                }
            }

            if (Events[key] is EventHandler<T> eh)
            {
                foreach (var @delegate in eh.GetInvocationList())
                {
                    var eventHandler = (EventHandler<T>)@delegate;
                    eventHandler.BeginInvoke(key, args, null, null);
                }
            }
        }
    }
}
