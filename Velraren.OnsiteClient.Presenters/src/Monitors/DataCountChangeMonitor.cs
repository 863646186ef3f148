/*
 * Keeps the selected bvent's cached data in step with DataCountChanged notifications on the
 * EventBus. Start subscribes the handler and Stop removes it. The handler ignores events for
 * another bvent, events with no changed items, and events that arrive when no bvent is selected.
 * Changed BventField or RegPathField entities are merged into the selected bvent's field list by
 * Id. Changed BadgeTemplate entities are passed to the IBadgeTemplateCenter component after it has
 * been initialised for that bvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Infrastructure.EventDispatch.EventArgs;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters.Print;

namespace Velraren.OnsiteClient.Presenters.Monitors
{
    /// <summary>
    /// 应用数据变化监视器
    /// </summary>
    public class DataCountChangeMonitor
    {
        public static readonly DataCountChangeMonitor
            DefaultMonitor = new DataCountChangeMonitor();

        private DataCountChangeMonitor()
        {
        }

        public void Start()
        {
            // Unsubscribing first means a second Start call does not leave this handler registered
            // twice.
            EventBus.UnSubscribe<DataCountChangedEventArgs>("DataCountChanged", OnDataCountChanged);
            EventBus.Subscribe<DataCountChangedEventArgs>("DataCountChanged", OnDataCountChanged);
        }

        public void Stop()
        {
            EventBus.UnSubscribe<DataCountChangedEventArgs>("DataCountChanged", OnDataCountChanged);
        }

        private void OnDataCountChanged(object sender, DataCountChangedEventArgs e)
        {
            if (e.BventId != Settings.SelectedBventId || e.ChangedDataCount <= 0 ||
                Settings.SelectedBvent==null)
                return;
            if (e.DataType == typeof(BventField) || e.DataType == typeof(RegPathField))
            {
                // RegPathField entities also go through this cast to BventField, so they must be
                // BventField instances.
                var bventFileds = e.Entities.Cast<BventField>();
                var myFields = Settings.SelectedBvent.BventFields;
                foreach (var bventField in bventFileds)
                {
                    var existBventField = myFields.FirstOrDefault(t => t.Id == bventField.Id);
                    // Replaces fields by Id: a field with the same Id is removed and the new one
                    // appended, so updated fields move to the end of the list.
                    if (existBventField != null) myFields.Remove(existBventField);
                    myFields.Add(bventField);
                }
            }
            else if (e.DataType == typeof(BadgeTemplate))
            {
                // `as` yields null when Entities is not a List<BadgeTemplate>, and Refresh then
                // receives null.
                var badges = e.Entities as List<BadgeTemplate>;
                var center = ModelContainer.GetComponent<IBadgeTemplateCenter>();
                // Blocks the event thread until the center has loaded this bvent's templates, so
                // Refresh is applied on top of loaded data.
                center.InitializeAsync(e.BventId).Wait();
                center.Refresh(e.BventId, badges);
            }
        }
    }
}
