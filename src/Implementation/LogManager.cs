/*
 * Sends log entries as JSON over HTTP to a logging service whose base address is fixed at
 * construction. Log and LogTest build the same body: message and payload are each serialized to
 * JSON strings, wrapped with module, method and the current request's X-Correlation-ID, then
 * serialized again. Each call creates its own ServiceConnector from the shared accessor. Any
 * exception during a call is caught and discarded, so logging never fails the caller.
 */
using Quarebex.APIs.Common.Interfaces;
using Newtonsoft.Json;
using Serilog;
using Newtonsoft.Json.Linq;
using Microsoft.AspNetCore.Http;
namespace Quarebex.APIs.Common.Implementation
{
    /// <summary>
    /// Sends log entries to the dependency log-service 
    /// </summary>
    public class LogManager : ILogManager
    {
        private readonly string LoggerBaseUri;
        public LogManager(string url, IHttpContextAccessor httpContextAccessor)
        {
            
            _httpContextAccessor = httpContextAccessor;
            LoggerBaseUri = url;
        }
        public IEnumerable<string> FarmServiceBaseURI { get; private set; }
        private readonly IHttpContextAccessor _httpContextAccessor;


        public async Task Log(string module, string method, string userId, object message, bool SuccessFlag, object payload = null, string responseStatus = null)
        {
            try
            {
                IServiceConnector serviceConnector = new ServiceConnector(_httpContextAccessor);
                // Message and Payload are nested as JSON strings inside the outer body; a null
                // payload becomes the text "null". CorrelationId is null when there is no current
                // request or the header is absent.
                dynamic data = new { AppName = "Quarebex", ModuleName = module, MethodName = method, Message = System.Text.Json.JsonSerializer.Serialize(message), Payload = System.Text.Json.JsonSerializer.Serialize(payload), RequestedBy = userId, CorrelationId = _httpContextAccessor?.HttpContext?.Request?.Headers["X-Correlation-ID"].FirstOrDefault() };
                var requestBody = System.Text.Json.JsonSerializer.Serialize(data);
                string loggerApiUri;
                // SuccessFlag picks the endpoint: base "B" becomes "B/api/Logger/Log" on success
                // or "B/api/Logger/LogError" otherwise.
                if (SuccessFlag)
                {
                    loggerApiUri = LoggerBaseUri + "/api/Logger/Log";
                }
                else
                {
                    loggerApiUri = LoggerBaseUri + "/api/Logger/LogError";
                }
                await serviceConnector.PostAsyncForSubmitData(requestBody, string.Empty, loggerApiUri);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as Log but sends no RequestedBy field and always posts to the success endpoint.
        /// </summary>
        public async Task LogTest(string module, string method, object message, object payload = null)
        {
            try
            {
                IServiceConnector serviceConnector = new ServiceConnector(_httpContextAccessor);
                dynamic data = new { AppName = "Quarebex", ModuleName = module, MethodName = method, Message = System.Text.Json.JsonSerializer.Serialize(message), Payload = System.Text.Json.JsonSerializer.Serialize(payload),CorrelationId=_httpContextAccessor?.HttpContext?.Request?.Headers["X-Correlation-ID"].FirstOrDefault()};
                var requestBody = System.Text.Json.JsonSerializer.Serialize(data);
                string loggerApiUri;
                loggerApiUri = LoggerBaseUri + "/api/Logger/Log";           
                await serviceConnector.PostAsyncForSubmitData(requestBody, string.Empty, loggerApiUri);
            }
            catch (Exception)
            {
            }
        }
    }
}
