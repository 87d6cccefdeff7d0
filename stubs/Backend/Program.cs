// Replacement of the app's backend server (it cannot be had here): the endpoints document, the synced tables,
// the custom APIs Server.cs calls, the mail-confirmation link and the beauty-tip pages, on a loopback address.
// Seed data comes from seed.json; what clients send is kept in memory while it runs.
using System.Net;
using System.Text.Json.Nodes;

namespace Backend;

public static class BackendHost
{
    public static void Main(string[] args)
    {
        var app = Build(args, null);
        app.Run();
    }

    /// <summary>Starts the service in-process on a loopback URL; with port 0 the bound address is in the returned app's Urls.</summary>
    public static WebApplication Start(string url)
    {
        var app = Build(Array.Empty<string>(), url);
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }

    static WebApplication Build(string[] args, string url)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        url ??= builder.Configuration["urls"] ?? "http://127.0.0.1:5080";
        builder.WebHost.UseUrls(url);
        builder.Services.AddSingleton(new Store());
        var app = builder.Build();
        Map(app, app.Services.GetRequiredService<Store>());
        app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("[backend] listening on " + string.Join(", ", app.Urls)));
        return app;
    }

    static string Root(HttpRequest req) => $"{req.Scheme}://{req.Host}/";

    static void Map(WebApplication app, Store store)
    {
        app.MapGet("/config/production.json", (HttpRequest req) => Results.Json(new
        {
            mobile_service_url = Root(req),
            mobile_service_key = store.Key,
            beauty_app_root_server_path = Root(req),
        }));

        // Azure Mobile Services tables also take inserts, updates and deletes, and give back at
        // most 50 rows when no $top is sent; this stub only reads and returns every matching row.
        app.MapGet("/tables/{table}", (string table, HttpRequest req) =>
        {
            if (req.Headers["X-ZUMO-APPLICATION"] != store.Key) return Results.StatusCode(401);
            var rows = store.Table(table);
            if (rows == null) return Results.NotFound();
            var q = req.Query;
            IEnumerable<JsonObject> hits;
            lock (store)
            {
                try
                {
                    var filter = string.IsNullOrEmpty(q["$filter"]) ? null : ODataFilter.Parse(q["$filter"]);
                    hits = rows.Where(r => filter == null || filter(r)).Select(r => (JsonObject)r.DeepClone()).ToList();
                }
                catch (FormatException e) { return Results.BadRequest(e.Message); }
            }
            int count = hits.Count();
            if (int.TryParse(q["$skip"], out var skip)) hits = hits.Skip(skip);
            if (int.TryParse(q["$top"], out var top)) hits = hits.Take(top);
            var results = new JsonArray(hits.ToArray<JsonNode>());
            return q["$inlinecount"] == "allpages"
                ? Results.Text(new JsonObject { ["results"] = results, ["count"] = count }.ToJsonString(), "application/json")
                : Results.Text(results.ToJsonString(), "application/json");
        });

        app.MapPost("/api/{name}", async (string name, HttpRequest req) =>
        {
            if (req.Headers["X-ZUMO-APPLICATION"] != store.Key) return Results.StatusCode(401);
            var text = await new StreamReader(req.Body).ReadToEndAsync();
            JsonObject body;
            try
            {
                var node = JsonNode.Parse(text);
                // Server.cs sends the payload as a JSON string holding serialized JSON.
                if (node is JsonValue v && v.TryGetValue<string>(out var inner)) node = JsonNode.Parse(inner);
                body = node as JsonObject ?? throw new FormatException("body is no JSON object");
            }
            catch (Exception e) when (e is FormatException or System.Text.Json.JsonException) { return Results.BadRequest(e.Message); }
            JsonObject answer;
            lock (store)
            {
                store.Received.Add((name.ToLowerInvariant(), body));
                answer = Api(store, name.ToLowerInvariant(), body, Root(req));
            }
            return answer == null ? Results.NotFound() : Results.Text(answer.ToJsonString(), "application/json");
        });

        app.MapGet("/confirm/{guid}", (string guid) =>
        {
            lock (store)
            {
                if (!store.Users.ContainsKey(guid)) return Results.Content("<html><body><h1>Unknown link</h1></body></html>", "text/html", null, 404);
                store.Confirmed.Add(guid);
            }
            Console.WriteLine("[backend] mail confirmed for user " + guid);
            return Results.Content("<html><body><h1>Thank you, your e-mail address is confirmed.</h1></body></html>", "text/html");
        });

        app.MapGet("/BeautyTips/Index/{id:int}", (int id) =>
        {
            JsonObject tip;
            string body;
            lock (store)
            {
                tip = store.Table("BeautyTip").FirstOrDefault(t => (int?)t["Id"] == id);
                body = (string)store.Seed["tipTexts"]?[id.ToString()];
            }
            if (tip == null) return Results.NotFound();
            var h = (Func<string, string>)WebUtility.HtmlEncode;
            return Results.Content($"<html lang=\"{h((string)tip["Language"])}\"><head><meta charset=\"utf-8\"><title>{h((string)tip["Title"])}</title></head>"
                + $"<body><h1>{h((string)tip["Title"])}</h1><h2>{h((string)tip["Subtitle"])}</h2>"
                + $"<img src=\"data:image/png;base64,{tip["Base64Thumb"]}\"/><p>{h(body)}</p></body></html>", "text/html");
        });
    }

    static string S(JsonObject o, string key) => o[key] is JsonValue v ? v.ToString() : null;

    static JsonObject Status(int status) => new() { ["status"] = status };

    static JsonObject Api(Store store, string name, JsonObject b, string root)
    {
        string guid = S(b, "UserGuid");
        bool knownUser = guid != null && store.Users.ContainsKey(guid);
        switch (name)
        {
            case "sendappuser":
                if (S(b, "OnlyResendConfirmation") == "1")
                {
                    if (!knownUser) return Status(0);
                    Mail(store.Users[guid], root, guid);
                    return Status(1);
                }
                if (string.IsNullOrEmpty(guid)) guid = Guid.NewGuid().ToString();
                store.Users.TryGetValue(guid, out var old);
                b["UserGuid"] = guid;
                store.Users[guid] = b;
                Console.WriteLine($"[backend] user {guid} stored: {S(b, "FirstName")} {S(b, "LastName")}, {S(b, "Zip")} {S(b, "City")}, {S(b, "Country")}, {S(b, "Mail")}");
                if (old == null || S(old, "Mail") != S(b, "Mail"))
                {
                    store.Confirmed.Remove(guid);
                    Mail(b, root, guid);
                }
                var ok = Status(1);
                ok["UserGuid"] = guid;
                return ok;

            case "checkmailconfirmation":
                return Status(!knownUser ? 0 : store.Confirmed.Contains(guid) ? 1 : 2);

            case "loadconsulantlistv2":
                return ConsulantList(store, b);

            case "validatecouponcode":
                var code = (S(b, "CouponCode") ?? "").Trim();
                var coupon = store.Seed["coupons"].AsArray().OfType<JsonObject>()
                    .FirstOrDefault(c => string.Equals(S(c, "Code"), code, StringComparison.OrdinalIgnoreCase));
                Console.WriteLine($"[backend] coupon '{code}' checked by {guid}: {(coupon == null ? "unknown" : (bool)coupon["Active"] ? "active" : "devalued")}");
                if (coupon == null) return Status(3);
                var res = Status(1);
                res["codeactive"] = (bool)coupon["Active"];
                res["topconsulantid"] = S(coupon, "ConsulantId");
                return res;

            case "sendrequest":
                var cid = S(b, "ConsulantId");
                if (!knownUser || store.Consultant(cid) == null) return Status(0);
                int type = int.TryParse(S(b, "RequestType"), out var t) ? t : -1;
                if (type == 4) store.Votes[cid] = store.Votes.GetValueOrDefault(cid) + 1;
                Console.WriteLine($"[backend] request type {type} from {guid} to {cid}: date {S(b, "DesiredDate")}, as guest {S(b, "PartyAsGuest")}, coupon '{S(b, "CouponCode")}'");
                return Status(1);

            case "checkout2":
                var items = b["BasketItems"] as JsonArray;
                if (!knownUser || store.Consultant(S(b, "ConsulantId")) == null || items == null || items.Count == 0) return Status(0);
                Console.WriteLine($"[backend] order from {guid} to {S(b, "ConsulantId")}: "
                    + string.Join(", ", items.OfType<JsonObject>().Select(i => $"{S(i, "Amount")} x {S(i, "ProductId")} {S(i, "ProductName")}")));
                return Status(1);

            case "reportproblem":
                if (string.IsNullOrWhiteSpace(S(b, "ReportText")) || store.Consultant(S(b, "ConsulantId")) == null) return Status(0);
                Console.WriteLine($"[backend] problem report from {guid} about {S(b, "ConsulantId")}: {S(b, "ReportText")}");
                return Status(1);

            case "sendbeautycard":
                if (string.IsNullOrEmpty(S(b, "Reciepient")) || string.IsNullOrEmpty(S(b, "Card"))) return Status(0);
                Console.WriteLine($"[backend] mail to {S(b, "Reciepient")} from {S(b, "Sender")} ({S(b, "Language")}): beauty card {S(b, "Card")}: {S(b, "Message")}");
                return Status(1);

            case "sendmessage":
                if (string.IsNullOrEmpty(S(b, "Msg"))) return Status(0);
                Console.WriteLine($"[backend] message from {guid}: {S(b, "Msg")}");
                return Status(1);

            case "trackreceivedpush":
                Console.WriteLine($"[backend] push received at {S(b, "Time")}: {S(b, "Notification")}");
                return Status(1);
        }
        return null;
    }

    static void Mail(JsonObject user, string root, string guid) =>
        Console.WriteLine($"[backend] mail to {S(user, "Mail")} ({S(user, "Language")}): please confirm your address: {root}confirm/{guid}");

    static JsonObject ConsulantList(Store store, JsonObject b)
    {
        var country = S(b, "Country");
        var term = (S(b, "ZipOrTerm") ?? "").Trim();
        double distance = double.TryParse(S(b, "Distance"), out var d) ? d : 0;
        bool managerOnly = S(b, "ManagerOnly") == "1";
        var inCountry = store.Consultants.Where(c => S(c, "Country") == country).ToList();
        var elsanex = inCountry.FirstOrDefault(c => S(c, "Id").EndsWith("_ELSANEX"));
        if (elsanex == null) return Status(0);

        var at = store.Locate(country, term);
        var hits = inCountry
            .Where(c => c != elsanex && (int)c["IsActive"] == 1 && (int)c["IsDeleted"] == 0 && (!managerOnly || (int)c["IsManager"] == 1))
            .Select(c => (c, km: at == null ? 0 : store.Locate(country, S(c, "Zip")) is { } p ? Store.Km(at.Value, p) : double.MaxValue))
            .Where(x => at != null ? x.km <= distance
                : term.Length > 0 && $"{S(x.c, "FirstName")} {S(x.c, "LastName")}".Contains(term, StringComparison.OrdinalIgnoreCase))
            .OrderBy(x => x.km).ThenBy(x => S(x.c, "Id"))
            .Select(x => x.c).Append(elsanex).ToList();

        var data = new JsonArray();
        foreach (var c in hits)
        {
            var row = (JsonObject)c.DeepClone();
            row["Rating"] = (int)c["Rating"] + store.Votes.GetValueOrDefault(S(c, "Id"));
            data.Add(row);
        }
        var ids = hits.Select(c => S(c, "Id")).ToHashSet();
        var answer = Status(hits.Count > 1 ? 1 : 3);
        answer["data"] = data;
        answer["partyOffer"] = new JsonArray(store.Seed["partyOffers"].AsArray().OfType<JsonObject>()
            .Where(o => ids.Contains(S(o, "ConsulantId"))).Select(o => o.DeepClone()).ToArray());
        Console.WriteLine($"[backend] consultants for '{term}' in {country} within {distance} km{(managerOnly ? ", managers only" : "")}: {string.Join(", ", ids)}");
        return answer;
    }
}

