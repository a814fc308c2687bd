// Stand-in for the REST API that the program's services call at IService.BASE_URL, which can't be
// had here. It reads users, printers, patients, files and tutorials from a data file
// (stubs/printhub/data.json, or the path given with --data), serves the files from the folder
// "files" beside it, checks credentials, issues and checks tokens, and pages the patients.
// Start: dotnet run --project stubs/printhub -- --urls http://127.0.0.1:PORT
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var dataFile = Path.GetFullPath(app.Configuration["data"] ?? "stubs/printhub/data.json");
var data = JsonNode.Parse(File.ReadAllText(dataFile))!;
var dataFolder = Path.GetDirectoryName(dataFile)!;
var filesFolder = Path.Combine(dataFolder, "files");
const int PageSize = 2;
var idTokens = new ConcurrentDictionary<string, string>();      // id token -> user id
var refreshTokens = new ConcurrentDictionary<string, string>(); // refresh token -> its id token

JsonArray List(string name) => data[name]!.AsArray();
JsonNode? Find(string list, string key, object? value) => List(list).FirstOrDefault(n => (string?)n![key] == value?.ToString());
JsonObject Answer(string key, JsonNode? value) => new() { ["data"] = new JsonObject { [key] = value } };
string Address(HttpRequest request, string name) => $"{request.Scheme}://{request.Host}/files/{name}";
(string, string) Issue(string userId)
{
    string idToken = Guid.NewGuid().ToString("N"), refreshToken = Guid.NewGuid().ToString("N");
    idTokens[idToken] = userId;
    refreshTokens[refreshToken] = idToken;
    return (idToken, refreshToken);
}
// Every call but sign-in, refresh and files needs "Authorization: Bearer" with an id token issued here.
void Authorized(string pattern, Func<HttpRequest, string, IResult> answer) =>
    app.MapGet(pattern, (HttpRequest request) =>
    {
        var header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ") && idTokens.TryGetValue(header[7..], out var userId)
            ? answer(request, userId) : Results.Unauthorized();
    });

app.MapPost("/user/login", (JsonObject body) =>
{
    var user = Find("users", "email", body["email"]);
    if (user == null || (string?)user["pass"] != (string?)body["pass"])
        return Results.Unauthorized();
    var (idToken, refreshToken) = Issue((string)user["id"]!);
    return Results.Json(Answer("result", new JsonObject
    {
        ["idToken"] = new JsonObject
        {
            ["jwtToken"] = idToken,
            ["payload"] = new JsonObject { ["sub"] = (string?)user["id"], ["name"] = (string?)user["name"], ["family_name"] = (string?)user["family_name"] },
        },
        ["refreshToken"] = new JsonObject { ["token"] = refreshToken },
    }));
});

app.MapPost("/user/refreshToken", (JsonObject body) =>
{
    if (!refreshTokens.TryRemove((string?)body["ip_refreshToken"] ?? "", out var oldIdToken) || !idTokens.TryRemove(oldIdToken, out var userId))
        return Results.Unauthorized();
    var (idToken, refreshToken) = Issue(userId);
    return Results.Json(Answer("data", new JsonObject
    {
        ["idToken"] = new JsonObject { ["jwtToken"] = idToken },
        ["refreshToken"] = new JsonObject { ["token"] = refreshToken },
    }));
});

app.MapGet("/files/{name}", (string name) =>
{
    var path = Path.Combine(filesFolder, Path.GetFileName(name));
    return File.Exists(path) ? Results.File(path, "application/octet-stream") : Results.NotFound();
});

Authorized("/user/get", (request, userId) =>
    Results.Json(Answer("result", new JsonObject { ["PrintersWin"] = Find("users", "id", userId)!["PrintersWin"]!.DeepClone() })));

Authorized("/printer-service/printer/all", (request, userId) =>
    Results.Json(Answer("result", new JsonArray(List("printers").Select(p =>
    {
        var printer = p!.DeepClone();
        printer["ImageFile"] = Address(request, (string)p["ImageFile"]!);
        printer["LogoFile"] = Address(request, (string)p["LogoFile"]!);
        // A CommandWin that names a program beside the data file is given as its full path here.
        var command = Path.Combine(dataFolder, (string)p["CommandWin"]!);
        if (File.Exists(command))
            printer["CommandWin"] = Path.GetFullPath(command);
        return printer;
    }).ToArray()))));

// A page holds the patients after last_key; last_key is left out on the last page.
Authorized("/export-service/exports", (request, userId) =>
{
    var patients = List("patients");
    string? lastKey = request.Query["last_key"];
    int start = lastKey == null ? 0 : patients.ToList().FindIndex(p => (string?)p!["PatientId"] == lastKey) + 1;
    var page = patients.Skip(start).Take(PageSize).ToList();
    var result = new JsonObject
    {
        ["data"] = new JsonArray(page.Select(p => (JsonNode)new JsonObject { ["PatientId"] = (string?)p!["PatientId"], ["Name"] = (string?)p["Name"] }).ToArray()),
    };
    if (start + PageSize < patients.Count)
        result["last_key"] = (string?)page[^1]!["PatientId"];
    return Results.Json(Answer("result", result));
});

Authorized("/export-service/exports/{patient_id}", (request, userId) =>
{
    var patient = Find("patients", "PatientId", request.RouteValues["patient_id"]);
    if (patient == null)
        return Results.NotFound();
    return Results.Json(Answer("result", new JsonObject
    {
        ["data"] = new JsonArray(patient["files"]!.AsArray().Select(f => (JsonNode)new JsonObject { ["Name"] = (string?)f, ["Url"] = Address(request, (string)f!) }).ToArray()),
    }));
});

Authorized("/tutorial/tutorial/{code}", (request, userId) =>
    Results.Json(Answer("result", Find("tutorials", "Code", request.RouteValues["code"])?.DeepClone())));

app.Run();
