/*
 * Stores per-event local settings; the face-identification confidence is 60 unless another value
 * is set.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AppAggregate
{
    public class LocalSetting:BaseEntity
    {
        public string BventId { set; get; }


        public int FaceIdentifyConfidence { get; set; } = 60;

        public string TemplateId { get; set; }
    }
}
