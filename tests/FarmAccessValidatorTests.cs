/*
 * Tests FarmAccessValidator.ValidateFarmAccessAsync without a database by passing a check delegate
 * that records each call and gives a fixed answer. A null result means the request may continue; a
 * refusal is an ObjectResult with status 403. The tests show when the check is skipped, when it
 * runs and what it receives.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Tests
{
    public class FarmAccessValidatorTests
    {
        /// <summary>
        /// One entry per check call, holding the user, farm and app that the validator passed.
        /// </summary>
        private readonly List<(string UserId, string FarmId, string App)> _checks = new();

        /// <summary>
        /// Every call is recorded before the fixed answer is returned, so the tests can assert
        /// which farms were checked.
        /// </summary>
        private Func<string, string, string, Task<bool>> Check(bool answer) => (userId, farmId, app) =>
        {
            _checks.Add((userId, farmId, app));
            return Task.FromResult(answer);
        };

        /// <summary>
        /// Builds a request from user U1, with an optional farmId claim and an optional
        /// X-Requesting-App header; it is internal and static because SqlServerTests reuses it.
        /// </summary>
        internal static HttpContext Request(string tokenFarmId, string requestingApp = null)
        {
            var context = new DefaultHttpContext();
            var claims = new List<Claim> { new("userId", "U1") };
            if (tokenFarmId != null)
                claims.Add(new Claim("farmId", tokenFarmId));
            context.User = new ClaimsPrincipal(new ClaimsIdentity(claims, "Bearer"));
            if (requestingApp != null)
                context.Request.Headers["X-Requesting-App"] = requestingApp;
            return context;
        }

        [Fact]
        public async Task AModelForAnotherFarmIsRefusedWith403UnlessTheCheckGrantsIt()
        {
            // The padding shows the farm id is trimmed: the checks record "F2".
            var model = new FarmIdModel { FarmId = " F2 " };

            // The header value "farmer-app" is expected to reach the check as the app name
            // asserted below, not as sent.
            var granted = await FarmAccessValidator.ValidateFarmAccessAsync(Request("F1", "farmer-app"), model, Check(true));
            var refused = await FarmAccessValidator.ValidateFarmAccessAsync(Request("F1", "farmer-app"), model, Check(false));

            Assert.Null(granted);
            Assert.Equal(403, Assert.IsType<ObjectResult>(refused).StatusCode);
            Assert.All(_checks, c => Assert.Equal(("U1", "F2", "com.quarebex.farmer"), c));
        }

        [Fact]
        public async Task AnonymousUsersAndTheTokensOwnFarmPassWithoutACheck()
        {
            // A context with no user passes and no check is made.
            var anonymous = await FarmAccessValidator.ValidateFarmAccessAsync(new DefaultHttpContext(), "F2", Check(false));
            // Token farm "f1" matches "F1 " despite case and the trailing space, so the token's
            // own farm passes unchecked.
            var ownFarm = await FarmAccessValidator.ValidateFarmAccessAsync(Request("f1"), "F1 ", Check(false));

            Assert.Null(anonymous);
            Assert.Null(ownFarm);
            Assert.Empty(_checks);
        }

        [Fact]
        public async Task AnotherFarmWithNoCheckIsRefused()
        {
            // With no check delegate, any farm other than the token's is refused.
            var result = await FarmAccessValidator.ValidateFarmAccessAsync(Request("F1"), "F2");

            Assert.Equal(403, Assert.IsType<ObjectResult>(result).StatusCode);
        }

        [Fact]
        public async Task ATokenWithoutAFarmIsCheckedForEveryFarm()
        {
            // With no farmId claim every farm goes to the check; with no header, the app is null.
            var result = await FarmAccessValidator.ValidateFarmAccessAsync(Request(null), "F2", Check(false));

            Assert.Equal(403, Assert.IsType<ObjectResult>(result).StatusCode);
            Assert.Equal(("U1", "F2", null), Assert.Single(_checks));
        }

        [Fact]
        public async Task TheServiceProviderAppIsCheckedEvenForTheTokensOwnFarm()
        {
            // The header "friend-app" turns into ServiceProviderApp, which is checked even for the
            // token's own farm.
            var result = await FarmAccessValidator.ValidateFarmAccessAsync(Request("F1", "friend-app"), "F1", Check(true));

            Assert.Null(result);
            Assert.Equal(("U1", "F1", FarmAccessValidator.ServiceProviderApp), Assert.Single(_checks));
        }

        [Fact]
        public async Task EveryModelInAListIsChecked()
        {
            var models = new List<FarmIdModel> { new() { FarmId = "F1" }, new() { FarmId = "F2" }, new() { FarmId = "F3" } };

            // F1 is the token's farm and is skipped, F2 is checked and refused, and F3 is never
            // checked: the first refusal ends the list.
            var result = await FarmAccessValidator.ValidateFarmAccessAsync(Request("F1"), models, Check(false));

            Assert.Equal(403, Assert.IsType<ObjectResult>(result).StatusCode);
            Assert.Equal("F2", Assert.Single(_checks).FarmId);
        }
    }
}
