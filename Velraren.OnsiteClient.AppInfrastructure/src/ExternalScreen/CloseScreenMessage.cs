/*
 * Body parsed from a "CloseScreen" message sent by the screen process.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.ExternalScreen
{
    public class CloseScreenMessage
    {
        public string TemplateId { get; set; }

        public ScreenState State { get; set; }
    }
}
