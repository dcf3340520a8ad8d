/*
 * Checks how the tracing helpers expose request identifiers through ICorrelationContext. One test
 * runs a minimal ASP.NET Core pipeline through the capture middleware. The other builds
 * CorrelationContext directly to check values taken from claims and the current Activity,
 * truncation, and overrides made inside a task.
 */
using System.Diagnostics;
using System.Security.Claims;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Tests
{
    public class TracingTests
    {
        /// <summary>
        /// Returns the RequestCorrelationId that the terminal handler reads after the capture
        /// middleware has run; a null header leaves the header unset.
        /// </summary>
        private static async Task<string> CorrelationIdSeenBehindTheMiddleware(string header)
        {
            var services = new ServiceCollection().AddQuarebexTracing().BuildServiceProvider();
            var app = new ApplicationBuilder(services);
            app.UseQuarebexCaptureIds();
            string seen = null;
            app.Run(context =>
            {
                seen = services.GetRequiredService<ICorrelationContext>().RequestCorrelationId;
                return Task.CompletedTask;
            });

            var request = new DefaultHttpContext { RequestServices = services };
            if (header != null)
                request.Request.Headers[CorrelationContext.CorrelationIdHeader] = header;
            // The accessor must hold the request before the pipeline runs, because
            // CorrelationContext reads the request through IHttpContextAccessor, as its
            // construction in the second test shows.
            services.GetRequiredService<IHttpContextAccessor>().HttpContext = request;
            await app.Build()(request);
            return seen;
        }

        [Fact]
        public async Task TheCapturedCorrelationIdReachesTheCorrelationContext()
        {
            Assert.Equal("corr-42", await CorrelationIdSeenBehindTheMiddleware("corr-42"));
            // An empty header is treated like a missing one, and the middleware supplies a fresh
            // GUID instead.
            Assert.True(Guid.TryParse(await CorrelationIdSeenBehindTheMiddleware(""), out _));
        }

        [Fact]
        public async Task IdsComeFromClaimsAndActivityUnlessOverriddenAndAreCutTo64Characters()
        {
            // StartActivity returns null when nothing listens to the source, and the TraceId check
            // below dereferences its result.
            TraceContextGuard.Ensure();
            var context = new DefaultHttpContext
            {
                User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("farmId", "F1"), new Claim("SessionCorrelationId", new string('s', 70)) }, "Bearer")),
            };
            ICorrelationContext ids = new CorrelationContext(new HttpContextAccessor { HttpContext = context });

            using (var activity = new ActivitySource("Quarebex.Tests").StartActivity("request"))
            {
                Assert.Equal(activity.TraceId.ToString(), ids.TraceId);
            }
            Assert.Equal("F1", ids.FarmId);
            Assert.Equal(new string('s', 64), ids.SessionCorrelationId);
            Assert.Null(ids.RequestCorrelationId);
            // No middleware ran, so there is no request id, and once the activity is disposed the
            // trace id is gone too.
            Assert.Null(ids.TraceId);

            await Task.Run(() =>
            {
                ids.FarmId = "F9";
                ids.TraceId = "worker-trace";
                ids.RequestCorrelationId = "worker-request";
                Assert.Equal("F9", ids.FarmId);
                Assert.Equal("worker-trace", ids.TraceId);
                Assert.Equal("worker-request", ids.RequestCorrelationId);
            });
            // The values set inside Task.Run stay there, so the awaiting caller still sees the
            // claim value afterwards.
            Assert.Equal("F1", ids.FarmId);
        }
    }
}
