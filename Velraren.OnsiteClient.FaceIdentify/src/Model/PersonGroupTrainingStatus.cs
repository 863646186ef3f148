/*
 * Lowercase string constants for the four training states of a person group.
 */
namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    public static class PersonGroupTrainingStatus
    {
        public const string Notstarted = "notstarted";

        public const string Running = "running";

        public const string Succeeded = "succeeded";

        public const string Failed = "failed";
    }
}
