/*
 * IDispatcher implementation whose registration, removal and synchronous notification all throw
 * NotImplementedException.
 */
using System;

namespace Velraren.OnsiteClient.Infrastructure.EventDispatch
{
    public class ExtendDispatcher : IDispatcher
    {
        public void RegistHandler(object key, EventHandler handler)
        {
            throw new NotImplementedException();
        }

        public void RegistHandler<T>(object key, EventHandler<T> handler)
            where T : System.EventArgs
        {
            throw new NotImplementedException();
        }

        public void UnRegistHandler(object key, EventHandler handler)
        {
            throw new NotImplementedException();
        }

        public void UnRegistHandler<T>(object key, EventHandler<T> handler)
            where T : System.EventArgs
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Accepts any key and arguments and returns without calling anything, so an asynchronous
        /// publish through this dispatcher has no effect and raises no error.
        /// </summary>
        public void Notify<T>(object key, T args)
            where T : System.EventArgs
        {
        }

        public void NotifySync<T>(object key, T args)
            where T : System.EventArgs
        {
            throw new NotImplementedException();
        }
    }
}
