/*
 * Envelope for every IPC message: Type tells the receiver how to read Body.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC.Messages
{
    public class MessageBody<T>
    {
        public string Type { get; set; }

        public T Body { get; set; }
    }
}
