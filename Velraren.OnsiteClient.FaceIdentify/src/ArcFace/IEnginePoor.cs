/*
 * Contract for a pool of native engine handles kept in a concurrent queue: callers take one with
 * GetEngine and hand it back with PutEngine.
 */
using System;
using System.Collections.Concurrent;

namespace Velraren.OnsiteClient.FaceIdentify.ArcFace
{
    public interface IEnginePoor
    {
        ConcurrentQueue<IntPtr> FaceEnginePoor { get; set; }
        IntPtr GetEngine(ConcurrentQueue<IntPtr> queue);
        void PutEngine(ConcurrentQueue<IntPtr> queue, IntPtr item);
    }
}
