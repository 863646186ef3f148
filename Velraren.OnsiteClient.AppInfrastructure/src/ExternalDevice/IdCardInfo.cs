/*
 * ID card fields, all stored as plain strings, including the dates and LocalPic, so values are
 * carried as text without parsing or validation.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalDevice
{
    /// <summary>
    /// 身份证信息
    /// </summary>
    public class IdCardInfo
    {
        public string Name { get; set; }
        public string Gender { get; set; }
        public string Folk { get; set; }
        public string BirthDay { get; set; }
        public string Code { get; set; }
        public string Address { get; set; }
        public string Agency { get; set; }
        public string ExpireStart { get; set; }
        public string ExpireEnd { get; set; }
        public string LocalPic { get; set; }
    }
}
