/*
 * Static entry point for the app's publish and subscribe traffic, routing every call to one
 * process-wide DefaultDispatcher shared by all callers.
 */
using System;

namespace Velraren.OnsiteClient.Infrastructure.EventDispatch
{
    public static class EventBus
    {
        private static readonly IDispatcher Dispatcher = new DefaultDispatcher();

        public static void Subscribe(object key, EventHandler handler)
        {
            // Removing first means subscribing the same delegate twice leaves one registration; a
            // fresh lambda is a different delegate each time, so it is not deduplicated.
            UnSubscribe(key, handler);
            Dispatcher.RegistHandler(key, handler);
        }

        public static void Subscribe<T>(object key, EventHandler<T> handler)
            where T : System.EventArgs
        {
            UnSubscribe(key, handler);
            Dispatcher.RegistHandler(key, handler);
        }

        public static void UnSubscribe(object key, EventHandler handler)
        {
            Dispatcher.UnRegistHandler(key, handler);
        }

        public static void UnSubscribe<T>(object key, EventHandler<T> handler)
            where T : System.EventArgs
        {
            Dispatcher.UnRegistHandler(key, handler);
        }

        public static void Publish<T>(object key, T args)
            where T : System.EventArgs
        {
            // Returns at once; PublishSync instead waits for every handler.
            Dispatcher.Notify(key, args);
        }

        public static void PublishSync<T>(object key, T args) where T : System.EventArgs
        {
            Dispatcher.NotifySync(key, args);
        }
    }
}
