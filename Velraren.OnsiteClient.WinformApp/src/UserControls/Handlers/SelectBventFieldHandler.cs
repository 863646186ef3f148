/*
 * Callback signature that passes a BventField together with a boolean checked state.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Handlers
{
    public delegate void SelectBventFieldHandler(BventField bventField, bool isChecked);
}
