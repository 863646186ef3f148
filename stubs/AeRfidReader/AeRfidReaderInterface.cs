// Stands in for the RFID gate reader's SDK (AeRfidReaderInterface) as the device manager's AeG302RfidChannelReader
// calls it. No device is reached: RDR_Open accepts any connection string and keeps an open reader in
// memory with the callbacks it is given. A try feeds a tag with InjectTag: every reader that is
// collecting buffers the report and raises its report event (1) on a pool thread, one event at a
// time, as a device's library would. A no-wait stop raises the stop event (3). Lamp outputs are
// accepted and dropped. A try from another process appends "EPC [direction]" lines to the file named
// by the environment variable AERFID_TAG_FILE.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Devices.AeRfidChannel
{
    public static class AeRfidReaderInterface
    {
        public const byte RFID_SEEK_FIRST = 0;
        public const byte RFID_SEEK_NEXT = 1;

        private const int Ok = 0;
        private const int InvalidHandle = -3;

        private class Reader
        {
            public string ConnectionString;
            public bool Collecting;
            public readonly Dictionary<uint, KeyValuePair<Delegate, UIntPtr>> Handlers = new Dictionary<uint, KeyValuePair<Delegate, UIntPtr>>();
            public readonly Queue<byte[]> Pending = new Queue<byte[]>();
            public List<UIntPtr> Batch = new List<UIntPtr>();
            public int BatchIndex;
            public readonly object EventSync = new object();
        }

        private static readonly object Sync = new object();
        private static readonly Dictionary<UIntPtr, Reader> Readers = new Dictionary<UIntPtr, Reader>();
        private static readonly Dictionary<UIntPtr, byte[]> Reports = new Dictionary<UIntPtr, byte[]>();
        private static uint _lastHandle;

        public static int RDR_LoadReaderDrivers(string path)
        {
            return Ok;
        }

        public static int RDR_Open(string connStr, ref UIntPtr hrOut)
        {
            lock (Sync)
            {
                hrOut = NewHandle();
                Readers[hrOut] = new Reader { ConnectionString = connStr };
                return Ok;
            }
        }

        /// <summary>The callback is called as callback(inParam, wparam, lparam), an RFID_EVENT_CALLBACK_NEW.</summary>
        public static int RDR_SetEventHandler(UIntPtr hr, uint eventType, uint callbackType, uint reserved, UIntPtr hwnd, Delegate callback, UIntPtr inParam)
        {
            lock (Sync)
            {
                Reader reader;
                if (!Readers.TryGetValue(hr, out reader))
                {
                    return InvalidHandle;
                }
                reader.Handlers[eventType] = new KeyValuePair<Delegate, UIntPtr>(callback, inParam);
                return Ok;
            }
        }

        public static int RDR_BuffMode_StartReportCollection(UIntPtr hr)
        {
            StartTagFileFeed();
            return WithReader(hr, r => r.Collecting = true);
        }

        private static Timer _tagFileFeed;

        /// <summary>
        /// For a try from outside the process: from the first start of collection, each line "EPC [direction]"
        /// appended to the file named by the environment variable AERFID_TAG_FILE is fed as InjectTag does.
        /// </summary>
        private static void StartTagFileFeed()
        {
            var file = Environment.GetEnvironmentVariable("AERFID_TAG_FILE");
            lock (Sync)
            {
                if (string.IsNullOrEmpty(file) || _tagFileFeed != null)
                {
                    return;
                }
                var fed = System.IO.File.Exists(file) ? System.IO.File.ReadAllLines(file).Length : 0;
                var feedSync = new object();
                _tagFileFeed = new Timer(_ =>
                {
                    lock (feedSync)
                    {
                        var lines = System.IO.File.Exists(file) ? System.IO.File.ReadAllLines(file) : new string[0];
                        for (; fed < lines.Length; fed++)
                        {
                            var parts = lines[fed].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length > 0)
                            {
                                InjectTag(parts[0], parts.Length > 1 ? byte.Parse(parts[1]) : (byte)1);
                            }
                        }
                    }
                }, null, 200, 200);
            }
        }

        public static int RDR_BuffMode_StopReportCollectionNoWait(UIntPtr hr)
        {
            return WithReader(hr, r => Raise(r, 3));
        }

        public static int RDR_BuffMode_StopReportCollection(UIntPtr hr)
        {
            return WithReader(hr, r => r.Collecting = false);
        }

        public static int RDR_Close(UIntPtr hr)
        {
            return WithReader(hr, r =>
            {
                DropBatch(r);
                Readers.Remove(hr);
            });
        }

        /// <summary>
        /// SEEK_FIRST takes every report buffered since the last read as the batch and gives its
        /// first; SEEK_NEXT gives the next one. Zero when there is none left.
        /// </summary>
        public static UIntPtr RDR_GetTagDataReport(UIntPtr hr, byte seek)
        {
            lock (Sync)
            {
                Reader reader;
                if (!Readers.TryGetValue(hr, out reader))
                {
                    return UIntPtr.Zero;
                }
                if (seek == RFID_SEEK_FIRST)
                {
                    DropBatch(reader);
                    while (reader.Pending.Count > 0)
                    {
                        var handle = NewHandle();
                        Reports[handle] = reader.Pending.Dequeue();
                        reader.Batch.Add(handle);
                    }
                    reader.BatchIndex = 0;
                }
                else
                {
                    reader.BatchIndex++;
                }
                return reader.BatchIndex < reader.Batch.Count ? reader.Batch[reader.BatchIndex] : UIntPtr.Zero;
            }
        }

        /// <summary>Copies the raw report into buf and sets len to its length.</summary>
        public static int RDR_ParseTagDataReportRaw(UIntPtr hTagReport, byte[] buf, ref uint len)
        {
            lock (Sync)
            {
                byte[] raw;
                if (!Reports.TryGetValue(hTagReport, out raw) || raw.Length > len)
                {
                    return InvalidHandle;
                }
                Array.Copy(raw, buf, raw.Length);
                len = (uint)raw.Length;
                return Ok;
            }
        }

        public static UIntPtr RDR_CreateSetOutputOperations()
        {
            lock (Sync)
            {
                return NewHandle();
            }
        }

        public static int RDR_AddOneOutputOperation(UIntPtr hOperas, byte outNo, byte outMode, uint outFrequency, uint outActiveDuration, uint outInactiveDuration)
        {
            return Ok;
        }

        public static int RDR_SetOutput(UIntPtr hr, UIntPtr outputOpers)
        {
            return WithReader(hr, r => { });
        }

        public static int DNODE_Destroy(UIntPtr dnode)
        {
            return Ok;
        }

        /// <summary>
        /// For a try: a tag passes every collecting reader. epcHex is the EPC in hex; direction is
        /// 1 (in) or 2 (out), with 0x80 added for a pass flagged by the gate. The report is laid out
        /// as the reader sends it: tag byte, direction, six bytes of antenna id, EPC length, EPC.
        /// </summary>
        public static void InjectTag(string epcHex, byte direction = 1)
        {
            var epc = Enumerable.Range(0, epcHex.Length / 2).Select(i => Convert.ToByte(epcHex.Substring(i * 2, 2), 16)).ToArray();
            var raw = new byte[9 + epc.Length];
            raw[1] = direction;
            raw[8] = (byte)epc.Length;
            Array.Copy(epc, 0, raw, 9, epc.Length);
            lock (Sync)
            {
                foreach (var reader in Readers.Values.Where(r => r.Collecting))
                {
                    reader.Pending.Enqueue(raw);
                    Raise(reader, 1);
                }
            }
        }

        private static int WithReader(UIntPtr hr, Action<Reader> action)
        {
            lock (Sync)
            {
                Reader reader;
                if (!Readers.TryGetValue(hr, out reader))
                {
                    return InvalidHandle;
                }
                action(reader);
                return Ok;
            }
        }

        private static void Raise(Reader reader, uint eventType)
        {
            KeyValuePair<Delegate, UIntPtr> handler;
            if (reader.Handlers.TryGetValue(eventType, out handler))
            {
                // One event at a time per reader, as from the library's own event thread.
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    lock (reader.EventSync)
                    {
                        handler.Key.DynamicInvoke(handler.Value, UIntPtr.Zero, UIntPtr.Zero);
                    }
                });
            }
        }

        private static void DropBatch(Reader reader)
        {
            foreach (var handle in reader.Batch)
            {
                Reports.Remove(handle);
            }
            reader.Batch = new List<UIntPtr>();
        }

        private static UIntPtr NewHandle()
        {
            return new UIntPtr(++_lastHandle);
        }
    }
}
