/*
 * Holds a card code together with a point in time.
 */
using System;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Devices
{
    public class IdCardTime
    {
        public string Code { get; set; }
        public DateTime Time { get; set; }
    }
}
