// Stands in for the app's API server: view descriptors from content/, sign-in tokens, My Stay and guest book entries.
using System.Collections.Concurrent;
using System.Security.Cryptography;

var app = WebApplication.Create(args);
var root = Path.Combine(AppContext.BaseDirectory, "content");
var tokens = new ConcurrentDictionary<string, bool>();
var entries = new ConcurrentQueue<object>();

bool SignedIn(HttpRequest r)
{
	var h = r.Headers.Authorization.ToString();
	return h.StartsWith("Bearer ") && tokens.ContainsKey(h[7..].Trim());
}

app.Use(async (ctx, next) =>
{
	if (ctx.Request.Path.StartsWithSegments("/views/mystay") && !SignedIn(ctx.Request))
		ctx.Response.StatusCode = 401;
	else
		await next();
});

app.MapGet("/", () => Results.Ok());

app.MapPost("/auth", () =>
{
	var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
	tokens[token] = true;
	return Results.Json(new Dictionary<string, string> { ["access_token"] = token });
});

app.MapGet("/mystay", (HttpRequest r) => SignedIn(r)
	? Results.Json(new { name = "Guest", property = "Seaside Cottage", arrival = DateTime.Today.ToString("yyyy-MM-dd"), departure = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") })
	: Results.Unauthorized());

app.MapGet("/views/{**path}", (string path) =>
{
	var file = Path.GetFullPath(Path.Combine(root, "views", path + ".json"));
	return file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file)
		? Results.Text(File.ReadAllText(file), "application/json")
		: Results.NotFound();
});

app.MapPost("/views/{**path}", async (HttpRequest r) =>
{
	var f = r.HasFormContentType ? await r.ReadFormAsync() : FormCollection.Empty;
	var photo = f.Files["photo"];
	string error = null;
	foreach (var (key, name) in new[] { ("Title", "A title"), ("HomeTown", "Your home town"), ("Message", "A message") })
		if (error == null && string.IsNullOrWhiteSpace(f[key]))
			error = $"{name} is required.";
	foreach (var key in new[] { "Experience", "Property", "Value" })
		if (error == null && !(int.TryParse(f[key], out var n) && n >= 1 && n <= 5))
			error = $"The {key.ToLowerInvariant()} rating must be between 1 and 5.";
	if (error == null && photo != null)
	{
		var head = new byte[8];
		using (var s = photo.OpenReadStream())
			s.ReadAtLeast(head, 8, false);
		if (!(head[0] == 0xFF && head[1] == 0xD8 && head[2] == 0xFF) && !head.AsSpan().SequenceEqual(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }))
			error = "The photo must be a JPEG or PNG image.";
	}
	if (error != null)
		return Results.Json(new { success = false, errorMessage = error });
	entries.Enqueue(new { path = r.Path.Value, title = (string)f["Title"], homeTown = (string)f["HomeTown"], message = (string)f["Message"], experience = int.Parse(f["Experience"]), property = int.Parse(f["Property"]), value = int.Parse(f["Value"]), image = (string)f["Image"], hasPhoto = photo != null });
	return Results.Json(new { success = true });
});

app.MapGet("/guestbook/entries", () => Results.Json(entries.ToArray()));

app.Run();
