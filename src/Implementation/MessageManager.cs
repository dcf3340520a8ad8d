/*
 * Fetches a message text from a remote service by language and message code, issuing a GET through
 * a ServiceConnector created once in the constructor and reused for every call.
 */
using Quarebex.APIs.Common.Interfaces;
using Microsoft.AspNetCore.Http;

namespace Quarebex.APIs.Common.Implementation
{
    public class MessageManager : IMessageManager
    {
        private string _baseUrl;
        private IServiceConnector _serviceConnector;
        private readonly IHttpContextAccessor _httpContextAccessor;

        /// <summary>
        /// The connector forwards the current request's headers when an accessor is given.
        /// </summary>
        public MessageManager(string baseUrl, IHttpContextAccessor httpContextAccessor = null)
        {
            _baseUrl = baseUrl;
            _httpContextAccessor = httpContextAccessor;
            _serviceConnector = new ServiceConnector(_httpContextAccessor);
        }

        public async Task<string> GetMessage(string languageCode, string messageCode)
        {

            // Codes are inserted as given; base "B" with "en" and "E01" yields
            // "B?languageCode=en&messageCode=E01".
            string uri = _baseUrl + $"?languageCode={languageCode}&messageCode={messageCode}";
            var res = await _serviceConnector.GetAsyncForSubmitData(string.Empty, uri);
            return res.ToString();

        }
    }
}
