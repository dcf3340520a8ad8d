// The library's one short example: a small service that registers the library's tracing, policies and
// interceptor, and uses its models, validator, log and message managers in one action.
using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Helpers;
using Quarebex.APIs.Common.Implementation;
using Quarebex.APIs.Common.Interceptors;
using Quarebex.APIs.Common.Interfaces;
using Quarebex.APIs.Common.Stubs;

// The policy name, split at its colons into action, module and feature when the account-management
// service is asked (see the body expected in AuthorizationTests). The second Authorize attribute
// on Save repeats this text, so both must be changed together.
const string CattleLog = "view:CATTLE_MANAGEMENT:CATTLE_LOG";

var builder = WebApplication.CreateBuilder(args);
var settings = builder.Configuration;

// Registers the library's tracing services; the DbContext below resolves SessionContextInterceptor
// from them, and SqlServerTests resolves IHttpContextAccessor after this same call.
builder.Services.AddQuarebexTracing();
builder.Services.AddControllers();
// The signing key is read from Jwt:SigningKey; issuer and audience are not validated, so only the
// signature and lifetime checks apply.
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer(options =>
    options.TokenValidationParameters = new TokenValidationParameters
    {
        IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(settings["Jwt:SigningKey"])),
        ValidateIssuer = false,
        ValidateAudience = false,
    });
builder.Services.AddAuthorization();
// Configure<IHttpContextAccessor> lets both policies receive the accessor from the container, so
// it must be registered before the options are first built.
builder.Services.AddOptions<AuthorizationOptions>().Configure<IHttpContextAccessor>((options, accessor) =>
{
    // RolePolicy gets the allowed roles and the logger URL, where each authorization outcome is
    // posted.
    options.AddPolicy("ADMIN", policy => policy.AddRequirements(new RolePolicy("ADMIN", settings["Services:Logger"], accessor)));
    // ViewEditPolicy also gets the account-management URL, which it asks whether the user's role
    // may perform this action.
    options.AddPolicy(CattleLog, policy => policy.AddRequirements(
        new ViewEditPolicy(CattleLog, settings["Services:AccountManagement"], settings["Services:Logger"], accessor)));
});
// Both managers are singletons that share the accessor, so each call reads whichever request is
// current.
builder.Services.AddSingleton<ILogManager>(services =>
    new LogManager(settings["Services:Logger"], services.GetRequiredService<IHttpContextAccessor>()));
builder.Services.AddSingleton<IMessageManager>(services =>
    new MessageManager(settings["Services:Message"], services.GetRequiredService<IHttpContextAccessor>()));
// SqlServerStandIn suppresses connection opening and answers the library's statements itself, so
// no database server is reached.
builder.Services.AddSingleton<SqlServerStandIn>();
builder.Services.AddDbContext<DbContext>((services, options) => options
    .UseSqlServer(settings.GetConnectionString("Farms"))
    .AddInterceptors(services.GetRequiredService<SessionContextInterceptor>(), services.GetRequiredService<SqlServerStandIn>()));

var app = builder.Build();
app.UseQuarebexCaptureIds();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();

[ApiController]
[Route("api/insemination")]
public class InseminationController(ILogManager logManager, IMessageManager messageManager, DbContext dbContext) : ControllerBase
{
    /// <summary>
    /// All the Authorize attributes must succeed, so the caller needs the ADMIN role and the
    /// cattle-log view permission.
    /// </summary>
    [HttpPost]
    [Authorize(Policy = "ADMIN")]
    [Authorize(Policy = "view:CATTLE_MANAGEMENT:CATTLE_LOG")]
    public async Task<IActionResult> Save([FromQuery] string farmId, [FromForm] ServiceProviderInseminationModel model)
    {
        // A null result lets the request go on; anything else, such as the validator's 403, is
        // returned unchanged.
        var denied = await FarmAccessValidator.ValidateFarmAccessAsync(HttpContext, farmId, dbContext);
        if (denied != null)
            return denied;

        // A true success flag sends the entry to /api/Logger/Log, as LogManagerTests shows; the
        // anonymous object becomes its JSON payload.
        await logManager.Log("CM", "SaveInsemination", User.FindFirst("userId")?.Value, "Insemination saved", true, new { farmId, model.CattleId, model.BullId });
        return Ok(new CommonResponseModel { message = await messageManager.GetMessage("en", "INSEMINATION_SAVED"), data = model.CattleId });
    }
}
