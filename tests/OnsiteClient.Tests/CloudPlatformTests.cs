using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using OnsiteClient.CloudPlatform;
using Xunit;

namespace OnsiteClient.Tests
{
    public class CloudPlatformTests
    {
        /// <summary>
        /// Binding port 0 lets the OS choose an unused port. The listener is stopped before
        /// returning so that CloudServer can bind that port.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The last path segment is a tick count, and only records changed after it are listed.
        /// </summary>
        private static JObject GetCheckinRecords(int port, long ticks)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                return JObject.Parse(web.DownloadString($"http://127.0.0.1:{port}/Api/MobileHttpAggregator/CheckinRecords/GetDiffPage/b1/1/500/{ticks}"));
            }
        }

        [Fact]
        public void Pushed_checkin_record_is_served_by_diff_page_pull_and_kept_across_restart()
        {
            var dir = Path.Combine(Path.GetTempPath(), "cloud-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var seed = Path.Combine(dir, "seed.json");
            var state = Path.Combine(dir, "state.json");
            File.WriteAllText(seed, "{\"bvents\":[{\"Id\":\"b1\",\"MainBventId\":\"b1\",\"LatestUpdatedDate\":\"2025-01-10T09:00:00\"}]}");
            // These ticks are taken before the push, so asking from them must list the pushed
            // record.
            var before = DateTime.Now.Ticks;

            var port = FreePort();
            using (var server = new CloudServer(seed, state, Path.Combine(dir, "files")))
            {
                server.Start(port);
                using (var web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var pushed = web.UploadString($"http://127.0.0.1:{port}/api/MobileHttpAggregator/Deliveries/BatchSaveOrUpdateCheckInRecord",
                        "{\"CheckInRecords\":[{\"Id\":\"r1\",\"BventId\":\"b1\",\"AttendeeId\":\"a1\",\"NeedUpload\":true}]}");
                    // The endpoint answers with the JSON literal true.
                    Assert.Equal("true", pushed);
                }

                var page = GetCheckinRecords(port, before);
                Assert.True((int)page["PageSize"] > 0);
                Assert.Equal("r1", (string)page["List"].Single()["Id"]);
                // Asked from a minute ahead of now, nothing has changed since then, so the list is
                // empty.
                Assert.Empty(GetCheckinRecords(port, DateTime.Now.AddMinutes(1).Ticks)["List"]);
            }

            // A new port and a new server on the same seed and state files: the record must now
            // come from what the first server stored.
            port = FreePort();
            using (var server = new CloudServer(seed, state, Path.Combine(dir, "files")))
            {
                server.Start(port);
                Assert.Equal("a1", (string)GetCheckinRecords(port, before)["List"].Single()["AttendeeId"]);
            }
            // Removes the temporary folder with everything both servers wrote.
            Directory.Delete(dir, true);
        }
    }
}
