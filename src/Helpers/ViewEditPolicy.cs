/*
 * Decides a per-endpoint authorization requirement by asking the account management service. The
 * handler checks the userId, exp and role claims locally and splits the configured
 * action:module:feature string. It posts these with the user to /api/Access/AuthorizeUser, waits
 * synchronously for the reply, and succeeds when the reply text contains true. Every outcome,
 * including a thrown exception, is logged in the finally block.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Implementation;
using Quarebex.APIs.Common.Interfaces;
using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Quarebex.APIs.Common.Helpers
{
	public class ViewEditPolicy : AuthorizationHandler<ViewEditPolicy>, IAuthorizationRequirement
	{
		private readonly ILogManager _logger;
		private readonly string _actionModuleFeature;
		private readonly string _accountManagementBaseUri;
		private readonly IHttpContextAccessor _httpContextAccessor;
		public ViewEditPolicy(string actionModuleFeature,
			string accountManagementBaseUri,
			string loggerServiceBaseUri,
			IHttpContextAccessor httpContextAccessor)
		{
			_httpContextAccessor = httpContextAccessor;
			_actionModuleFeature = actionModuleFeature;
			_logger = new LogManager(loggerServiceBaseUri, _httpContextAccessor);
			_accountManagementBaseUri = accountManagementBaseUri;
		}

		protected override Task HandleRequirementAsync(AuthorizationHandlerContext context, ViewEditPolicy requirement)
		{
			// Stays empty on the early exits that happen before the claim is read, so those log
			// entries carry no user.
			string userId = "";
			// Per request, as it only feeds the log entry written in the finally block.
			object returnMessage = new object { };
			bool status = true;
			try
			{
				bool authorized_status = false;

				if (context.User.Claims.FirstOrDefault(c => c.Type.Equals("userId")) == null)
				{
					returnMessage = "Unauthorized";
					return Task.CompletedTask;
				}

				// exp is in Unix seconds. A missing exp claim throws NullReferenceException and a
				// non-numeric one throws FormatException; both are logged and rethrown.
				var expiryDate = DateTimeOffset.FromUnixTimeSeconds(long.Parse(context.User.Claims.FirstOrDefault(c => c.Type.Equals("exp")).Value));
				var expDate = expiryDate.UtcDateTime;
				// The comparison is strict, so a token is still accepted during its exact expiry
				// second.
				if (DateTime.UtcNow > expDate)
				{
					returnMessage = "Unauthorized";
					return Task.CompletedTask;
				};

				userId = context.User.Claims.FirstOrDefault(c => c.Type.Equals("userId")).Value;
				// Null when no claim type contains "role"; such a user is refused below.
				var role = context.User.Claims.FirstOrDefault(c => c.Type.Contains("role"))?.Value;

				//  A string that represents the Action that user is trying to perform. 
				//  Like view:INVENTORY:FEED or edit:CATTLE_MANAGEMENT:CATTLE_LOG
				var module = _actionModuleFeature.Split(':')[1];
				// Parts map by position: edit:CATTLE_MANAGEMENT:CATTLE_LOG gives action edit,
				// module CATTLE_MANAGEMENT and feature CATTLE_LOG. A string with fewer than three
				// parts throws IndexOutOfRangeException.
				var feature = _actionModuleFeature.Split(':')[2];
				var action = _actionModuleFeature.Split(':')[0];

				if (userId == null || role == null)
				{
					returnMessage = "Unauthorized";
					return Task.CompletedTask;
				}

				IServiceConnector serviceConnector = new ServiceConnector(_httpContextAccessor);

				var httpBody = JsonSerializer.Serialize(new UserAuthorizationModel()
				{
					UserId = userId,
					Role = role,
					Module = module,
					Feature = feature,
					Action = action
				});
				var apiUri = _accountManagementBaseUri + $"/api/Access/AuthorizeUser";

				// Reading Result blocks until the remote reply arrives inside this synchronous
				// handler; a failed call surfaces as AggregateException and is rethrown.
				var response = serviceConnector.PostAsync(httpBody, apiUri);

				// This is a substring test on the reply text, not a parse: a reply such as
				// {"authorized":true} passes.
				if (response != null)
					authorized_status = response.Result.ToString().Contains("true");

				// On refusal Fail is not called, so the requirement simply stays unmet.
				if (authorized_status)
				{
					returnMessage = "Authorized";
					context.Succeed(requirement);
				}
				else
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
				if (_logger != null)
					_logger.Log("AM", "ViewEditPolicy", userId, returnMessage, status);
			}
		}
	}
}
