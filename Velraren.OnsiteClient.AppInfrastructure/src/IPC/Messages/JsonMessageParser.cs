/*
 * Converts MessageBody envelopes to and from JSON with Newtonsoft.Json.
 */
using Velraren.OnsiteClient.Infrastructure;
using Newtonsoft.Json;
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.IPC.Messages
{
    public class JsonMessageParser
    {
        /// <summary>
        /// Returns false and logs on any deserialization exception. JSON members that do not match
        /// T are skipped, and input "null" returns true with a null body.
        /// </summary>
        public bool TryParse<T>(string message, out MessageBody<T> body)
        {
            body = null;
            try
            {
                body = JsonConvert.DeserializeObject<MessageBody<T>>(message);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        public string ConvertToString<T>(MessageBody<T> body)
        {
            return JsonConvert.SerializeObject(body);
        }
    }
}
