namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    public enum RotateCenterPointType
    {
        /// <summary>
        ///中心
        /// </summary>
        Center = 0,
        /// <summary>
        ///左上角
        /// </summary>
        LeftTop = 1,
        /// <summary>
        ///右上角
        /// </summary>
        RightTop = 2,
        /// <summary>
        ///左下角
        /// </summary>
        LeftBottom = 3,
        /// <summary>
        ///右下角
        /// </summary>
        RightBottom = 4,
        /// <summary>
        ///左侧垂直中心
        /// </summary>
        LeftCenter = 5,
        /// <summary>
        ///右侧垂直中心
        /// </summary>
        RightCenter = 6
    }
}