/// <summary>The seed data and what clients sent while the service runs.</summary>
public class Store
{
    public readonly JsonObject Seed;
    public readonly Dictionary<string, JsonObject> Users = new();
    public readonly HashSet<string> Confirmed = new();
    public readonly Dictionary<string, int> Votes = new();
    public readonly List<(string Api, JsonObject Body)> Received = new();

    public Store()
    {
        using var s = typeof(Store).Assembly.GetManifestResourceStream("seed.json");
        Seed = JsonNode.Parse(s).AsObject();
    }

    public string Key => (string)Seed["key"];

    public List<JsonObject> Consultants => Seed["consultants"].AsArray().OfType<JsonObject>().ToList();

    public JsonObject Consultant(string id) => Consultants.FirstOrDefault(c => (string)c["Id"] == id);

    public List<JsonObject> Table(string name) =>
        (Seed["tables"].AsObject().FirstOrDefault(t => string.Equals(t.Key, name, StringComparison.OrdinalIgnoreCase)).Value as JsonArray)
        ?.OfType<JsonObject>().ToList();

    /// <summary>Coordinates of a zip (exact, else the longest shared leading part of at least two characters) or a place name of the country.</summary>
    public (double Lat, double Lon)? Locate(string country, string term)
    {
        var key = (term ?? "").Replace(" ", "").ToUpperInvariant();
        if (key.Length == 0 || Seed["zips"][country ?? ""] is not JsonArray zips) return null;
        JsonArray best = null;
        int bestLen = 1;
        foreach (JsonArray z in zips)
        {
            if (string.Equals((string)z[1], term, StringComparison.OrdinalIgnoreCase)) return ((double)z[2], (double)z[3]);
            var zip = (string)z[0];
            int n = 0;
            while (n < zip.Length && n < key.Length && zip[n] == key[n]) n++;
            if (n > bestLen && char.IsDigit(key[0])) { best = z; bestLen = n; }
        }
        return best == null ? null : ((double)best[2], (double)best[3]);
    }

    public static double Km((double Lat, double Lon) a, (double Lat, double Lon) b)
    {
        double r(double x) => x * Math.PI / 180;
        var h = Math.Pow(Math.Sin(r(b.Lat - a.Lat) / 2), 2) + Math.Cos(r(a.Lat)) * Math.Cos(r(b.Lat)) * Math.Pow(Math.Sin(r(b.Lon - a.Lon) / 2), 2);
        return 12742 * Math.Asin(Math.Sqrt(h));
    }
}
