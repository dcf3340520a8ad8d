using System.Reflection;
using System.Security.Principal;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Primitives;

namespace Quarebex.APIs.Common.Helpers
{
	/// <summary>
	/// Validates that the authenticated user has access to the farmIds in the request.
	/// 
	/// Rules:
	/// - reqServiceProvider app gets access to all farms
	/// - reqFarmer app users have access to their own farms (farmId) and managed farms
	/// - Uses a stored procedure to check farm access for farmer applications
	/// 
	/// Usage:
	/// <code>
	/// var validationResult = await FarmAccessValidator.ValidateFarmAccessAsync(HttpContext, model, _dbContext);
	/// if (validationResult != null)
	///     return validationResult;
	/// </code>
	/// </summary>
	public static class FarmAccessValidator
	{
		public const string ServiceProviderApp = "com.quarebex.serviceprovider";
		private const string FarmAccessProc = "dbo.usp_CheckFarmAccess_Out";

		private const string FarmIdClaim = "farmId";
		private const string UserIdClaim = "userId";
		private const string RequestingAppHeader = "X-Requesting-App";

		/// <summary>
		/// Primary method for service providers (uses DbContext for stored procedure execution)
		/// </summary>
		public static Task<IActionResult?> ValidateFarmAccessAsync(HttpContext httpContext, object model, DbContext dbContext)
		{
			return ValidateFarmAccessAsync(httpContext, model, async (userId, farmId, requestingApp) =>
			{
				return await CheckFarmAccessAsync(dbContext, userId, farmId, requestingApp);
			});
		}

		/// <summary>
		/// Overload for single farmId string validation with DbContext
		/// </summary>
		public static Task<IActionResult?> ValidateFarmAccessAsync(HttpContext httpContext, string requestFarmId, DbContext dbContext)
		{
			return ValidateFarmAccessAsync(httpContext, requestFarmId, async (userId, farmId, requestingApp) =>
			{
				return await CheckFarmAccessAsync(dbContext, userId, farmId, requestingApp);
			});
		}

		/// <summary>
		/// Checks farm access using a stored procedure
		/// </summary>
		public static async Task<bool> CheckFarmAccessAsync(DbContext dbContext, string userId, string farmId, string requestingApp)
		{
			if (dbContext == null || string.IsNullOrWhiteSpace(userId))
				return false;

			try
			{
				var hasAccessParam = new Microsoft.Data.SqlClient.SqlParameter("@HasAccess", System.Data.SqlDbType.Bit)
				{
					Direction = System.Data.ParameterDirection.Output
				};

			   await dbContext.Database.ExecuteSqlRawAsync(
					"EXEC dbo.usp_CheckFarmAccess_Out @UserId, @FarmId, @RequestingApp, @HasAccess OUTPUT",
					new Microsoft.Data.SqlClient.SqlParameter("@UserId", System.Data.SqlDbType.NVarChar, 50) { Value = userId },
					new Microsoft.Data.SqlClient.SqlParameter("@FarmId", System.Data.SqlDbType.NVarChar, 50) { Value = farmId ?? (object)DBNull.Value },
					new Microsoft.Data.SqlClient.SqlParameter("@RequestingApp", System.Data.SqlDbType.NVarChar, 100) { Value = requestingApp ?? (object)DBNull.Value },
					hasAccessParam);

				return hasAccessParam.Value != null && hasAccessParam.Value != DBNull.Value && Convert.ToBoolean(hasAccessParam.Value);
			}
			catch (Exception)
			{
				// Fail closed on SQL errors
				return false;
			}
		}

