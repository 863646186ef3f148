/*
 * Static pool of ArcFaceEngine instances shared by all callers. The first use builds three
 * engines, and callers take one with GetEngine and must hand it back with PutEngine so it can be
 * reused.
 */
using System.Collections.Concurrent;

namespace Velraren.OnsiteClient.FaceIdentify.ArcFace
{
    public static class Arcsoft_Face_Action
    {
        static ConcurrentQueue<ArcFaceEngine> queue;
        static Arcsoft_Face_Action()
        {
            queue = new ConcurrentQueue<ArcFaceEngine>();
            for (int i = 0; i < 3; i++)
            {
                PutEngine(new ArcFaceEngine());
            }
        }

        public static ArcFaceEngine GetEngine()
        {
            ArcFaceEngine result;
            if (queue.TryDequeue(out result))
            {
                return result;
            }
            else
            {
                // An empty queue means every engine is in use, so a new one is built, repeating
                // activation and initialisation; the caller's PutEngine adds it to the pool.
                if (result == null)
                {
                    ArcFaceEngine arcfaceEngine = new ArcFaceEngine();
                    return arcfaceEngine;
                }

                return result;
            }
        }

        public static void PutEngine(ArcFaceEngine arcFaceEngine)
        {
            queue.Enqueue(arcFaceEngine);
        }
    }
}
