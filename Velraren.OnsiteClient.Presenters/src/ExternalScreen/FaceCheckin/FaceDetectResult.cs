/*
 * Carries a generated image id and the face rectangles found; LocalDectect fills in at most one,
 * the largest.
 */
using Velraren.OnsiteClient.FaceIdentify.Model;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Presenters.ExternalScreen.FaceCheckin
{
    public class FaceDetectResult
    {
        public string ImageId { get; set; }

        public List<FaceRectangle> FaceRectangles { get; set; }
    }
}
