/*
 * Tests ServiceConnector against a FakeService: that every overload forwards the current request's
 * headers and returns the reply body, which overloads add a bearer token, which headers are
 * skipped, and what a failed status gives.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Enums;
using Quarebex.APIs.Common.Implementation;
using Quarebex.APIs.Common.Interfaces;

namespace Quarebex.APIs.Common.Tests
{
    public class ServiceConnectorTests
    {
        /// <summary>
        /// Wraps a new request holding the given headers in an accessor, as the connector would see
        /// during a real request.
        /// </summary>
        private static IHttpContextAccessor RequestWith(params (string Name, string Value)[] headers)
        {
            var context = new DefaultHttpContext();
            foreach (var (name, value) in headers)
                context.Request.Headers[name] = value;
            return new HttpContextAccessor { HttpContext = context };
        }

        [Fact]
        public async Task EveryFormCallsTheServiceWithTheRequestsHeadersAndReturnsItsBody()
        {
            using var service = new FakeService();
            var url = service.Url + "/api/Thing";
            var accessor = RequestWith(("X-Correlation-ID", "corr-1"), ("X-Access-Token", "access-1"), ("X-Requesting-App", "farmer-app"));
            IServiceConnector connector = new ServiceConnector(accessor);
            var form = new List<KeyValuePair<string, string>> { new("cattleId", "C1") };

            // The calls run in this order, so indexes 0 to 7 in the assertions below refer to
            // these lines.
            var results = new[]
            {
                await connector.GetAsync(form, url),
                await connector.GetAsync("{}", "tok", url),
                await connector.GetAsyncForSubmitData("tok", url),
                await connector.PostAsync(form, url),
                await connector.PostAsync(new MultipartFormDataContent { { new StringContent("C1"), "cattleId" } }, "tok", url),
                await connector.PostAsync("{\"a\":1}", "tok", url),
                await connector.PostAsync("{\"a\":1}", url),
                await connector.PostAsyncForSubmitData("{\"a\":1}", "tok", url),
            };

            Assert.All(results, r => Assert.Equal("ok", r));
            var requests = service.Requests;
            // GetAsync with data and a token sends POST, while GetAsyncForSubmitData sends GET.
            Assert.Equal(new[] { "GET", "POST", "GET", "POST", "POST", "POST", "POST", "POST" }, requests.Select(r => r.Method));
            Assert.All(requests, r =>
            {
                Assert.Equal("/api/Thing", r.PathAndQuery);
                Assert.Equal("corr-1", r.Headers["X-Correlation-ID"]);
                Assert.Equal("access-1", r.Headers["X-Access-Token"]);
                Assert.Equal("farmer-app", r.Headers["X-Requesting-App"]);
            });
            // Index 3, the key-value overload of PostAsync, sends a form-encoded body; index 5
            // sends the JSON string unchanged.
            Assert.Equal("cattleId=C1", requests[3].Body);
            Assert.Equal("{\"a\":1}", requests[5].Body);
            // Only the overloads that take a token (indexes 1, 2, 4, 5 and 7) send "Authorization:
            // Bearer tok".
            Assert.Equal(new[] { 1, 2, 4, 5, 7 }, Enumerable.Range(0, 8).Where(i => requests[i].Headers["Authorization"] == "Bearer tok"));
        }

        [Fact]
        public async Task HeadersAreForwardedOnlyWhenTheCurrentRequestHasThem()
        {
            using var service = new FakeService();

            // Neither a null accessor nor a header whose value is empty leads to forwarding, so no
            // forwarded header reaches the service.
            await new ServiceConnector(null).PostAsync("{}", service.Url);
            await new ServiceConnector(RequestWith(("X-Correlation-ID", ""))).PostAsync("{}", service.Url);

            Assert.Equal(2, service.Requests.Count);
            Assert.All(service.Requests, r =>
            {
                Assert.Null(r.Headers["X-Correlation-ID"]);
                Assert.Null(r.Headers["X-Access-Token"]);
                Assert.Null(r.Headers["X-Requesting-App"]);
            });
        }

        [Fact]
        public async Task AFailedStatusGivesAnEmptyStringOrAFailureWithTheUpstreamMessage()
        {
            // Every reply in this test has status 404.
            using var service = new FakeService { Status = 404, Answer = "{\"message\":\"Cattle not found\"}" };
            IServiceConnector connector = new ServiceConnector(null);

            // On failure the plain token form of PostAsync returns an empty string.
            Assert.Equal(string.Empty, await connector.PostAsync("{}", "tok", service.Url));
            // The SubmitData forms return a FAILURE ResponseModel instead; a JSON body with a
            // message becomes its Data unchanged.
            var withMessage = Assert.IsType<ResponseModel>(await connector.GetAsyncForSubmitData("tok", service.Url));

            // A body that is not JSON is expected to come back wrapped, as {"message":"UPSTREAM
            // RETURNED : down for upkeep"}.
            service.Answer = "down for upkeep";
            var withoutMessage = Assert.IsType<ResponseModel>(await connector.PostAsyncForSubmitData("{}", "tok", service.Url));

            Assert.Equal(ResponseStatus.FAILURE, withMessage.Status);
            Assert.Equal("{\"message\":\"Cattle not found\"}", JsonSerializer.Serialize(withMessage.Data));
            Assert.Equal(ResponseStatus.FAILURE, withoutMessage.Status);
            Assert.Equal("{\"message\":\"UPSTREAM RETURNED : down for upkeep\"}", JsonSerializer.Serialize(withoutMessage.Data));
        }
    }
}
