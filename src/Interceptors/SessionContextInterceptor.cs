/*
 * Rewrites each EF Core command so the database session holds the request's ids while that command
 * runs. The ids come from the ICorrelationContext given at construction, and SqlServerTests shows
 * UseQuarebexCaptureIds filling them from the request's header and token.
 */
using System.Data.Common;
using System.Text;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Interceptors
{
    /// <summary>
    /// Puts the current correlation, trace and farm ids into SQL Server's SESSION_CONTEXT ahead of
    /// every command, each value passed as a parameter.
    /// </summary>
    public class SessionContextInterceptor : DbCommandInterceptor
    {
        private readonly ICorrelationContext _correlationContext;

        public SessionContextInterceptor(ICorrelationContext correlationContext)
        {
            _correlationContext = correlationContext;
        }

        /// <summary>
        /// This hook runs after EF Core creates the command and before it executes, so the added
        /// statements and parameters travel with the command itself.
        /// </summary>
        public override DbCommand CommandInitialized(CommandEndEventData eventData, DbCommand result)
        {
            // The property names serve both as the session-context keys and as parameter-name
            // suffixes.
            var ids = new Dictionary<string, string?>
            {
                [nameof(ICorrelationContext.RequestCorrelationId)] = _correlationContext.RequestCorrelationId,
                [nameof(ICorrelationContext.SessionCorrelationId)] = _correlationContext.SessionCorrelationId,
                [nameof(ICorrelationContext.TraceId)] = _correlationContext.TraceId,
                [nameof(ICorrelationContext.FarmId)] = _correlationContext.FarmId,
            };

            var prefix = new StringBuilder();
            foreach (var (key, value) in ids)
            {
                // Null or empty ids are skipped; when all are, the command text stays unchanged.
                if (string.IsNullOrEmpty(value))
                    continue;

                var parameter = result.CreateParameter();
                parameter.ParameterName = "@SessionContext" + key;
                parameter.Value = value;
                result.Parameters.Add(parameter);
                // Only the fixed key and parameter name enter the text; the value travels as a
                // parameter. With just FarmId "F1", the text gains "EXEC sp_set_session_context
                // N'FarmId', @SessionContextFarmId;" followed by a newline.
                prefix.Append($"EXEC sp_set_session_context N'{key}', {parameter.ParameterName};\n");
            }

            if (prefix.Length > 0)
                result.CommandText = prefix + result.CommandText;

            return result;
        }
    }
}
