// Stand-in for three outside services the app calls, none of which can be had here:
//  - the app's REST backend (LifeCertificateAPI, GeneralSettings.ClientBaseAddress): only the routes the app's jobs call,
//    in memory, seeded from seed.json; what one call writes, the next call reads;
//  - the SMS gateway (SmsDA, GeneralSettings.SmsGatewayAddress -> /sms): records each message and prints it;
//  - the IFSC lookup (BankBranchDetailDA, GeneralSettings.IfscLookupAddress -> /ifsc/): seeded branches.
// Face detection (api/FaceDetection/detect) and face matching (api/Applicant/RecognizeByUDID) are plain stand-ins:
// no face is looked for; an image "has a face" when its base64 (after any data: prefix) decodes to a JPEG or PNG,
// and it "matches" when, besides, the applicant is registered.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace LifeCertificateApi
{
    public static class Api
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            // Registration bodies carry several base64 images.
            builder.WebHost.ConfigureKestrel(o => o.Limits.MaxRequestBodySize = 200_000_000);
            // No log line per request, so that the [SMS] lines stand out.
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();

            using var seedStream = typeof(Api).Assembly.GetManifestResourceStream("seed.json")!;
            var seed = JsonNode.Parse(seedStream, new JsonNodeOptions { PropertyNameCaseInsensitive = true })!;
            var masters = seed["Masters"]!.AsObject();
            var branches = seed["BankBranches"]!.AsArray();
            var documents = seed["Documents"]!.AsArray();
            var fulls = new List<JsonObject>();
            var applications = new List<JsonObject>();
            var sms = new List<JsonObject>();
            long lastId = 0;

            // The lock: one request at a time, so the lists and the seed nodes need no other guard.
            var gate = new SemaphoreSlim(1);
            app.Use(async (context, next) => { await gate.WaitAsync(); try { await next(); } finally { gate.Release(); } });

            JsonObject? Full(string c, string u) => fulls.FirstOrDefault(f => Eq(f["Applicant"]?["ClientMobileNumber"], c) && Eq(f["Applicant"]?["UDIDNumber"], u));
            void NewId(JsonNode? n) { if (n is JsonObject o) o["Id"] = ++lastId; }

            app.MapGet("/api/{entity}/All", (string entity) => masters[entity] is JsonNode list ? Json(list) : Results.NotFound());
            app.MapGet("/api/SupportedVersion/CurrentVersion", () => Results.Text("1.0", "text/plain"));
            app.MapPost("/api/FaceDetection/detect", (JsonObject body) => Json(new JsonObject { ["FaceDetected"] = IsImage(body["Base64Image"]) }));

            app.MapPost("/api/ApplicantFull/add", (JsonObject body) =>
            {
                if (body["Applicant"] is not JsonObject applicant) return Results.BadRequest();
                if (Full(Str(applicant["ClientMobileNumber"]), Str(applicant["UDIDNumber"])) != null) return Results.Conflict();
                NewId(applicant);
                NewId(body["Guardian"]);
                foreach (var a in (body["ApplicantAttachments"] as JsonArray ?? []).Concat(body["GuardianAttachments"] as JsonArray ?? [])) NewId(a);
                fulls.Add(body);
                return Json(body, StatusCodes.Status201Created);
            });
            app.MapGet("/api/ApplicantFull/value/{c}/{u}", (string c, string u) => Full(c, u) is JsonObject f ? Json(f) : Results.NotFound());
            app.MapGet("/api/ApplicantFull/valueWithImage/{c}/{u}", (string c, string u) => Full(c, u) is JsonObject f ? Json(f) : Results.NotFound());
            app.MapGet("/api/Applicant/value/{c}/{u}", (string c, string u) => Full(c, u) is JsonObject f ? Json(f["Applicant"]!) : Results.NotFound());
            app.MapGet("/api/Applicant/All/{c}", (string c) => List(fulls.Select(f => f["Applicant"]).Where(a => Eq(a?["ClientMobileNumber"], c))));
            app.MapPost("/api/Applicant/RecognizeByUDID", (JsonObject body) =>
                Json(JsonValue.Create(Full(Str(body["ClientMobileNumber"]), Str(body["UDIDNumber"])) != null && IsImage(body["ApplicantImage"]))));

            app.MapPost("/api/Application/add", (JsonObject body) =>
            {
                if (Full(Str(body["ClientMobileNumber"]), Str(body["UDIDNumber"]))?["Applicant"] is not JsonNode applicant) return Results.NotFound();
                NewId(body);
                body["TokenNumber"] = $"LC-{lastId}";
                body["ApplicantName"] = Str(applicant["ApplicantName"]);
                body["ApplicantAddress"] = Str(applicant["Address"]);
                applications.Add(body);
                return Json(body, StatusCodes.Status201Created);
            });
            app.MapGet("/api/Application/All/{c}/{u}", (string c, string u) =>
                List(applications.Where(a => Eq(a["ClientMobileNumber"], c) && Eq(a["UDIDNumber"], u))));
            app.MapGet("/api/Application/value/{c}/{u}/{month}", (string c, string u, string month) =>
                applications.LastOrDefault(a => Eq(a["ClientMobileNumber"], c) && Eq(a["UDIDNumber"], u) && Eq(a["MonthName"], month)) is JsonObject a ? Json(a) : Results.NotFound());

            app.MapGet("/api/Document/allByStatus/{c}/{status}", (string c, string status) =>
                List(documents.Where(d => Eq(d?["ClientMobileNumber"], c) && Eq(d?["DocumentStatusName"], status))));
            app.MapGet("/api/Document/value/{c}/{number}", (string c, string number) =>
                documents.FirstOrDefault(d => Eq(d?["ClientMobileNumber"], c) && Eq(d?["DocumentNumber"], number)) is JsonNode d ? Json(d) : Results.NotFound());

            app.MapGet("/ifsc/{code}", (string code) => branches.FirstOrDefault(b => Eq(b?["IFSC"], code)) is JsonNode b ? Json(b) : Results.NotFound());
            // The gateway's GET: SmsDA sends mobile and message (with the OTP in it) as query values.
            app.MapGet("/sms", (string? mobile, string? message) =>
            {
                var otp = Regex.Match(message ?? "", @"\b\d{4,6}\b").Value;
                sms.Add(new JsonObject { ["Mobile"] = mobile, ["Message"] = message, ["OTP"] = otp, ["Time"] = DateTime.Now });
                Console.WriteLine($"[SMS] to {mobile}: {message}");
                return Json(new JsonObject { ["status"] = "success" });
            });
            // Not the gateway's: lets tests and the host read the last message (and its OTP) sent to a mobile number.
            app.MapGet("/sms/last/{mobile}", (string mobile) => sms.LastOrDefault(s => Eq(s["Mobile"], mobile)) is JsonObject s ? Json(s) : Results.NotFound());
            return app;
        }

        // Bodies go back as they came: no \u escapes for '+' in base64 or for Devanagari names.
        static readonly JsonSerializerOptions Verbatim = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static string Str(JsonNode? n) => n is JsonValue v && v.TryGetValue(out string? s) ? s : "";
        static bool Eq(JsonNode? n, string value) => string.Equals(Str(n), value, StringComparison.OrdinalIgnoreCase);
        static IResult Json(JsonNode n, int status = StatusCodes.Status200OK) => Results.Text(n.ToJsonString(Verbatim), "application/json", statusCode: status);
        static IResult List(IEnumerable<JsonNode?> items) => Results.Text("[" + string.Join(",", items.Select(i => i!.ToJsonString(Verbatim))) + "]", "application/json");

        static bool IsImage(JsonNode? base64)
        {
            var text = Str(base64);
            if (text.StartsWith("data:")) text = text[(text.IndexOf(',') + 1)..];
            try { return Convert.FromBase64String(text) is [0xFF, 0xD8, 0xFF, ..] or [0x89, 0x50, 0x4E, 0x47, ..]; }
            catch (FormatException) { return false; }
        }
    }
}
