/*
 * Registers the tracing services and exposes the matching middleware hook. AddQuarebexTracing also
 * applies the process-wide trace id setup at registration time.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Quarebex.APIs.Common.Interceptors;
using Quarebex.APIs.Common.Middleware;

namespace Quarebex.APIs.Common.Helpers
{
    public static class TracingServiceCollectionExtensions
    {
        public static IServiceCollection AddQuarebexTracing(this IServiceCollection services)
        {
            TraceContextGuard.Ensure();
            services.AddSingleton<ICorrelationContext, CorrelationContext>();
            services.AddSingleton<SessionContextInterceptor>();
            services.AddHttpContextAccessor();
            return services;
        }

        /// <summary>
        /// Middleware runs in the order it is registered, so the point where this is called decides
        /// which later components run after it.
        /// </summary>
        public static IApplicationBuilder UseQuarebexCaptureIds(this IApplicationBuilder app)
            => app.UseMiddleware<CaptureIdsMiddleware>();
    }

}
