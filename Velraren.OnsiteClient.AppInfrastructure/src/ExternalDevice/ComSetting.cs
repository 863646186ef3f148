/*
 * Holds the serial port parameters for a device, using the System.IO.Ports enums for handshake,
 * parity and stop bits, and renders all of them as one labelled line of text.
 */
using System.IO.Ports;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    public class ComSetting
    {
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Handshake Handshake { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public int ReceivedBytesThreshold { get; set; }

        /// <summary>
        /// Writes all seven values as label:value pairs in a fixed order, e.g. "PortName:COM3
        /// BaudRate:9600 Handshake:None ...".
        /// </summary>
        public override string ToString()
        {
            return string.Format("PortName:{0} BaudRate:{1} Handshake:{2} Parity:{3} DataBits:{4} StopBits:{5} ReceivedBytesThreshold:{6}",
                PortName, BaudRate, Handshake, Parity, DataBits, StopBits, ReceivedBytesThreshold);
        }
    }
}
