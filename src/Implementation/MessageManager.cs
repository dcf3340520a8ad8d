using Quarebex.APIs.Common.Interfaces;
using Microsoft.AspNetCore.Http;

namespace Quarebex.APIs.Common.Implementation
{
    public class MessageManager : IMessageManager
    {
        private static string _baseUrl;
        private IServiceConnector _serviceConnector;
        private readonly IHttpContextAccessor _httpContextAccessor;

        /// <summary>
        /// The URL is stored in a static field, so every instance uses the URL passed to the most
        /// recently constructed one.
        /// </summary>
        public MessageManager(string baseUrl)
        {
            _baseUrl = baseUrl;
            _serviceConnector = new ServiceConnector(_httpContextAccessor);
        }

        public async Task<string> GetMessage(string languageCode, string messageCode)
        {

            // Both codes are appended as given, so the caller supplies values already fit for a
            // query string.
            string uri = _baseUrl + $"?languageCode={languageCode}&messageCode={messageCode}";
            var res = await _serviceConnector.GetAsyncForSubmitData(string.Empty, uri);
            // Whatever the connector returns is handed back as its string form.
            return res.ToString();

        }
    }
}
