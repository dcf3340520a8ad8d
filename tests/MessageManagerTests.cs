/*
 * Tests that MessageManager fetches a message with a GET request carrying both codes as query
 * parameters and the current correlation id, and returns the response body as the text.
 */
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.Implementation;
using Quarebex.APIs.Common.Interfaces;

namespace Quarebex.APIs.Common.Tests
{
    public class MessageManagerTests
    {
        [Fact]
        public async Task GetMessageAsksTheMessageServiceForTheCodesAndReturnsItsText()
        {
            using var service = new FakeService { Answer = "Insemination saved" };
            var accessor = new HttpContextAccessor { HttpContext = new DefaultHttpContext() };
            accessor.HttpContext.Request.Headers["X-Correlation-ID"] = "corr-1";
            // Unlike LogManager, which gets a base URL and adds its own path, this constructor
            // gets the full endpoint, and only the query string is added.
            IMessageManager messageManager = new MessageManager(service.Url + "/api/Message/GetMessage", accessor);

            var message = await messageManager.GetMessage("en", "INSEMINATION_SAVED");

            Assert.Equal("Insemination saved", message);
            var request = Assert.Single(service.Requests);
            Assert.Equal("GET", request.Method);
            // Both codes arrive as the query parameters languageCode and messageCode.
            Assert.Equal("/api/Message/GetMessage?languageCode=en&messageCode=INSEMINATION_SAVED", request.PathAndQuery);
            Assert.Equal("corr-1", request.Headers["X-Correlation-ID"]);
        }
    }
}
