using System;

namespace Velraren.OnsiteClient.Infrastructure.EventDispatch
{
    /// <summary>
    /// 调度器接口
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// 注册一个key对应的事件处理程序
        /// </summary>
        /// <param name="key"></param>
        /// <param name="handler"></param>
        void RegistHandler(object key, EventHandler handler);

        /// <summary>
        /// 注册一个key对应的泛型事件处理程序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="handler"></param>
        void RegistHandler<T>(object key, EventHandler<T> handler) where T : System.EventArgs;

        /// <summary>
        /// 注销一个key对应的事件处理程序
        /// </summary>
        /// <param name="key"></param>
        /// <param name="handler"></param>
        void UnRegistHandler(object key, EventHandler handler);

        /// <summary>
        /// 注销一个key对应的泛型事件处理程序
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="handler"></param>
        void UnRegistHandler<T>(object key, EventHandler<T> handler) where T : System.EventArgs;

        /// <summary>
        /// 通知调用key关联的事件处理程序,异步方式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="args"></param>
        void Notify<T>(object key, T args) where T : System.EventArgs;

        /// <summary>
        /// 通知调用key关联的事件处理程序,顺序方式(同步)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="args"></param>
        void NotifySync<T>(object key, T args) where T : System.EventArgs;
    }
}
