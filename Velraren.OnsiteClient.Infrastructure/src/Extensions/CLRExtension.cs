/*
 * Extension helpers shared across the client: emptiness checks, cached type defaults,
 * method-signature matching, ContentAlignment to StringFormat conversion, MD5 and SHA-256 hex
 * digests and the innermost exception message. RunAsSynchronously blocks the calling thread on a
 * task. It installs a private ExclusiveSynchronizationContext and posts the await into that
 * context's queue. It then pumps the queue on the same thread until the task's finally block posts
 * a stop marker, and afterwards puts the previous context back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Infrastructure.Extensions
{
    public static class CLRExtension
    {
        /// <summary>
        /// Any DateTime at or before this boundary counts as no value in IsNull, so
        /// default(DateTime), the minimum value, also reads as null.
        /// </summary>
        private static readonly DateTime NullTime = new DateTime(1900, 1, 1);

        public static bool IsNullOrWhiteSpace(this string value)
        {
            if (null == value)
            {
                return true;
            }

            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> list)
        {
            return null == list || !list.Any();
        }

        public static bool IsNull(this DateTime dt)
        {
            return dt <= NullTime;
        }


        /// <summary>
        /// Boxed default value per type, filled lazily by GetDefaultValue; every access locks this
        /// dictionary because Dictionary does not support concurrent writes.
        /// </summary>
        private static readonly IDictionary<Type, object> TypeDefaultValues = new Dictionary<Type, object>();

        /// <summary>
        /// True for object and for any type whose TypeCode is not Object, including enums, which
        /// report their underlying type's code; int gives Int32 and so true, while Guid or int?
        /// give Object and so false.
        /// </summary>
        public static bool IsBulitinType(this Type type)
        {
            return type == typeof(Object) ? true : Type.GetTypeCode(type) != TypeCode.Object;
        }


        /// <summary>
        /// A null value counts as default for any type, even a value type. Otherwise the cached
        /// default must Equals the value: typeof(int) with a boxed 0 is true, but typeof(long) with
        /// a boxed int 0 is false because the boxed types differ. Any non-string reference type
        /// returns false here, since its default is null.
        /// </summary>
        public static bool IsDefaultValue(this Type type, object value)
        {
            if (type == null)
            {
                return false;
            }

            if (value == null)
            {
                return true;
            }

            object typeDefaultValue = type.GetDefaultValue();
            if (typeDefaultValue == null)
            {
                return false;
            }

            return typeDefaultValue.Equals(value);
        }

        /// <summary>
        /// Value types get a boxed zeroed instance from Activator.CreateInstance and reference
        /// types get null; string is then overridden to string.Empty, which IsDefaultValue relies
        /// on. The result is computed once per type.
        /// </summary>
        public static object GetDefaultValue(this Type type)
        {
            if (type == null)
            {
                return null;
            }

            lock (TypeDefaultValues)
            {
                if (!TypeDefaultValues.ContainsKey(type))
                {
                    if (type.IsValueType)
                    {
                        TypeDefaultValues[type] = Activator.CreateInstance(type);
                    }
                    else
                    {
                        TypeDefaultValues[type] = null;
                    }

                    if (type == typeof(string))
                    {
                        TypeDefaultValues[type] = string.Empty;
                    }
                }

                return TypeDefaultValues[type];
            }
        }

        /// <summary>
        /// The alignment's column sets Alignment and its row sets LineAlignment, e.g. MiddleRight
        /// gives Far and Center; the caller owns the returned StringFormat, which is disposable.
        /// </summary>
        public static StringFormat ConvertToStringFormat(this ContentAlignment alignment)
        {
            return new StringFormat
            {
                Alignment = TranslateAlignment(alignment),
                LineAlignment = TranslateLineAlignment(alignment)
            };
        }

        /// <summary>
        /// Each mask ORs the three single-bit ContentAlignment flags of one column or row, so a
        /// non-zero AND means the value lies in it; right and bottom are tested first, and left or
        /// top fall through to Near.
        /// </summary>
        static readonly ContentAlignment anyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        static readonly ContentAlignment anyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        static readonly ContentAlignment anyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        static readonly ContentAlignment anyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;

        internal static StringAlignment TranslateAlignment(ContentAlignment align)
        {
            if ((align & anyRight) != 0)
                return StringAlignment.Far;
            else if ((align & anyCenter) != 0)
                return StringAlignment.Center;
            return StringAlignment.Near;
        }

        internal static StringAlignment TranslateLineAlignment(ContentAlignment align)
        {
            if ((align & anyBottom) != 0)
                return StringAlignment.Far;
            else if ((align & anyMiddle) != 0)
                return StringAlignment.Center;
            return StringAlignment.Near;
        }

        /// <summary>
        ///     方法移除处理
        /// </summary>
        /// <param name="inputMethodInfo"></param>
        /// <param name="targetMethodInfo"></param>
        /// <returns></returns>
        public static bool IsMatch(this MethodInfo inputMethodInfo, MethodInfo targetMethodInfo, bool compareReturnType = true)
        {
            //检查返回值
            if (compareReturnType)
            {
                if (!IsMatchReturnType(inputMethodInfo, targetMethodInfo))
                {
                    return false;
                }
            }

            // Parameters are compared by position and exact type only, ignoring names and
            // defaults; a ref or out parameter has a by-ref type and so never matches the plain
            // type.
            var parameters = targetMethodInfo.GetParameters();
            var inputParameters = inputMethodInfo.GetParameters();
            if (parameters.Length != inputParameters.Length)
            {
                return false;
            }

            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType != inputParameters[i].ParameterType)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool IsMatchReturnType(this MethodInfo inputMethodInfo, MethodInfo targetMethodInfo)
        {
            return inputMethodInfo.ReturnType == targetMethodInfo.ReturnType;
        }

        /// <summary>
        /// Searches public methods with exact argument types on the type itself, then recursively
        /// on each interface it reports, and returns the first hit or null. The recursion is needed
        /// because GetMethod on an interface does not search the interfaces that interface
        /// inherits.
        /// </summary>
        public static MethodInfo GetTargetMethodInfo(this Type interfaceType, string methodName, Type[] argsTypes)
        {
            var methodInfo = interfaceType.GetMethod(methodName, argsTypes);
            if (methodInfo == null)
            {
                Type[] infTypes = interfaceType.GetInterfaces();
                if (infTypes.Any())
                {
                    foreach (Type type in infTypes)
                    {
                        methodInfo = GetTargetMethodInfo(type, methodName, argsTypes);
                        if (methodInfo != null)
                        {
                            break;
                        }
                    }
                }
            }

            return methodInfo;
        }

        public static string ToMd5(this string inputStr)
        {
            byte[] data = Encoding.UTF8.GetBytes(inputStr);
            var md5Provider = new MD5CryptoServiceProvider();
            var md5Data = md5Provider.ComputeHash(data);
            var sb = new StringBuilder();
            for (var i = 0; i < md5Data.Length; i++)
            {
                sb.Append(md5Data[i].ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns 64 lowercase hex characters from the UTF-8 bytes, while ToMd5 returns 32
        /// uppercase ones, so compare digests in the casing that produced them.
        /// </summary>
        public static string ToSHA256(this string plainText)
        {
            var utf8Data = Encoding.UTF8.GetBytes(plainText);

            var sHA256Managed = new SHA256Managed();
            var sha256 = sHA256Managed.ComputeHash(utf8Data);
            var stringBuilder = new StringBuilder();
            for (var i = 0; i < sha256.Length; i++)
            {
                stringBuilder.Append(sha256[i].ToString("x2"));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// 解决对某结果依赖或者多次解析事件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="task"></param>
        /// <returns></returns>
        public static T RunAsSynchronously<T>(this Task<T> task)
        {
            SynchronizationContext oldContext = SynchronizationContext.Current;

            // While this context is current, awaits inside the posted lambda resume by posting to
            // it, so every continuation runs on this thread inside BeginMessageLoop.
            var synch = new ExclusiveSynchronizationContext();
            //这将使异步代码继续在相同的线程上延续
            SynchronizationContext.SetSynchronizationContext(synch);
            T ret = default(T);
            // The lambda is only queued here and starts when the loop dequeues it; its finally
            // posts the stop marker after ret is stored, so the loop cannot end before the result
            // is set.
            synch.Post(async _ =>
                {
                    try
                    {
                        ret = await task;
                    }
                    catch (Exception e)
                    {
                        synch.InnerException = e;
                        throw;
                    }
                    finally
                    {
                        synch.EndMessageLoop();
                    }
                },
                null);
            try
            {
                synch.BeginMessageLoop();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
            return ret;
        }

        public static void RunAsSynchronously(this Task task)
        {
            SynchronizationContext oldContext = SynchronizationContext.Current;

            var synch = new ExclusiveSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(synch);
            synch.Post(async _ =>
                {
                    try
                    {
                        await task;
                    }
                    catch (Exception e)
                    {
                        synch.InnerException = e;
                        throw;
                    }
                    finally
                    {
                        synch.EndMessageLoop();
                    }
                },
                null);
            try
            {
                synch.BeginMessageLoop();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
            }
        }



        /// <summary>
        /// Single-thread message loop. Post may run on any thread and appends to a FIFO queue under
        /// a lock. BeginMessageLoop drains that queue on its caller's thread and sleeps on the
        /// AutoResetEvent while the queue is empty.
        /// </summary>
        private class ExclusiveSynchronizationContext : SynchronizationContext
        {
            private bool done;
            public Exception InnerException { get; set; }
            readonly AutoResetEvent workItemsWaiting = new AutoResetEvent(false);
            readonly Queue<Tuple<SendOrPostCallback, object>> items = new Queue<Tuple<SendOrPostCallback, object>>();

            public override void Send(SendOrPostCallback d, object state)
            {
                throw new NotSupportedException("We cannot send to our same thread");
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (items)
                {
                    items.Enqueue(Tuple.Create(d, state));
                }

                // An AutoResetEvent stays signaled until a waiter takes it, so a Post landing
                // between the loop's empty check and WaitOne still wakes the loop.
                workItemsWaiting.Set();
            }

            public void EndMessageLoop()
            {
                // Stopping is itself queued, so earlier posts still run first: posting A and then
                // EndMessageLoop runs A before done is set.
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
                        // Checked after every item, so a fault recorded by the task lambda ends
                        // the loop with an AggregateException carrying the original message before
                        // the stop marker runs.
                        if (InnerException != null) // the method threw an exeption
                        {
                            throw new AggregateException(InnerException.Message, InnerException);
                        }
                    }
                    else
                    {
                        workItemsWaiting.WaitOne();
                    }
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>
        ///     递归获取错误信息
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static string GetInnerMessage(this Exception exception)
        {
            // Follows InnerException links and returns the last one's Message; an outer exception
            // wrapping one with message "inner" gives "inner". For an AggregateException only the
            // first inner exception is followed, and null gives an empty string.
            if (null == exception)
            {
                return "";
            }

            if (null == exception.InnerException)
            {
                return exception.Message;
            }

            return GetInnerMessage(exception.InnerException);
        }
    }
}
