/*
 * Lists result codes: 1000 marks success, and 1001 to 1004 mark kinds of failure.
 */
using System;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public enum EnumSystemCode
    {
        Success = 1000,
        Failed = 1001,
        Exception = 1002,
        CommunicationError = 1003,
        Timeout = 1004
    }
}
