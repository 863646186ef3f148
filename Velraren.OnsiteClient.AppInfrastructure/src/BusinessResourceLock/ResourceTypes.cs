/*
 * Resource-type names for locking; Attendee is the only one defined.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.BusinessResourceLock
{
    public static class ResourceTypes
    {
        public const string Attendee = "Attendee";
    }
}
