/*
 * Keeps a single process-wide in-memory index of attendee lookup fields, keyed by AttendeeId. The
 * two switches are read once from app settings when the instance is built. AddOrUpdateAttendee
 * stores a flattened AttendeeMemory snapshot. It drops the entry instead when the attendee is
 * cancelled or denied, so the index holds only attendees still valid for lookup.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System.Collections.Generic;
using System.Configuration;

namespace OnsiteClient.Repository
{
    public class InMemoryAttendeeCenter
    {
        public static readonly InMemoryAttendeeCenter Default = new InMemoryAttendeeCenter();
        private readonly bool _useMemory;
        private readonly bool _useMemoryFile;
        private readonly Dictionary<string, AttendeeMemory> _caches = new Dictionary<string, AttendeeMemory>();

        /// <summary>
        /// Only the exact string "1" turns a switch on. A missing setting or any other value leaves
        /// it off.
        /// </summary>
        private InMemoryAttendeeCenter()
        {
            var useMemory = ConfigurationManager.AppSettings["MemoryAttendee"];
            _useMemory = useMemory == "1";

            var memoryAttendeeFile = ConfigurationManager.AppSettings["MemoryAttendeeFile"];
            _useMemoryFile = memoryAttendeeFile == "1";
        }

        /// <summary>
        /// Returns the live dictionary itself, so changes made through this property affect the
        /// shared cache.
        /// </summary>
        public Dictionary<string, AttendeeMemory> Catchs
        {
            get { return _caches; }
        }

        public bool UseMemory
        {
            get { return _useMemory; }
        }

        public bool UseMemoryFile
        {
            get { return _useMemoryFile; }
        }

        public void AddOrUpdateAttendee(Attendee attendee)
        {
            var attendeeId = attendee.AttendeeId;

            // Attendees with a blank id are ignored and never reach the dictionary.
            if (attendeeId.IsNullOrWhiteSpace()) return;

            if (attendee.Status == RegStatus.Cancelled.Code
                || attendee.AuditStatus == AuditStatus.Denied.Code)
            {
                RemoveAttendee(attendeeId);
                return;
            }

            var attendeeInfo = new AttendeeMemory
            {
                AttendeeId = attendee.AttendeeId,
                CheckinCode = attendee.CheckinCode,
                Email = attendee.Email,
                FullName = attendee.FullName,
                FullNamePY = attendee.FullNamePY,
                IdNumber = attendee.IdNumber,
                Mobile = attendee.Mobile,
                RfidCode = attendee.RfidCode,
                BventId = attendee.MainBventId,
            };

            // MobilePart keeps the last four characters, so "13812345678" gives "5678". A number
            // shorter than four characters leaves MobilePart unset.
            if (!attendeeInfo.Mobile.IsNullOrWhiteSpace() && attendeeInfo.Mobile.Length >= 4)
            {
                attendeeInfo.MobilePart = attendeeInfo.Mobile.Substring(attendeeInfo.Mobile.Length - 4);
            }
            // An existing entry is replaced by a new snapshot, so fields that are now empty
            // overwrite the older values.
            if (_caches.ContainsKey(attendeeId))
            {
                _caches[attendeeId] = attendeeInfo;
            }
            else
            {
                _caches.Add(attendeeId, attendeeInfo);
            }
        }

        public void RemoveAttendee(string attendeeId)
        {
            // Removing an id that is not cached does nothing.
            if (_caches.ContainsKey(attendeeId))
            {
                _caches.Remove(attendeeId);
            }
        }

        public void Clear()
        {
            _caches.Clear();
        }
    }
}
