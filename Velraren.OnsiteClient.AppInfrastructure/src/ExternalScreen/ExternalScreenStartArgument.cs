/*
 * Settings for starting one external screen: Bvent, checkin point, state, template, screen type, a
 * System.Drawing.Size, the screen's index in the site, and the IPC port name and route.
 */
using System.Drawing;

namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class ExternalScreenStartArgument
    {
        public string BventId { get; set; }
        public string CheckinPointId { get; set; }
        public ScreenState State { get; set; }
        public string TemplateName { get; set; }
        public string ScreenType { get; set; }
        public Size ScreenSize { get; set; }
        public string ScreenTemplateId { get; set; }
        public int SiteScreenIndex { get; set; }

        public string IpcPortName { get; set; }
        public string IpcRoute { get; set; }
    }
}
