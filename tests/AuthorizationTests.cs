/*
 * Tests RolePolicy and ViewEditPolicy through a real IAuthorizationService that holds only the
 * requirement under test. One FakeService plays the logger and account-management services and
 * records every request. The tests then check the policy's decision, the requests it sent and the
 * log entries it posted.
 */
using System.Security.Claims;
using System.Text.Json;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Tests
{
    public class AuthorizationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own listener and
        /// an empty request list; Dispose closes the listener.
        /// </summary>
        private readonly FakeService _services = new();

        public void Dispose() => _services.Dispose();

        /// <summary>
        /// Builds a new container for each call, with logging and one policy named "policy" that
        /// contains only the given requirement.
        /// </summary>
        private IAuthorizationService Policies(IAuthorizationRequirement requirement)
        {
            var services = new ServiceCollection();
            services.AddLogging();
            services.AddAuthorization(options => options.AddPolicy("policy", p => p.AddRequirements(requirement)));
            return services.BuildServiceProvider().GetRequiredService<IAuthorizationService>();
        }

        /// <summary>
        /// The exp claim is Unix seconds, one hour ahead by default, and a negative offset gives a
        /// token that has already expired. A null role or user id leaves that claim out. The
        /// "Bearer" authentication type marks the identity as authenticated.
        /// </summary>
        private static ClaimsPrincipal User(string userId, string role, long expSecondsFromNow = 3600)
        {
            var claims = new List<Claim>
            {
                new("exp", DateTimeOffset.UtcNow.AddSeconds(expSecondsFromNow).ToUnixTimeSeconds().ToString()),
            };
            if (role != null)
                claims.Add(new Claim(ClaimTypes.Role, role));
            if (userId != null)
                claims.Add(new Claim("userId", userId));
            return new ClaimsPrincipal(new ClaimsIdentity(claims, "Bearer"));
        }

        [Fact]
        public async Task RolePolicyAdmitsAUserWithAListedRoleAndLogsTheOutcome()
        {
            // The user's list "FARMER, vet" is expected to match VET despite the space and lower
            // case, whereas the first RolePolicyRules row expects a policy written "Admin" to
            // refuse "admin".
            var policies = Policies(new RolePolicy("ADMIN,VET", _services.Url, new HttpContextAccessor()));

            var result = await policies.AuthorizeAsync(User("U1", "FARMER, vet"), "policy");

            Assert.True(result.Succeeded);
            // One request per decision, the log entry; its RequestedBy comes from the userId
            // claim.
            var entry = Assert.Single(_services.Requests);
            Assert.Equal("/api/Logger/Log", entry.PathAndQuery);
            Assert.Equal("U1", JsonDocument.Parse(entry.Body).RootElement.GetProperty("RequestedBy").GetString());
        }

        /// <summary>
        /// Rows in order: a case mismatch is refused; ANY admits any role; ANY still refuses a
        /// token that expired 60 seconds ago; a missing user id is refused; a missing role is
        /// refused.
        /// </summary>
        [Theory]
        [InlineData("Admin", "admin", "U1", 3600, false)]
        [InlineData("ANY", "anything", "U1", 3600, true)]
        [InlineData("ANY", "anything", "U1", -60, false)]
        [InlineData("ANY", "anything", null, 3600, false)]
        [InlineData("ADMIN", null, "U1", 3600, false)]
        public async Task RolePolicyRules(string roles, string userRole, string userId, long expSecondsFromNow, bool admitted)
        {
            var policies = Policies(new RolePolicy(roles, _services.Url, new HttpContextAccessor()));

            var result = await policies.AuthorizeAsync(User(userId, userRole, expSecondsFromNow), "policy");

            Assert.Equal(admitted, result.Succeeded);
        }

        [Fact]
        public async Task ViewEditPolicyAsksAccountManagementAndFollowsItsAnswer()
        {
            // The same fake serves as both the account-management and the logger URL, so every
            // request lands in one list, in the order sent.
            var policies = Policies(new ViewEditPolicy("view:CATTLE_MANAGEMENT:CATTLE_LOG", _services.Url, _services.Url, new HttpContextAccessor()));

            // The fake answers every request with the current Answer, so the value must be set
            // before each authorization.
            _services.Answer = "true";
            var granted = await policies.AuthorizeAsync(User("U1", "ADMIN"), "policy");
            _services.Answer = "false";
            var refused = await policies.AuthorizeAsync(User("U1", "VET"), "policy");
            // A user without a role is refused without asking account management, which is why
            // only two AuthorizeUser requests are expected.
            var roleless = await policies.AuthorizeAsync(User("U1", null), "policy");

            Assert.True(granted.Succeeded);
            Assert.False(refused.Succeeded);
            Assert.False(roleless.Succeeded);
            var asked = _services.Requests.Where(r => r.PathAndQuery == "/api/Access/AuthorizeUser").ToList();
            Assert.Equal(2, asked.Count);
            // The policy name "view:CATTLE_MANAGEMENT:CATTLE_LOG" arrives split into Action,
            // Module and Feature, along with the user's id and role.
            Assert.Equal("{\"UserId\":\"U1\",\"Role\":\"ADMIN\",\"Module\":\"CATTLE_MANAGEMENT\",\"Feature\":\"CATTLE_LOG\",\"Action\":\"view\"}", asked[0].Body);
            var logged = _services.Requests.Where(r => r.PathAndQuery == "/api/Logger/Log").Select(r => JsonDocument.Parse(r.Body).RootElement.GetProperty("Message").GetString());
            // One log entry per attempt, the roleless one included; Message holds JSON text, so
            // the words keep their quotes.
            Assert.Equal(new[] { "\"Authorized\"", "\"Unauthorized\"", "\"Unauthorized\"" }, logged);
        }
    }
}
