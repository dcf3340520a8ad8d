using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Middleware
{
    /// <summary>
    /// Keeps the request's correlation id, or a new one when the header has none, in HttpContext.Items
    /// for CorrelationContext to read.
    /// </summary>
    public class CaptureIdsMiddleware
    {
        private readonly RequestDelegate _next;

        public CaptureIdsMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public Task InvokeAsync(HttpContext context)
        {
            var correlationId = context.Request.Headers[CorrelationContext.CorrelationIdHeader].FirstOrDefault();
            if (string.IsNullOrEmpty(correlationId))
            {
                correlationId = Guid.NewGuid().ToString();
            }

            context.Items[CorrelationContext.CorrelationIdHeader] = correlationId;
            return _next(context);
        }
    }
}
