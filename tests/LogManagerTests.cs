/*
 * Tests LogManager against a FakeService: the URL each entry is posted to, the JSON fields it
 * carries, and that no call throws when nothing is listening.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.Implementation;
using Quarebex.APIs.Common.Interfaces;

namespace Quarebex.APIs.Common.Tests
{
    public class LogManagerTests
    {
        [Fact]
        public async Task LogPostsSuccessesToLogAndFailuresToLogError()
        {
            using var service = new FakeService();
            var context = new DefaultHttpContext();
            // This header is expected to reappear as the entry's CorrelationId.
            context.Request.Headers["X-Correlation-ID"] = "corr-7";
            ILogManager logManager = new LogManager(service.Url, new HttpContextAccessor { HttpContext = context });

            // A true success flag posts to /api/Logger/Log and a false one to
            // /api/Logger/LogError, in call order.
            await logManager.Log("CM", "AddCattle", "U1", "saved", true, new { CattleId = "C1" });
            await logManager.Log("CM", "AddCattle", "U1", "failed", false);

            var requests = service.Requests;
            Assert.Equal(new[] { "/api/Logger/Log", "/api/Logger/LogError" }, requests.Select(r => r.PathAndQuery));
            var entry = JsonDocument.Parse(requests[0].Body).RootElement;
            // AppName is fixed by LogManager, not passed by the caller.
            Assert.Equal("Quarebex", entry.GetProperty("AppName").GetString());
            Assert.Equal("CM", entry.GetProperty("ModuleName").GetString());
            Assert.Equal("AddCattle", entry.GetProperty("MethodName").GetString());
            // Message and Payload are sent as JSON text: "saved" keeps its quotes, the anonymous
            // object becomes {"CattleId":"C1"}, and an omitted payload becomes "null".
            Assert.Equal("\"saved\"", entry.GetProperty("Message").GetString());
            Assert.Equal("{\"CattleId\":\"C1\"}", entry.GetProperty("Payload").GetString());
            Assert.Equal("U1", entry.GetProperty("RequestedBy").GetString());
            Assert.Equal("corr-7", entry.GetProperty("CorrelationId").GetString());
            Assert.Equal("null", JsonDocument.Parse(requests[1].Body).RootElement.GetProperty("Payload").GetString());
        }

        [Fact]
        public async Task LogTestPostsToLogWithoutAUserAndNeitherFormThrowsWhenTheServiceIsDown()
        {
            using var service = new FakeService();
            // A null accessor is accepted; LogTest then posts an entry with no RequestedBy
            // property.
            await new LogManager(service.Url, null).LogTest("CM", "Ping", "hello");

            var request = Assert.Single(service.Requests);
            Assert.Equal("/api/Logger/Log", request.PathAndQuery);
            Assert.False(JsonDocument.Parse(request.Body).RootElement.TryGetProperty("RequestedBy", out _));

            // The test expects nothing to answer at port 1, so these two calls must complete
            // without throwing.
            var down = new LogManager("http://127.0.0.1:1", null);
            await down.Log("CM", "AddCattle", "U1", "saved", true);
            await down.LogTest("CM", "Ping", "hello");
        }
    }
}
