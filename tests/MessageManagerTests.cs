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
            IMessageManager messageManager = new MessageManager(service.Url + "/api/Message/GetMessage");

            var message = await messageManager.GetMessage("en", "INSEMINATION_SAVED");

            Assert.Equal("Insemination saved", message);
            var request = Assert.Single(service.Requests);
            Assert.Equal("GET", request.Method);
            Assert.Equal("/api/Message/GetMessage?languageCode=en&messageCode=INSEMINATION_SAVED", request.PathAndQuery);
        }
    }
}
