/*
 * Tests the client models against an in-process HttpListener on a free loopback port. Each test
 * registers the client API interfaces at that host the way the app does, then starts a model call.
 * It takes the request with `next()`, which records it and sends the chosen answer, and only then
 * awaits the call's task. The tests check the route and query encoding, the ClientId header, JSON
 * bodies, typed results, and how a failing status becomes an AppNetException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.WebApiClient;
using WebApiClient;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>The models against a small HTTP listener standing in for the local Web API.</summary>
    public class ModelTests
    {
        /// <summary>
        /// Snapshot of one request, taken before it is answered so the asserts can run after the
        /// response is closed.
        /// </summary>
        private class Received
        {
            public string Method;
            public string PathAndQuery;
            public string Body;
            /// <summary>
            /// Null when the header is absent; the first test expects it to equal
            /// WorkStationInfo.Current.ClientId.
            /// </summary>
            public string ClientId;
        }

        /// <summary>Answers each request with the given status and body, and records what it got.</summary>
        private static (Uri Host, Func<Task<Received>> Next) Listen(Func<Received, (int Status, string Body)> answer)
        {
            // Binding to port 0 lets the OS pick a free port; the probe is stopped at once so
            // HttpListener can take the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with "/", which this Uri's string form does.
            var host = new Uri($"http://127.0.0.1:{port}/");
            var listener = new HttpListener();
            listener.Prefixes.Add(host.ToString());
            listener.Start();
            // Each call of the returned function waits for exactly one request, so a test calls it
            // once per model call it starts.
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
                // The test's answer function picks the status and body from what arrived, so one
                // listener can serve several routes.
                var (status, body) = answer(got);
                ctx.Response.StatusCode = status;
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                // Close finishes the response; until then the model's awaited call does not
                // complete.
                ctx.Response.Close();
                return got;
            });
        }

        /// <summary>Registers a local client API as ModelContainer does: the project's global filter and its format options.</summary>
        private static void Register<T>(Uri host)
        {
            // Registered under the interface's full name, so a later Register for the same type
            // points it at the new host.
            HttpApi.Register(typeof(T).FullName, typeof(T)).ConfigureHttpApiConfig(c =>
            {
                c.GlobalFilters.Add(new WebApiLocalGlobalFilter());
                c.HttpHost = host;
                // Keeps PascalCase property names in JSON, which is why the body's "GroupOperator"
                // key is read back as is.
                c.FormatOptions.UseCamelCase = false;
                // FFFFFFF writes up to seven fraction digits but drops trailing zeros, and K adds
                // the offset or Z.
                c.FormatOptions.DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.FFFFFFFK";
            });
        }

        [Fact]
        public async Task Models_send_the_declared_route_query_and_json_body_and_return_typed_results()
        {
            // Requests to GetDetail get an event; every other request gets the page body.
            var (host, next) = Listen(r => r.PathAndQuery.StartsWith("/api/bvent/GetDetail")
                ? (200, "{\"Id\":\"b 1\",\"Title\":\"年会\"}")
                : (200, "{\"pageNo\":2,\"pageSize\":20,\"totalCount\":21,\"list\":[{\"Id\":\"o1\",\"Name\":\"展商甲\"}]}"));
            Register<IBventClientApi>(host);
            Register<IExhibitorClientApi>(host);

            // The call is started but not awaited yet; awaiting it before next() would hang,
            // because nothing answers until the listener takes the request.
            var detailCall = new BventModel().GetDetailAsync("b 1");
            var detailGot = await next();
            var bvent = await detailCall;

            var condition = new AttendeeConditionGroup { GroupOperator = "AND", Conditions = new List<AttendeeCondition>() };
            var pageCall = new ExhibitorModel().GetPaginatedOrganizationsAsync(2, 20, condition);
            var pageGot = await next();
            var page = await pageCall;

            // The space in the id "b 1" reaches the query as %20.
            Assert.Equal("GET /api/bvent/GetDetail?id=b%201", detailGot.Method + " " + detailGot.PathAndQuery);
            Assert.Equal(WorkStationInfo.Current.ClientId, detailGot.ClientId);
            Assert.Equal("年会", bvent.Title);
            // Paging arguments travel in the query while the condition group is the JSON body.
            Assert.Equal("POST /api/exhibitor/GetPaginatedOrganizations?pageNo=2&pageSize=20", pageGot.Method + " " + pageGot.PathAndQuery);
            Assert.Equal("AND", (string)JObject.Parse(pageGot.Body)["GroupOperator"]);
            // The page JSON uses lowerCamel keys, while these asserts read the PascalCase
            // properties.
            Assert.Equal(21, page.TotalCount);
            Assert.Equal("展商甲", page.List.Single().Name);
        }

        [Fact]
        public async Task A_non_2xx_answer_reaches_the_caller_as_the_AppNetException_of_the_global_filter()
        {
            // Every request gets status 500 with a plain-text, non-JSON body.
            var (host, next) = Listen(r => (500, "展商不存在"));
            Register<IExhibitorClientApi>(host);

            var call = new ExhibitorModel().GetExhibitorByIdAsync("b1", "o1");
            var got = await next();
            // The raw response text becomes the exception's message.
            var error = await Assert.ThrowsAsync<AppNetException>(() => call);

            // The exhibitor id goes in the path and the event id in the query.
            Assert.Equal("GET /api/exhibitor/GetExhibitorById/o1?bventId=b1", got.Method + " " + got.PathAndQuery);
            Assert.Equal("展商不存在", error.Message);
        }
    }
}
