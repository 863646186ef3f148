using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Model.WebApiClient;
using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Contexts;
using Xunit;

namespace OnsiteClient.Tests
{
    public class WebApiClientTests
    {
        /// <summary>One request as the listener saw it.</summary>
        private class Received
        {
            public string Method;
            public string PathAndQuery;
            public string Body;
            public string ClientId;
        }

        /// <summary>Answers each request with the given status and body, and records what it got.</summary>
        private static (Uri Host, Func<Task<Received>> Next) Listen(Func<Received, (int Status, string Body)> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var host = new Uri($"http://127.0.0.1:{port}/");
            var listener = new HttpListener();
            listener.Prefixes.Add(host.ToString());
            listener.Start();
            return (host, async () =>
            {
                var ctx = await listener.GetContextAsync();
                var got = new Received
                {
                    Method = ctx.Request.HttpMethod,
                    PathAndQuery = ctx.Request.Url.PathAndQuery,
                    Body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd(),
                    ClientId = ctx.Request.Headers["ClientId"]
                };
                var (status, body) = answer(got);
                ctx.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return got;
            });
        }

        private static void Register<T>(Uri host, IApiActionFilter filter = null)
        {
            HttpApi.Register(typeof(T).FullName, typeof(T)).ConfigureHttpApiConfig(c =>
            {
                if (filter != null) c.GlobalFilters.Add(filter);
                c.HttpHost = host;
                c.FormatOptions.UseCamelCase = false;
                c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
            });
        }

        [Fact]
        public async Task Local_api_calls_send_route_query_and_json_body_and_return_typed_results()
        {
            var (host, next) = Listen(r => r.PathAndQuery.StartsWith("/api/devices/CheckUpgradePackage")
                ? (200, "{\"Version\":\"2.0.0.1\",\"IsRequired\":true}")
                : r.PathAndQuery.StartsWith("/api/gate/GetById")
                    ? (200, "{\"GateName\":\"东门\"}")
                    : (200, r.Body));
            Register<IDeviceClientApi>(host);
            Register<IDeviceGateClientApi>(host);

            var upgradeCall = HttpApi.Resolve<IDeviceClientApi>().CheckUpgradePackageAsync("Main", "1.0 beta");
            var upgradeGot = await next();
            var upgrade = await upgradeCall;

            var gateCall = HttpApi.Resolve<IDeviceGateClientApi>().GetByIdAsync("g&1");
            var gateGot = await next();
            var gate = await gateCall;

            var saveCall = HttpApi.Resolve<IDeviceClientApi>().SaveCheckinDeviceAsync(new CheckinDevice { Code = "D01", MacAddress = "00-11" });
            var saveGot = await next();
            var saved = saveCall.ConfigureAwait(false).GetAwaiter().GetResult();

            Assert.Equal("GET /api/devices/CheckUpgradePackage/Main/1.0%20beta", upgradeGot.Method + " " + upgradeGot.PathAndQuery);
            Assert.Equal("2.0.0.1", upgrade.Version);
            Assert.True(upgrade.IsRequired);
            Assert.Equal("/api/gate/GetById?id=g%261", gateGot.PathAndQuery);
            Assert.Equal("东门", gate.GateName);
            Assert.Equal("POST /api/devices/SaveCheckinDevice", saveGot.Method + " " + saveGot.PathAndQuery);
            Assert.Equal("D01", JsonConvert.DeserializeAnonymousType(saveGot.Body, new { Code = "" }).Code);
            Assert.Equal("00-11", saved.MacAddress);
        }

        /// <summary>Adds a header before and turns a status failure into the server's message after, as the project's filters do.</summary>
        private class MessageFilter : ApiActionFilterAttribute
        {
            public override Task OnBeginRequestAsync(ApiActionContext context)
            {
                context.RequestMessage.Headers.Add("ClientId", "PC-1");
                return base.OnBeginRequestAsync(context);
            }

            public override async Task OnEndRequestAsync(ApiActionContext context)
            {
                if (context.Exception is HttpStatusFailureException ex)
                {
                    throw new InvalidOperationException((int)ex.StatusCode + ":" + await ex.ResponseMessage.Content.ReadAsStringAsync(), ex);
                }
            }
        }

        [Fact]
        public async Task A_non_2xx_answer_reaches_the_filter_as_HttpStatusFailureException()
        {
            var (host, next) = Listen(r => (400, "设备编码重复"));
            Register<IDeviceClientApi>(host, new MessageFilter());

            var call = HttpApi.Resolve<IDeviceClientApi>().SaveCheckinDeviceAsync(new CheckinDevice { Code = "D01" });
            var got = await next();
            var error = await Assert.ThrowsAsync<InvalidOperationException>(async () => await call);

            Assert.Equal("PC-1", got.ClientId);
            Assert.Equal("400:设备编码重复", error.Message);
            Assert.IsType<HttpStatusFailureException>(error.InnerException);
        }

        [Fact]
        public async Task A_refused_connection_is_an_HttpApiException_with_the_cause_inside()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Register<IDeviceGateClientApi>(new Uri($"http://127.0.0.1:{port}/"));

            var error = await Assert.ThrowsAsync<HttpApiException>(async () => await HttpApi.Resolve<IDeviceGateClientApi>().GetListAsync());

            Assert.IsNotType<HttpStatusFailureException>(error);
            Assert.NotNull(error.InnerException);
        }
    }
}
