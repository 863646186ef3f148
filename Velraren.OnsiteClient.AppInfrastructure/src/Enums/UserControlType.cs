namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    /// <summary>
    /// 用户控件类型
    /// </summary>
    public enum UserControlType
    {
        /// <summary>
        /// 表单页面
        /// </summary>
        Form = 1,
        /// <summary>
        /// 弹出对话框
        /// </summary>
        Dialog = 2,

    }
}
