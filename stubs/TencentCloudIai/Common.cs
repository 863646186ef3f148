// Stands in for the cloud SDK's common part: credential, client profiles and the SDK's exception.
using System;

namespace TencentCloud.Common
{
    public class Credential
    {
        public string SecretId { get; set; }
        public string SecretKey { get; set; }
    }

    /// <summary>
    /// A failed call. The service's own answer ("Code: message") is the inner exception, and the
    /// message repeats it.
    /// </summary>
    public class TencentCloudSDKException : Exception
    {
        public TencentCloudSDKException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace TencentCloud.Common.Profile
{
    public class HttpProfile
    {
        /// <summary>Seconds; kept only, the calls here never leave the process.</summary>
        public int Timeout { get; set; }
    }

    public class ClientProfile
    {
        public HttpProfile HttpProfile { get; set; }
    }
}
