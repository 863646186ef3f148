/*
 * Produces 64-bit ids from a millisecond clock, a worker number and a per-millisecond counter, all
 * under one lock, so ids grow with time. nextId compares the clock with the last timestamp used
 * and waits out a clock that went back or a counter that ran out. It then packs the three parts
 * with shifts.
 */
using System;

namespace Velraren.OnsiteClient.Infrastructure
{
    /// <summary>
    /// 分布式Id生成(雪花算法): 41位毫秒时间戳 + 10位机器Id + 12位序列号, 生成19位数字
    /// </summary>
    public class IdWorker
    {
        private const long Epoch = 1262304000000L; // 2010-01-01 UTC

        private const int WorkerIdBits = 10;

        private const int SequenceBits = 12;

        /// <summary>
        /// Evaluates to 1023, so valid worker ids run from 0 to 1023.
        /// </summary>
        private const long MaxWorkerId = -1L ^ (-1L << WorkerIdBits);

        /// <summary>
        /// Evaluates to 4095, so each worker can issue up to 4096 ids per millisecond.
        /// </summary>
        private const long SequenceMask = -1L ^ (-1L << SequenceBits);

        private readonly long _workerId;

        private readonly object _lock = new object();

        private long _sequence;

        private long _lastTimestamp = -1L;

        public IdWorker(long workerId)
        {
            if (workerId < 0 || workerId > MaxWorkerId)
            {
                throw new ArgumentOutOfRangeException(nameof(workerId));
            }

            this._workerId = workerId;
        }

        public long nextId()
        {
            lock (this._lock)
            {
                var timestamp = CurrentMilliseconds();
                if (timestamp < this._lastTimestamp)
                {
                    // 时钟回拨: 等到上次的时间戳之后
                    timestamp = WaitNextMillis(this._lastTimestamp - 1);
                }

                if (timestamp == this._lastTimestamp)
                {
                    this._sequence = (this._sequence + 1) & SequenceMask;
                    // Wrap example: at 4095 the next value is 4096 & 4095 = 0, which would repeat
                    // an id, so the call spins until the clock passes the last timestamp and keeps
                    // sequence 0 for that new millisecond.
                    if (this._sequence == 0)
                    {
                        timestamp = WaitNextMillis(this._lastTimestamp);
                    }
                }
                else
                {
                    this._sequence = 0;
                }

                this._lastTimestamp = timestamp;
                // Elapsed milliseconds go above bit 22, the worker id into bits 12 to 21 and the
                // sequence into bits 0 to 11.
                return ((timestamp - Epoch) << (WorkerIdBits + SequenceBits)) | (this._workerId << SequenceBits) | this._sequence;
            }
        }

        private static long WaitNextMillis(long lastTimestamp)
        {
            var timestamp = CurrentMilliseconds();
            while (timestamp <= lastTimestamp)
            {
                timestamp = CurrentMilliseconds();
            }

            return timestamp;
        }

        private static long CurrentMilliseconds()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
