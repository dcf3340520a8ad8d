/*
 * The per-request ids that SessionContextInterceptor copies into each database command's session
 * context.
 */
namespace Quarebex.APIs.Common.Helpers
{
	public interface ICorrelationContext
	{
		string? RequestCorrelationId { get; set; }
		string? TraceId { get; set; }
		string? SessionCorrelationId { get; set; }
		string? FarmId { get; set; }
	}
}
