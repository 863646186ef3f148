/*
 * Editor contract for a ScreenStyleTemplate shown in a UcCefBrowser. It exposes read-only ids,
 * name, type and ScreenState, a settable ScreenSize, and check-in point lists for attendees and
 * for exhibitors.
 */
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using System.Collections.Generic;
using System.Drawing;

namespace Velraren.OnsiteClient.Views
{
    public interface IScreenTemplateView : ISingleEntityOperationView<ScreenStyleTemplate>
    {
        string BventId { get; }
        string TemplateName { get; }
        string ScreenType { get; }
        Size ScreenSize { set; get; }
        string TemplateId { get; }
        ScreenState ScreenState { get; }
        UcCefBrowser Browser { get; }
        /// <summary>
        /// GoBack, CloseScreen, SaveSucceed and the preview start and stop calls are commands a
        /// caller issues to the view.
        /// </summary>
        void GoBack();
        void CloseScreen();
        void SaveSucceed();
        void StartPreview();
        void StopPerview();
        List<CheckinPoint> CheckinPointsForAttendee { set; get; }
        List<CheckinPoint> CheckinPointsForExhibitor { set; get; }
    }
}
