/*
 * Provides cache key strings, all prefixed with cache:, including per-attendee keys built from an
 * id.
 */
namespace Velraren.OnsiteClient.Infrastructure.Cache
{
    public static class ConstantCacheKey
    {
        public static string KeyOfNewestReciveInfo = "cache:newestreciveinfo";

        public static string KeyOfLatestAttendeeOfIndentifySuccess = "cache:latestattendeeofindentifysuccess";

        private static string _keyOfAttendeePrefix = "cache:attendee_";

        public static string GetKeyOfAttendee(string attendeeId)
        {
            // For id 42 this yields cache:attendee_42.
            return _keyOfAttendeePrefix + attendeeId;
        }
    }
}
