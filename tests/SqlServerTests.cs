/*
 * Runs FarmAccessValidator's database path on a SQL Server DbContext that never connects.
 * SessionContextInterceptor rewrites each command, and SqlServerStandIn executes it, records the
 * session context and answers the farm-access procedure. The tests check the procedure's answer
 * and the ids the session holds while it runs.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Helpers;
using Quarebex.APIs.Common.Interceptors;
using Quarebex.APIs.Common.Stubs;

namespace Quarebex.APIs.Common.Tests
{
    /// <summary>
    /// The library's statements on a DbContext that uses SQL Server, run by the SQL Server stand-in.
    /// </summary>
    public class SqlServerTests
    {
        /// <summary>
        /// A fresh instance per test, so SessionContext starts empty.
        /// </summary>
        private readonly SqlServerStandIn _sqlServer = new();
        /// <summary>
        /// The container must provide SessionContextInterceptor and IHttpContextAccessor, which the
        /// tests resolve from it.
        /// </summary>
        private readonly IServiceProvider _services = new ServiceCollection().AddQuarebexTracing().BuildServiceProvider();

        /// <summary>
        /// The connection string is never used, since SqlServerStandIn suppresses the connection
        /// opening.
        /// </summary>
        private DbContext Database() => new(new DbContextOptionsBuilder()
            .UseSqlServer("Server=localhost;Database=Farms")
            .AddInterceptors(_services.GetRequiredService<SessionContextInterceptor>(), _sqlServer)
            .Options);

        [Fact]
        public async Task AFarmOtherThanTheTokensIsGrantedOrRefusedByTheProcedure()
        {
            using var database = Database();

            // The test expects farm-access.json to grant user U1 farm F2 and not F3.
            var granted = await FarmAccessValidator.ValidateFarmAccessAsync(FarmAccessValidatorTests.Request("F1"), new FarmIdModel { FarmId = "F2" }, database);
            var refused = await FarmAccessValidator.ValidateFarmAccessAsync(FarmAccessValidatorTests.Request("F1"), new FarmIdModel { FarmId = "F3" }, database);

            Assert.Null(granted);
            Assert.Equal(403, Assert.IsType<ObjectResult>(refused).StatusCode);
        }

        [Fact]
        public async Task TheRequestsIdsAreInTheSessionWhileTheProcedureRuns()
        {
            using var database = Database();
            // Outside a request no ids are set, so the interceptor adds nothing and SessionContext
            // stays empty, yet the check is still granted.
            Assert.True(await FarmAccessValidator.CheckFarmAccessAsync(database, "U1", "F2", null));
            Assert.Empty(_sqlServer.SessionContext);

            // A pipeline with UseQuarebexCaptureIds ahead of the validator; with no server
            // running, the accessor's HttpContext is set by hand.
            var app = new ApplicationBuilder(_services);
            app.UseQuarebexCaptureIds();
            app.Run(context => FarmAccessValidator.ValidateFarmAccessAsync(context, "F2", database));
            var request = FarmAccessValidatorTests.Request("F1");
            request.Request.Headers["X-Correlation-ID"] = "corr-9";
            _services.GetRequiredService<IHttpContextAccessor>().HttpContext = request;
            await app.Build()(request);

            // FarmId is "F1" from the token's claim, not the requested "F2"; the correlation id
            // comes from the header.
            Assert.Equal("corr-9", _sqlServer.SessionContext["RequestCorrelationId"]);
            Assert.Equal("F1", _sqlServer.SessionContext["FarmId"]);
        }
    }
}
