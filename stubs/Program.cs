// Stand-in for the platform's sibling services, which cannot be had here: the log service, the message
// service and the account-management service, each with only the endpoint that the library calls.
using System.Text.Json;

var messages = Load<Dictionary<string, Dictionary<string, string>>>("messages.json");
var permissions = new Dictionary<string, string[]>(Load<Dictionary<string, string[]>>("permissions.json"), StringComparer.OrdinalIgnoreCase);

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();

app.MapPost("/api/Logger/Log", (HttpRequest request) => Print("INFO", request));
app.MapPost("/api/Logger/LogError", (HttpRequest request) => Print("ERROR", request));

app.MapGet("/api/Message/GetMessage", (string languageCode, string messageCode) =>
    messages.TryGetValue(languageCode, out var texts) && texts.TryGetValue(messageCode, out var text)
        ? Results.Text(text)
        : Results.NotFound(new { message = $"No message {messageCode} in language {languageCode}." }));

app.MapPost("/api/Access/AuthorizeUser", (AuthorizeUserRequest request) =>
{
    var wanted = $"{request.Action}:{request.Module}:{request.Feature}";
    return request.Role.Split(',').Any(role => permissions.TryGetValue(role.Trim(), out var granted) && granted.Contains(wanted));
});

app.Run();

static T Load<T>(string file) =>
    JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)));

static async Task Print(string level, HttpRequest request)
{
    using var reader = new StreamReader(request.Body);
    Console.WriteLine($"[{level}] {await reader.ReadToEndAsync()}");
}

record AuthorizeUserRequest(string UserId, string Role, string Module, string Feature, string Action);
