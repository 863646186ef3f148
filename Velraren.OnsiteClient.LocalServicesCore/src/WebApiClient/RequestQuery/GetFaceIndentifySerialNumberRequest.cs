/*
 * Carries an SDK type and a device id for fetching a face-identify serial number.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class GetFaceIndentifySerialNumberRequest
    {
        /// <summary>
        /// SdkType
        /// </summary>
        public string SdkType { get; set; }

        /// <summary>
        /// 设备id
        /// </summary>
        public string DeviceId { get; set; }
    }
}
