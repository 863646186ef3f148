using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Velraren.OnsiteClient.FaceIdentify;
using Velraren.OnsiteClient.FaceIdentify.Engines;
using Xunit;

namespace OnsiteClient.Tests
{
    public class FaceIdentifyTests
    {
        /// <summary>A PNG picture: a light-to-dark gradient at the given angle with an ellipse on it.</summary>
        private static byte[] Picture(float angle, Rectangle ellipse)
        {
            using (var bitmap = new Bitmap(240, 240))
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, 240, 240), Color.White, Color.Black, angle))
            using (var ms = new MemoryStream())
            {
                g.FillRectangle(brush, 0, 0, 240, 240);
                g.FillEllipse(Brushes.SaddleBrown, ellipse);
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>Feeds the picture as a camera does, a frame every 200 ms, until the engine answers for it.</summary>
        private static FaceIdentifyResult Identify(ManyPersonFaceIdentifyEngine engine, byte[] picture)
        {
            var base64 = Convert.ToBase64String(picture);
            FaceIdentifyResult result = null;
            var done = new ManualResetEventSlim();
            EventHandler<FaceIdentifyCompletedEventArgs> handler = (s, e) =>
            {
                if (e.Base64ImageData == base64)
                {
                    result = e.IdentifyResult;
                    done.Set();
                }
            };
            engine.FaceIdentityCompleted += handler;
            for (int i = 0; i < 50 && !done.IsSet; i++)
            {
                engine.AddNew("data:image/png;base64," + base64, false);
                done.Wait(200);
            }
            engine.FaceIdentityCompleted -= handler;
            Assert.True(done.IsSet);
            return result;
        }

        [Fact]
        public void RemoteIdentifyFindsOnlyTheCreatedPerson()
        {
            var groupId = "bvent" + Guid.NewGuid().ToString("N");
            var known = Picture(0f, new Rectangle(70, 40, 100, 150));
            var file = Path.Combine(Path.GetTempPath(), groupId + ".png");
            File.WriteAllBytes(file, known);
            try
            {
                // the person id is "<group>_<attendee>", as the search results are read back
                var created = FaceApiFactory.GetFaceApi().CreatePersonAsync(groupId, "张三", new Uri(file).AbsoluteUri, groupId + "_A001").Result;
                Assert.True(created.IsSuccessed, created.ErrorMessage);

                var engine = new ManyPersonFaceIdentifyEngine(groupId);
                try
                {
                    var found = Identify(engine, known);
                    Assert.Equal(FaceIdentifyResultType.Success, found.ResultType);
                    Assert.Equal("A001", found.Results.Single().Candidates.First().PersonId);

                    var stranger = Identify(engine, Picture(90f, new Rectangle(20, 120, 200, 80)));
                    Assert.Equal(FaceIdentifyResultType.FaceNoMatch, stranger.ResultType);
                }
                finally
                {
                    engine.Stop();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
