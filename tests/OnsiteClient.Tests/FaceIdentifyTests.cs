/*
 * Checks the face-identify engines against the face API from FaceApiFactory, using generated
 * pictures rather than photos. Each engine test first makes a fresh group holding one person whose
 * face is the Known picture. It then goes through Identify, which subscribes to the engine's
 * completed event, sends the same frame again until an answer for that exact picture arrives, and
 * unsubscribes. The last test only borrows engines from the Arcsoft pool and returns them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Velraren.OnsiteClient.FaceIdentify;
using Velraren.OnsiteClient.FaceIdentify.ArcFace;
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
        private static FaceIdentifyCompletedEventArgs Identify(ManyPersonFaceIdentifyEngine engine, byte[] picture)
        {
            var base64 = Convert.ToBase64String(picture);
            FaceIdentifyCompletedEventArgs result = null;
            var done = new ManualResetEventSlim();
            EventHandler<FaceIdentifyCompletedEventArgs> handler = (s, e) =>
            {
                // Answers for other frames, such as an earlier picture still in the engine, are
                // ignored by comparing the bare Base64 text. The frame is sent with a data URI
                // prefix, so the event is expected to carry the text without it.
                if (e.Base64ImageData == base64)
                {
                    result = e;
                    done.Set();
                }
            };
            engine.FaceIdentityCompleted += handler;
            // There are at most 50 rounds of 200 ms, about 10 seconds, before the assertion below
            // fails. Each round sends the frame again, as a camera keeps doing, until the handler
            // has seen an answer.
            for (int i = 0; i < 50 && !done.IsSet; i++)
            {
                engine.AddNew("data:image/png;base64," + base64, false);
                done.Wait(200);
            }
            engine.FaceIdentityCompleted -= handler;
            Assert.True(done.IsSet);
            return result;
        }

        /// <summary>
        /// Known and Stranger differ in gradient angle and in the ellipse's place and shape, and
        /// that difference is what the engine must tell apart.
        /// </summary>
        private static readonly byte[] Known = Picture(0f, new Rectangle(70, 40, 100, 150));
        private static readonly byte[] Stranger = Picture(90f, new Rectangle(20, 120, 200, 80));

        /// <summary>A new group holding one person, attendee A001, whose face is the Known picture.</summary>
        private static string CreateGroupWithKnownPerson()
        {
            // A fresh GUID gives each test its own group, so persons from other groups cannot
            // match.
            var groupId = "bvent" + Guid.NewGuid().ToString("N");
            var file = Path.Combine(Path.GetTempPath(), groupId + ".png");
            File.WriteAllBytes(file, Known);
            try
            {
                // the person id is "<group>_<attendee>", as the search results are read back
                var created = FaceApiFactory.GetFaceApi().CreatePersonAsync(groupId, "张三", new Uri(file).AbsoluteUri, groupId + "_A001").Result;
                Assert.True(created.IsSuccessed, created.ErrorMessage);
                return groupId;
            }
            finally
            {
                // The temp picture is deleted whether or not the person was created.
                File.Delete(file);
            }
        }

        [Fact]
        public void RemoteIdentifyFindsOnlyTheCreatedPerson()
        {
            var engine = new ManyPersonFaceIdentifyEngine(CreateGroupWithKnownPerson());
            try
            {
                // Single requires exactly one face result, and that result's first candidate must
                // be A001.
                var found = Identify(engine, Known).IdentifyResult;
                Assert.Equal(FaceIdentifyResultType.Success, found.ResultType);
                Assert.Equal("A001", found.Results.Single().Candidates.First().PersonId);

                Assert.Equal(FaceIdentifyResultType.FaceNoMatch, Identify(engine, Stranger).IdentifyResult.ResultType);
            }
            finally
            {
                engine.Stop();
            }
        }

        [Fact]
        public void SinglePersonEngineCountsFailuresUntilASuccessOnCompressedFrames()
        {
            var engine = new SinglePersonFaceIdentifyEngine(CreateGroupWithKnownPerson());
            try
            {
                // Stranger goes first, so there is a failure to count before the Known frame
                // brings the count back to 0.
                var failed = Identify(engine, Stranger);
                Assert.Equal(FaceIdentifyResultType.FaceNoMatch, failed.IdentifyResult.ResultType);
                Assert.True(failed.ContinuousFailedCount >= 1);
                // the frame searched is the compressed one, half the height (240 -> 120)
                Assert.Equal(120, failed.Image.Height);

                var found = Identify(engine, Known);
                Assert.Equal(FaceIdentifyResultType.Success, found.IdentifyResult.ResultType);
                Assert.Equal(0, found.ContinuousFailedCount);
            }
            finally
            {
                engine.Stop();
            }
        }
    

        [Fact]
        public void EnginesTakenPastTheEmptiedPoolAreEachHeldByOneCallerOnly()
        {
            // Eight engines are taken and none is returned until the end, so a later call cannot
            // be served by an engine already out. Equal distinct and total counts show that no
            // instance came twice.
            var taken = Enumerable.Range(0, 8).Select(_ => Arcsoft_Face_Action.GetEngine()).ToList();
            try
            {
                Assert.Equal(taken.Count, taken.Distinct().Count());
            }
            finally
            {
                // Each engine taken goes back to the pool, even when the assertion fails.
                taken.ForEach(Arcsoft_Face_Action.PutEngine);
            }
        }
    }
}
