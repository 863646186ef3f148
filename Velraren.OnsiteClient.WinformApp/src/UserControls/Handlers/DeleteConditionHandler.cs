/*
 * Callback signature for deleting a condition, identified only by a field id string.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.Handlers
{
    public delegate void DeleteConditionHandler(string fieldId);
}
