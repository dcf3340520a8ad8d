using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.Implementation;
using Quarebex.APIs.Common.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Quarebex.APIs.Common.Helpers
{
	/// <summary>
	/// Authorization requirement and its own handler in one type, so each instance carries the
	/// comma-separated role list it was built with.
	/// </summary>
	public class RolePolicy : AuthorizationHandler<RolePolicy>, IAuthorizationRequirement
	{
		private readonly string _roles;
		private readonly ILogManager _logger;
		private readonly IHttpContextAccessor _httpContextAccessor;
		public RolePolicy(string role, string loggerServiceBaseUri, IHttpContextAccessor httpContextAccessor)
		{
			_httpContextAccessor = httpContextAccessor;
			_roles = role;
			_logger = new LogManager(loggerServiceBaseUri, _httpContextAccessor);
		}

		/// <summary>
		/// Never calls Fail, so a denied request is only left unsucceeded and another handler for
		/// the same requirement could still pass it.
		/// </summary>
		protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, RolePolicy requirement)
		{
			string userId = "";
			// Per request, as it only feeds the log entry written in the finally block.
			object returnMessage = new object { };
			bool status = true;
			try
			{
				if (context.User.Claims.FirstOrDefault(c => c.Type.Equals("userId")) == null)
				{
					returnMessage = "Unauthorized";
					return Task.CompletedTask;
				}
				userId = context.User.Claims.FirstOrDefault(c => c.Type.Equals("userId")).Value;

				// Throws when there is no "exp" claim or it is not an integer; the catch logs the
				// message and rethrows.
				var expiryDate = DateTimeOffset.FromUnixTimeSeconds(long.Parse(context.User.Claims.FirstOrDefault(c => c.Type.Equals("exp")).Value));
				var expDate = expiryDate.UtcDateTime;
				// An exp of 1700000000 is 2023-11-14 22:13:20 UTC; any later UtcNow is refused.
				if (DateTime.UtcNow > expDate)
				{
					returnMessage = "Unauthorized";
					return Task.CompletedTask;
				};

				//  This is done if the Particular API has "ANY" keyword as Role in "Authorize" tag..
				//  Users with any roles can access it then
				if (_roles.Equals("ANY"))
				{
					returnMessage = "Authorized";
					context.Succeed(requirement);
					return Task.CompletedTask;
				}

				// Matches the first claim whose type contains "role", so a long claim URI ending
				// in "role" also qualifies; a user without one has no roles and is refused.
				var userRoles = context.User.Claims.FirstOrDefault(c => c.Type.Contains("role"))?.Value.Split(',') ?? new string[0];
				var allowedRoles = _roles.Split(',');

				foreach (var userRole in userRoles)
				{
					foreach (var roleString in allowedRoles)
					{
						// Only the user's role is upper-cased, so configured roles must already be
						// upper case; "admin" in the token matches "ADMIN" but not "Admin".
						if (userRole.Trim().ToUpper().Equals(roleString.Trim()))
						{
							returnMessage = "Authorized";
							context.Succeed(requirement);
							return Task.CompletedTask;
						}
					}
				}
				returnMessage = "Unauthorized";
				return Task.CompletedTask;
			}
			catch (Exception ex)
			{
				status = false;
				returnMessage = ex.Message;
				throw;
			}
			finally
			{
				// Runs on every exit path, including the early returns and the rethrow.
				_logger.Log("AM", "RolePolicy", userId, returnMessage, status);
			}
		}
	}
}
