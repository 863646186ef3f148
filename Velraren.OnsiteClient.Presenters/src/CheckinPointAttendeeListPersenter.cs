/*
 * Narrows AttendeeListPersenter to ICheckinPointAttendeeListView views and adds no state or logic
 * of its own, so every behaviour comes from the base class.
 */
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinPointAttendeeListPersenter : AttendeeListPersenter
    {
        public CheckinPointAttendeeListPersenter(ICheckinPointAttendeeListView view) : base(view)
        {
        }
    }
}
