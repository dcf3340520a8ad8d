// Stand-in for SQL Server, which cannot be had here. Added as an EF Core interceptor to a DbContext on
// UseSqlServer, it never opens the connection and plays the server's part for the two statements that
// the library sends: sp_set_session_context and dbo.usp_CheckFarmAccess_Out. Farm grants come from
// farm-access.json beside the program.
using System.Collections.Concurrent;
using System.Data.Common;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Stubs
{
    public class SqlServerStandIn : IDbConnectionInterceptor, IDbCommandInterceptor
    {
        private record Grant(string UserId, string FarmId);

        private static readonly Regex SetSessionContext = new(@"^EXEC sp_set_session_context N'(\w+)', (@\w+)$");
        private static readonly Regex CheckFarmAccess = new(@"^EXEC dbo\.usp_CheckFarmAccess_Out @UserId, @FarmId, @RequestingApp, @HasAccess OUTPUT$");

        private readonly List<Grant> _grants = JsonSerializer.Deserialize<List<Grant>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "farm-access.json")),
            new JsonSerializerOptions(JsonSerializerDefaults.Web));

        /// <summary>
        /// What sp_set_session_context was last given under each key.
        /// </summary>
        public ConcurrentDictionary<string, string> SessionContext { get; } = new();

        /// <summary>
        /// SQL Server would open a real connection here; this stub suppresses every opening, so
        /// none is made.
        /// </summary>
        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(InterceptionResult.Suppress());

        /// <summary>
        /// Unlike SQL Server, which keeps SESSION_CONTEXT separately for each session and runs any
        /// statement, this stub keeps one dictionary for all connections, never clears it, and
        /// throws NotSupportedException for every other statement.
        /// </summary>
        public InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
        {
            foreach (var statement in command.CommandText.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                if (SetSessionContext.Match(statement) is { Success: true } set)
                {
                    var value = command.Parameters[set.Groups[2].Value].Value?.ToString();
                    SessionContext[set.Groups[1].Value] = value;
                    Console.WriteLine($"SESSION_CONTEXT {set.Groups[1].Value} = {value}");
                }
                else if (CheckFarmAccess.IsMatch(statement))
                {
                    var userId = command.Parameters["@UserId"].Value as string;
                    var farmId = command.Parameters["@FarmId"].Value as string;
                    var requestingApp = command.Parameters["@RequestingApp"].Value as string;
                    command.Parameters["@HasAccess"].Value = requestingApp == FarmAccessValidator.ServiceProviderApp
                        || _grants.Contains(new Grant(userId, farmId));
                }
                else
                {
                    throw new NotSupportedException("The SQL Server stand-in does not run: " + statement);
                }
            }

            return InterceptionResult<int>.SuppressWithResult(-1);
        }

        public ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(NonQueryExecuting(command, eventData, result));
    }
}
