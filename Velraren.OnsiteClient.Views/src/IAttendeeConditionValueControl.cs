/*
 * Condition value control with a single settable IsBetween flag.
 */
namespace Velraren.OnsiteClient.Views
{
    public interface IAttendeeConditionValueControl
    {
         bool IsBetween { get; set; }
    }
    
}
