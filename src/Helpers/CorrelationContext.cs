/*
 * Supplies request, session, trace and farm identifiers both inside and outside an HTTP request.
 * Each getter checks a static AsyncLocal override and an HTTP-side source: request items, user
 * claims, or the current Activity. Every result passes through Truncate. Setters write only the
 * override, which flows with the current async execution context and is shared by all instances.
 * Assigning null clears an override, so the HTTP-side source is used again.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using System.Diagnostics;
using Microsoft.AspNetCore.Http.Features;

namespace Quarebex.APIs.Common.Helpers
{
	public class CorrelationContext : ICorrelationContext
	{
		public const string CorrelationIdHeader = "X-Correlation-ID";
		public const string SessionCorrelationIdClaim = "SessionCorrelationId";
		public const string FarmIdClaim = "farmId";
		private const int MaxLength = 64;

		private readonly IHttpContextAccessor _httpContextAccessor;

		// AsyncLocal overrides for worker/consumer context (no HttpContext available)
		private static readonly AsyncLocal<string?> _requestOverride = new();
		private static readonly AsyncLocal<string?> _sessionOverride = new();
		private static readonly AsyncLocal<string?> _traceOverride = new();
		private static readonly AsyncLocal<string?> _farmOverride = new();

        private const string EmptyTraceId = "00000000000000000000000000000000";

        public CorrelationContext(IHttpContextAccessor httpContextAccessor)
		{
			_httpContextAccessor = httpContextAccessor;
		}

		/// <summary>
		/// Per-request correlation ID. Set by middleware per HTTP request.
		/// Falls back to AsyncLocal override for worker/consumer processes.
		/// </summary>
		public string? RequestCorrelationId
		{
			get
			{
                if (!string.IsNullOrEmpty(_requestOverride.Value))
                    return Truncate(_requestOverride.Value);

                // Reads the value stored in HttpContext.Items under the header name, not the raw
                // request header.
                if (_httpContextAccessor?.HttpContext?.Items[CorrelationIdHeader]?.ToString() is string httpValue &&
                         !string.IsNullOrEmpty(httpValue))
                    return Truncate(httpValue);

                return null;
            }
			set => _requestOverride.Value = value;
		}

		/// <summary>
		/// Full request trace ID. Populated by Activity.Current for distributed tracing.
		/// Falls back to AsyncLocal override for worker/consumer processes.
		/// </summary>
		public string? TraceId
		{
			get
			{
                // Unlike the other getters, the live Activity wins over the override, which is
                // used only when no valid Activity trace ID exists.
                var activityTraceId = Activity.Current?.TraceId.ToString();

                // Handles null, empty string, and the invalid trace ID (all zeros).
                if (!string.IsNullOrEmpty(activityTraceId) && activityTraceId != EmptyTraceId)
                    return Truncate(activityTraceId);

                return Truncate(_traceOverride.Value);
            }
			set => _traceOverride.Value = value;
		}

		public string? SessionCorrelationId
		{
			get
			{
                if (!string.IsNullOrEmpty(_sessionOverride.Value))
                    return Truncate(_sessionOverride.Value);

                // Takes the first claim of this type from the current user; with no HttpContext or
                // no such claim the result is null.
                return Truncate(_httpContextAccessor?.HttpContext?.User?.Claims?.FirstOrDefault(c =>
                    c.Type == SessionCorrelationIdClaim)?.Value);
            }
			set => _sessionOverride.Value = value;
		}

		public string? FarmId
		{
			get
			{
                if (!string.IsNullOrEmpty(_farmOverride.Value))
                    return Truncate(_farmOverride.Value);

                return Truncate(_httpContextAccessor?.HttpContext?.User?.Claims?.FirstOrDefault(c =>
                    c.Type == FarmIdClaim)?.Value);
            }
			set => _farmOverride.Value = value;
		}

		/// <summary>
		/// Null or empty becomes null, and longer values keep only their first 64 characters, so a
		/// 100-character ID comes back cut to 64.
		/// </summary>
		private static string? Truncate(string? value) =>
			string.IsNullOrEmpty(value) ? null : value[..Math.Min(value.Length, MaxLength)];
	}
}