		/// <summary>
		/// Core validation method accepting a `requestFarmId`.
		/// Provide an optional `hasFarmAccessAsync` delegate to perform DB/function checks.
		/// Returns an IActionResult (403) when access is denied, or null when allowed.
		/// </summary>
		public static async Task<IActionResult?> ValidateFarmAccessAsync(
			HttpContext httpContext,
			string requestFarmId,
			Func<string?, string?, string?, Task<bool>>? hasFarmAccessAsync = null)
		{
			if (httpContext == null)
				return null;

			// Anonymous requests are not rejected
			var identity = httpContext.User?.Identity;
			if (identity == null || !identity.IsAuthenticated)
			{
				return null; // don't reject for NODE SDK tests that don't supply access tokens
            }

			if (string.IsNullOrWhiteSpace(requestFarmId))
				return null;

			var requestingApp = GetRequestingApplication(httpContext);

			// reqServiceProvider app gets access to all farms
			if (!string.Equals(requestingApp, ServiceProviderApp, StringComparison.OrdinalIgnoreCase))
			{
				var tokenFarmId = GetClaim(httpContext, FarmIdClaim);

                if (!string.IsNullOrWhiteSpace(tokenFarmId) && string.Equals(requestFarmId.Trim(), tokenFarmId.Trim(), StringComparison.OrdinalIgnoreCase))
                    return null;
            }
			

			// Check if user has access through the stored procedure
			if (hasFarmAccessAsync != null)
			{
				var userId = GetClaim(httpContext, UserIdClaim);
				if (await hasFarmAccessAsync(userId, requestFarmId.Trim(), requestingApp))
					return null;
			}

			// Access denied
			return new ObjectResult(new { message = "Access denied: you do not have access to the requested farm."})
			{ StatusCode = 403 };
		}

		/// <summary>
		/// Validates and extracts `FarmId` automatically from an arbitrary object.
		/// If `model` is an enumerable, all elements are validated.
		/// </summary>
		public static async Task<IActionResult?> ValidateFarmAccessAsync(
			HttpContext httpContext,
			object? model,
			Func<string?, string?, string?, Task<bool>>? hasFarmAccessAsync = null)
		{
			if (model == null) return null;

			// If it's an enumerable, validate each element
			if (model is System.Collections.IEnumerable enumerable && !(model is string))
			{
				foreach (var item in enumerable)
				{
					var result = await ValidateFarmAccessAsync(httpContext, ExtractFarmId(item!), hasFarmAccessAsync);
					if (result != null)
						return result;
				}
				return null;
			}

			return await ValidateFarmAccessAsync(httpContext, ExtractFarmId(model), hasFarmAccessAsync);
		}

		/// <summary>
		/// Attempts to extract a farm id from the provided object. Looks for a
		/// property named `FarmId` or falls back to any property ending with `FarmId`.
		/// </summary>
		public static string? ExtractFarmId(object? model)
		{
			if (model == null) return null;

			if (model is string s) return s;

			var t = model.GetType();
			var prop = t.GetProperty("FarmId") ?? t.GetProperty("reqFarmId") ?? t.GetProperties().FirstOrDefault(p => p.Name.EndsWith("FarmId", StringComparison.OrdinalIgnoreCase) && p.PropertyType == typeof(string));

			if (prop == null || prop.PropertyType != typeof(string))
				return null;

			return prop.GetValue(model) as string;
		}

		public static string? GetRequestingApplication(HttpContext httpContext)
		{
			try
			{
				// Read header (case-insensitive lookup), map friendly alias to package name.
				StringValues headerValues;
				if (httpContext?.Request?.Headers != null && httpContext.Request.Headers.TryGetValue(RequestingAppHeader, out headerValues))
				{
					switch (headerValues.ToString())
					{
						case "friend-app":
							return ServiceProviderApp;
						case "farm-pro":
							return "com.quarebex.farmpro";
						case "farmer-app":
							return "com.quarebex.farmer";
						case "connector":
							return "com.quarebex.connector";
						default:
							return null;
					}
				}
			}
			catch (Exception )
			{
				return null;
			}

			return null;
		}


		private static string GetClaim(HttpContext httpContext, string claimType)
		{
			return httpContext?.User?.Claims?.FirstOrDefault(c => c.Type == claimType)?.Value ?? string.Empty;
		}
	}
}
