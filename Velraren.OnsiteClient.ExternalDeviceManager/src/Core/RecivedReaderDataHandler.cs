/*
 * Filters card reads so that the same card is accepted at most once every three seconds, using one
 * shared instance for the whole process. Each accepted card keeps the time of its last accepted
 * read, and a lock guards that table because readers report from their own threads.
 */
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    public class RecivedReaderDataHandler
    {
        private readonly IDictionary<string, DateTime> _recivedDatas = new Dictionary<string, DateTime>();
        private readonly TimeSpan _intervalTimeSpan = new TimeSpan(0, 0, 0, 3);
        public static readonly RecivedReaderDataHandler Handler = new RecivedReaderDataHandler();
        private RecivedReaderDataHandler() { }

        public bool CanRecived(string data)
        {
            if (string.IsNullOrEmpty(data))
                return false;
            lock (_recivedDatas)
            {
                var key = data.ToUpper();
                if (!_recivedDatas.ContainsKey(key))
                {
                    _recivedDatas.Add(key, DateTime.Now);
                    return true;
                }
                // The window is measured from the last accepted read, because rejected reads leave
                // the stamp alone. Example: "ab12" at 10:00:00.0 is accepted; "AB12" at 10:00:02.5
                // maps to the same key and is rejected; a read at 10:00:03.0 is accepted.
                if (DateTime.Now - _recivedDatas[key] >= _intervalTimeSpan)
                {
                    _recivedDatas[key] = DateTime.Now;
                    return true;
                }
                return false;
            }
        }
    }
}
