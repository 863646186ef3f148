/*
 * Declares the layer kinds and the fixed quarter-turn rotation steps a layer can take.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    public enum LayerType
    {
        Rectange,

        Text
    }

    //旋转角度
    public enum RotationAngleType
    {
        /// <summary>
        /// Values are the angles in degrees; the layer code casts them to int and passes them
        /// straight to rotation math, where 0 and 360 both leave the rectangle unrotated.
        /// </summary>
        None = 0,
        Angle90 = 90,
        Angle180 = 180,
        Angle270 = 270,
        Angle360 = 360
    }
}
