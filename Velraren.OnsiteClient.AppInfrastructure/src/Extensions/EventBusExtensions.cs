/*
 * Subscribes a handler on the global EventBus and, when a control is given, removes the same key
 * and handler once that control is disposed, so the handler does not outlive it. With a null
 * control the subscription stays until it is unsubscribed elsewhere.
 */
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class EventBusExtensions
    {
        public static void Subscribe(this Control control, object key, EventHandler handler)
        {
            EventBus.Subscribe(key, handler);
            if (control != null)
            {
                control.Disposed += (s, e) => { EventBus.UnSubscribe(key, handler); };
            }
        }
        public static void Subscribe<T>(this Control control, object key, EventHandler<T> handler) where T : System.EventArgs
        {
            EventBus.Subscribe(key, handler);
            if (control != null)
            {
                control.Disposed += (s, e) => { EventBus.UnSubscribe(key, handler); };
            }
        }
    }
}
