/*
 * ResourceLocker.Lock throws this when another thread already holds the resource. It keeps the
 * resource type and id apart from the message, so callers can tell which resource failed without
 * parsing the text.
 */
using System;


namespace Velraren.OnsiteClient.AppInfrastructure.BusinessResourceLock
{
    public class LockResourceFailedException : AppException
    {
        public LockResourceFailedException(string resourceType, string resourceId, string message)
            : this(resourceType, resourceId, message, null)
        {
        }

        public LockResourceFailedException(string resourceType, string resourceId, string message, Exception ex = null)
            : base(message, ex)
        {
            this.ResourceType = resourceType;
            this.ResourceId = resourceId;
        }

        public string ResourceType { get; private set; }
        public string ResourceId { get; private set; }
    }
}
