// Stands in for the game's public stats web API: a small HTTP server on 127.0.0.1 that answers the
// players, teams and matches requests the app sends, by filtering a JSON data file:
// {"players":[...], "teams":{"<season>":[...]}, "matches":[...], "included":[rosters, participants, rounds]}.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace StatsApi
{
    public sealed class StatsApiServer : IDisposable
    {
        const string Root = "/shards/global/";
        readonly HttpListener listener = new HttpListener();
        readonly JsonNode data;

        public StatsApiServer(string dataJson, int port)
        {
            data = JsonNode.Parse(dataJson);
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public void Dispose() => listener.Close();

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                string body = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "{\"errors\":[{\"title\":\"Not Found\"}]}");
                context.Response.StatusCode = body == null ? 404 : 200;
                context.Response.ContentType = "application/vnd.api+json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string[] List(NameValueCollection query, string key) =>
            (query[key] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);

        static string Id(JsonNode node) => (string)node["id"];

        static IEnumerable<string> Ids(JsonNode relationship) =>
            relationship?["data"]?.AsArray().Select(Id) ?? Enumerable.Empty<string>();

        /// <summary>The body for a path and query, or null for a 404.</summary>
        public string Answer(string path, NameValueCollection query)
        {
            if (!path.StartsWith(Root)) return null;
            switch (path.Substring(Root.Length))
            {
                case "players":
                    string[] names = List(query, "filter[playerNames]");
                    string[] ids = List(query, "filter[playerIds]");
                    return Document(data["players"].AsArray().Where(p =>
                        ids.Contains(Id(p)) || names.Contains((string)p["attributes"]["name"], StringComparer.OrdinalIgnoreCase)), null);
                case "teams":
                    string[] members = List(query, "filter[playerIds]");
                    JsonArray season = data["teams"][query["filter[season]"] ?? ""]?.AsArray() ?? new JsonArray();
                    return Document(season.Where(t =>
                        t["attributes"]["stats"]["members"].AsArray().Any(m => members.Contains(m.ToString()))), null);
                case "matches":
                    return Matches(query);
                default:
                    return null;
            }
        }

        string Matches(NameValueCollection query)
        {
            string[] serverTypes = List(query, "filter[serverType]");
            string[] players = List(query, "filter[playerIds]");
            int limit = int.TryParse(query["page[limit]"], out int l) ? l : 5;
            Dictionary<string, JsonNode> included = data["included"].AsArray().ToDictionary(n => (string)n["type"] + "/" + Id(n));
            JsonNode Find(string type, string id) => included.TryGetValue(type + "/" + id, out JsonNode n) ? n : null;
            IEnumerable<JsonNode> Rosters(JsonNode match) =>
                Ids(match["relationships"]["rosters"]).Select(id => Find("roster", id)).Where(r => r != null);
            IEnumerable<JsonNode> Participants(JsonNode roster) =>
                Ids(roster["relationships"]["participants"]).Select(id => Find("participant", id)).Where(p => p != null);

            List<JsonNode> matches = data["matches"].AsArray()
                .Where(m => serverTypes.Contains((string)m["attributes"]["tags"]["serverType"], StringComparer.OrdinalIgnoreCase))
                .Where(m => Rosters(m).SelectMany(Participants).Any(p => players.Contains((string)p["relationships"]["player"]["data"]["id"])))
                .OrderByDescending(m => (string)m["attributes"]["createdAt"], StringComparer.Ordinal)
                .Take(limit)
                .ToList();
            var named = new List<JsonNode>();
            foreach (JsonNode match in matches)
            {
                foreach (JsonNode roster in Rosters(match))
                {
                    named.Add(roster);
                    named.AddRange(Participants(roster));
                }
                named.AddRange(Ids(match["relationships"]["rounds"]).Select(id => Find("round", id)).Where(r => r != null));
            }
            return Document(matches, named);
        }

        /// <summary>Compact JSON, data first; "included" only when it holds something.</summary>
        static string Document(IEnumerable<JsonNode> items, List<JsonNode> included)
        {
            string Array(IEnumerable<JsonNode> nodes) => "[" + string.Join(",", nodes.Select(n => n.ToJsonString())) + "]";
            string body = "{\"data\":" + Array(items);
            if (included != null && included.Count > 0) body += ",\"included\":" + Array(included);
            return body + ",\"links\":{},\"meta\":{}}";
        }
    }
}
