/*
 * Contract for uploading a local image file for one event, returning a string.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload
{
    internal interface IBventImageUploader
    {
        string EventId { get; }
        string Upload(string srcPath, string copyNewPathToLocalDir = "");
    }
}
