using System.Collections.Generic;

namespace Velraren.OnsiteClient.FaceIdentify.Model
{
    public class Person
    {
        /// <summary>
        /// 人员组编号
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// 人员编号
        /// </summary>
        public string PersonId { get; set; }
        /// <summary>
        /// 人员称姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 自定义信息
        /// </summary>
        public string UserData { get; set; }

        /// <summary>
        /// 人脸列表上传到人脸识别软件云端后获得的头像ID--单个人脸的多个图片(不是多个人脸的多个图片)
        /// </summary>
        public List<string> PersistedFaceIds { get; set; }
    }
}
