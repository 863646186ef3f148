/*
 * Names one lockable resource by type and id, and is the dictionary key in ResourceLocker, so
 * Equals and GetHashCode must agree. Type is compared with ordinal string inequality and id with
 * invariant-culture comparison. GetHashCode adds the type hash to 37 XOR the id hash and calls
 * both strings directly, so neither may be null; ResourceLocker rejects null and empty values
 * before building keys.
 */
using System;

namespace Velraren.OnsiteClient.AppInfrastructure.BusinessResourceLock
{
    internal class ResourceLockKey
    {
        public ResourceLockKey(string resourceType, string resourceId)
        {
            ResourceType = resourceType;
            ResourceId = resourceId;
        }

        public string ResourceType { get; private set; }
        public string ResourceId { get; private set; }

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            ResourceLockKey key = obj as ResourceLockKey;
            if (key == null)
            {
                return false;
            }
            if (ResourceType != key.ResourceType)
            {
                return false;
            }
            if (!String.Equals(ResourceId, key.ResourceId, StringComparison.InvariantCulture))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return ResourceType.GetHashCode() + (37 ^ ResourceId.GetHashCode());
        }
    }
}
