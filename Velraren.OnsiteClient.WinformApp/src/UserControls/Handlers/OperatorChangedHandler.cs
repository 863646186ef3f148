/*
 * Callback signature that receives a condition operator as a plain string.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.Handlers
{
    public delegate void OperatorChangedHandler(string conditionOperator);
}
