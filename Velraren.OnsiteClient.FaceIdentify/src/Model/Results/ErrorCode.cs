/*
 * Error codes for results; the nonzero ones use the HTTP status numbers 500 and 504.
 */
using System;

namespace Velraren.OnsiteClient.FaceIdentify.Model.Results
{
    public enum ErrorCode
    {
        None = 0,
        Exception = 500,
        TimeOut = 504
    }
}
