/*
 * Shapes an attendee type for a page: id, name, language and registration path, plus lists of
 * items and tickets, each an id and name pair.
 */
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Attributes;
using System.Collections.Generic;

namespace OnsiteClient.Entity.AddAttendee
{
    public class AttendeeTypePageModel
    {
        public string id { get; set; }

        public string name { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them or iterate over them
        /// at once.
        /// </summary>
        public List<ItemPageModel> items { get; set; } = new List<ItemPageModel>();

        public List<TicketPageModel> tickets { get; set; } = new List<TicketPageModel>();

        public string language { get; set; }
        public string regPathId { get; set; }
    }

    public class ItemPageModel
    {
        public string id { get; set; }

        public string name { get; set; }
    }
    public class TicketPageModel
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
