/*
 * States of the external display screen.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    /// <summary>
    /// 大屏状态
    /// </summary>
    public enum ScreenState
    {
        /// <summary>展示中</summary>
        Displaying = 0,
        /// <summary>创建中</summary>
        Creating = 1,
        /// <summary>编辑中</summary>
        Editing = 2,
        /// <summary>预览中</summary>
        Previewing = 3,
        /// <summary>
        /// These are aliases. Default and Round equal Displaying (0), NewModel equals Creating (1),
        /// and Edit and ExistedModel equal Editing (2).
        /// </summary>
        Default = Displaying,
        Round = Displaying,
        NewModel = Creating,
        Edit = Editing,
        ExistedModel = Editing
    }
}
