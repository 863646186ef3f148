/*
 * Gate holds one gate device's connection settings (IP and port, or serial port, baud and frame
 * structure), its check-in, check-out, direction and face options, and its warning settings.
 * GateLog records one passage through a gate with time, attendee, direction, result and check-in
 * point.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate
{
    public class Gate : BaseEntity
    {
        public string DeviceType { get; set; }


        public string CommunicationMode { get; set; }

        public string Ip { get; set; }

        public string Port { get; set; }

        public string GateName { get; set; }

        public string SerialPort { get; set; }

        public string Baud { get; set; }

        public string FrameStructure { get; set; }



        public bool IsDirectionCheck { get; set; }


        public bool IsCheckIn { get; set; }


        public bool IsCheckOut { get; set; }


        public bool FaceIdentify { get; set; }


        public string WarnContinue { get; set; }


        public string WarnInterval { get; set; }

        /// <summary>
        /// Every new Gate starts with this status text until something assigns another; port, baud
        /// and warning values are likewise kept as strings, not numbers.
        /// </summary>
        public string Status { get; set; } = "未连接";
    }

    public class GateLog : BaseEntity
    {
        public string GateName { get; set; }

        public bool FaceIdentify { get; set; }

        public DateTime RecordDateTime { get; set; }

        public string AttendeeId { get; set; }

        public string AttendeeName { get; set; }

        public string RecordId { get; set; }

        public string Direction { get; set; }

        public string Result { get; set; }
        public string CheckinPointId { get; set; }
    }

}
