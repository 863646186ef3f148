/*
 * Integer codes returned by layer hit testing: -1 outside the work area, 100 inside it.
 */
namespace Velraren.OnsiteClient.BadgeDesigner.Layers
{
    internal class HitTestResult
    {
        
        public const int PointNotInWorkArea = -1;
        
        public const int PointInWorkArea = 100;
        
        public HitTestResult()
        {
        }
    }
}
