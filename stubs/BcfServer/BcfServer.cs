// Stand-in for a remote BCF REST API v1 server, which can't be had here: an in-memory server on
// HttpListener with OAuth2 (dynamic registration, an authorization endpoint that grants at once,
// authorization_code and refresh_token grants with single-use codes and refresh tokens, bearer
// checks), projects, extensions, topics, comments, viewpoints with snapshots and documents.
// Every GET answers an ETag and 304 to a matching If-None-Match; lists take page, page_size,
// sort (a,-b) and filter (field eq 'value' [and ...]); errors are {"message": ...} with a 4xx status.
// Start: mono BcfServer.exe <base URL> [<client id> <client secret> <refresh token>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs.Bcf
{
    public class BcfServer : IDisposable
    {
        class BcfError : Exception
        {
            public readonly int Status;
            public BcfError(int status, string message) : base(message) { Status = status; }
        }

        class Answer
        {
            public int Status = 200;
            public byte[] Body = new byte[0];
            public string ContentType = "application/json";
            public string Location;
        }

        class Client
        {
            public string Secret, Name, RedirectUrl;
        }

        class Snapshot
        {
            public byte[] Image;
            public string ContentType;
        }

        readonly HttpListener m_listener = new HttpListener();
        readonly string m_baseUrl;
        readonly object m_lock = new object();

        readonly Dictionary<string, Client> m_clients = new Dictionary<string, Client>();
        // Codes, refresh tokens and access tokens, each to the client it was issued to.
        readonly Dictionary<string, string> m_codes = new Dictionary<string, string>();
        readonly Dictionary<string, string> m_refreshTokens = new Dictionary<string, string>();
        readonly Dictionary<string, string> m_accessTokens = new Dictionary<string, string>();

        readonly List<JObject> m_projects = new List<JObject>();
        readonly Dictionary<string, JObject> m_extensions = new Dictionary<string, JObject>();
        // Topics and documents by project id; comments and viewpoints by topic guid.
        readonly Dictionary<string, List<JObject>> m_topics = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, List<JObject>> m_documents = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, List<JObject>> m_comments = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, List<JObject>> m_viewpoints = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, Snapshot> m_snapshots = new Dictionary<string, Snapshot>();

        /// <summary>The version_id that /version answers.</summary>
        public string VersionId { get; set; }

        /// <param name="baseUrl">The server URL, such as http://localhost:8090/bcf</param>
        public BcfServer(string baseUrl)
        {
            VersionId = "1.0";
            m_baseUrl = baseUrl.TrimEnd('/');
            m_listener.Prefixes.Add(m_baseUrl + "/");
        }

        /// <summary>
        /// Issues a client and a refresh token at once, as for a user who signed in before.
        /// </summary>
        public void AddSignIn(string clientId, string clientSecret, string refreshToken)
        {
            lock (m_lock)
            {
                m_clients[clientId] = new Client { Secret = clientSecret, Name = "user", RedirectUrl = "http://localhost:8080/RetrieveCode/" };
                m_refreshTokens[refreshToken] = clientId;
            }
        }

        public void Start()
        {
            m_listener.Start();
            m_listener.BeginGetContext(OnRequest, null);
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = m_listener.EndGetContext(result);
                m_listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return; // the listener was closed
            }

            HttpListenerRequest request = context.Request;
            Answer answer;
            try
            {
                byte[] body;
                using (MemoryStream buffer = new MemoryStream())
                {
                    request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
                lock (m_lock)
                {
                    answer = Route(request, body);
                }
                if (request.HttpMethod == "GET" && answer.Status == 200)
                {
                    string eTag = "\"" + BitConverter.ToString(SHA1.Create().ComputeHash(answer.Body)).Replace("-", "") + "\"";
                    context.Response.AddHeader("ETag", eTag);
                    // If-None-Match is compared here as one exact string, so a header that lists
                    // several tags, a weak W/ tag or * never gives 304, although HTTP lets
                    // If-None-Match carry any of these and compares tags weakly.
                    if (request.Headers["If-None-Match"] == eTag)
                    {
                        answer = new Answer { Status = 304 };
                    }
                }
            }
            catch (BcfError error)
            {
                answer = Json(new JObject { ["message"] = error.Message }, error.Status);
            }

            context.Response.StatusCode = answer.Status;
            if (answer.Location != null)
            {
                context.Response.RedirectLocation = answer.Location;
            }
            if (answer.Body.Length > 0)
            {
                context.Response.ContentType = answer.ContentType;
                context.Response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
            }
            context.Response.Close();
        }

        Answer Route(HttpListenerRequest request, byte[] body)
        {
            string[] path = request.Url.AbsolutePath.Substring(new Uri(m_baseUrl).AbsolutePath.TrimEnd('/').Length)
                .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(HttpUtility.UrlDecode).ToArray();
            string route = request.HttpMethod + " " + string.Join("/", path.Select((part, i) => IsIdentifier(path, i) ? "*" : part));

            switch (route)
            {
                case "GET version":
                    return Json(new JObject { ["version_id"] = VersionId, ["detailed_version"] = "BCF API stand-in " + VersionId });
                case "GET auth":
                    return Json(new JObject
                    {
                        ["oauth2_auth_url"] = m_baseUrl + "/oauth2/authorize",
                        ["oauth2_token_url"] = m_baseUrl + "/oauth2/token",
                        ["oauth2_dynamic_client_reg_url"] = m_baseUrl + "/oauth2/register"
                    });
                case "POST oauth2/register":
                    return Register(ReadObject(body));
                case "GET oauth2/authorize":
                    return Authorize(request.QueryString);
                case "POST oauth2/token":
                    return Token(request.Headers["Authorization"], HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body)));
            }

            if (path.Length == 0 || path[0] != "1.0")
            {
                throw new BcfError(404, "Not found.");
            }
            string author = Authenticate(request.Headers["Authorization"]);
            JObject project = path.Length > 2 ? Find(m_projects, "project_id", path[2], "Project") : null;
            JObject topic = path.Length > 4 ? Find(Under(m_topics, path[2]), "guid", path[4], "Topic") : null;
            JObject viewpoint = path.Length > 6 && path[5] == "viewpoints" ? Find(Under(m_viewpoints, path[4]), "guid", path[6], "Viewpoint") : null;

            switch (route)
            {
                case "GET 1.0/projects":
                    return List(m_projects, request.QueryString);
                case "POST 1.0/projects":
                    JObject created = new JObject { ["project_id"] = Guid.NewGuid().ToString(), ["name"] = Required(ReadObject(body), "name") };
                    m_projects.Add(created);
                    return Json(created, 201);
                case "GET 1.0/projects/*":
                    return Json(project);
                case "PUT 1.0/projects/*":
                    project["name"] = Required(ReadObject(body), "name");
                    return Json(project);
                case "GET 1.0/projects/*/extensions":
                    JObject extensions;
                    return Json(m_extensions.TryGetValue(path[2], out extensions) ? extensions : new JObject());
                case "PUT 1.0/projects/*/extensions":
                    return Json(m_extensions[path[2]] = ReadObject(body));
                case "GET 1.0/projects/*/topics":
                    return List(Under(m_topics, path[2]), request.QueryString);
                case "POST 1.0/projects/*/topics":
                    JObject newTopic = ReadObject(body);
                    Required(newTopic, "title");
                    newTopic["guid"] = Guid.NewGuid().ToString();
                    newTopic["creation_date"] = DateTime.UtcNow;
                    newTopic["creation_author"] = author;
                    Under(m_topics, path[2]).Add(newTopic);
                    return Json(newTopic, 201);
                case "DELETE 1.0/projects/*/topics/*":
                    Under(m_topics, path[2]).Remove(topic);
                    return new Answer();
                case "GET 1.0/projects/*/topics/*/comments":
                    return List(Under(m_comments, path[4]), request.QueryString);
                case "POST 1.0/projects/*/topics/*/comments":
                    JObject comment = ReadObject(body);
                    Required(comment, "status");
                    Required(comment, "comment");
                    comment["guid"] = Guid.NewGuid().ToString();
                    comment["date"] = DateTime.UtcNow;
                    comment["author"] = author;
                    comment["topic_guid"] = path[4];
                    Under(m_comments, path[4]).Add(comment);
                    return Json(comment, 201);
                case "DELETE 1.0/projects/*/topics/*/comments/*":
                    Under(m_comments, path[4]).Remove(Find(Under(m_comments, path[4]), "guid", path[6], "Comment"));
                    return new Answer();
                case "GET 1.0/projects/*/topics/*/viewpoints":
                    return List(Under(m_viewpoints, path[4]), request.QueryString);
                case "POST 1.0/projects/*/topics/*/viewpoints":
                    JObject newViewpoint = ReadObject(body);
                    newViewpoint.Remove("snapshot");
                    newViewpoint["guid"] = Guid.NewGuid().ToString();
                    Under(m_viewpoints, path[4]).Add(newViewpoint);
                    return Json(newViewpoint, 201);
                case "PUT 1.0/projects/*/topics/*/viewpoints/*/snapshot":
                    string imageType = (request.ContentType ?? "").ToLowerInvariant();
                    if (imageType != "image/png" && imageType != "image/jpg" && imageType != "image/bmp")
                    {
                        throw new BcfError(400, "Snapshots must be image/png, image/jpg or image/bmp.");
                    }
                    m_snapshots[path[6]] = new Snapshot { Image = body, ContentType = imageType };
                    viewpoint["snapshot"] = new JObject { ["snapshot_type"] = imageType.Substring(6), ["reference"] = request.Url.GetLeftPart(UriPartial.Path) };
                    return new Answer();
                case "GET 1.0/projects/*/topics/*/viewpoints/*/snapshot":
                    Snapshot snapshot;
                    if (!m_snapshots.TryGetValue(path[6], out snapshot))
                    {
                        throw new BcfError(404, "The viewpoint has no snapshot.");
                    }
                    return new Answer { Body = snapshot.Image, ContentType = snapshot.ContentType };
                case "GET 1.0/projects/*/documents":
                    return List(Under(m_documents, path[2]), request.QueryString);
                case "POST 1.0/projects/*/documents":
                    string disposition = request.Headers["Content-Disposition"] ?? "";
                    Match fileName = Regex.Match(disposition, "filename=\"?([^\";]+)\"?");
                    if (!fileName.Success)
                    {
                        throw new BcfError(400, "A document needs a Content-Disposition header with its filename.");
                    }
                    JObject document = new JObject { ["guid"] = Guid.NewGuid().ToString(), ["filename"] = fileName.Groups[1].Value };
                    Under(m_documents, path[2]).Add(document);
                    return Json(document, 201);
            }
            throw new BcfError(404, "Not found.");
        }

        // Ids follow the collection names: projects/{id}, topics/{guid}, comments/{guid}, viewpoints/{guid}.
        static bool IsIdentifier(string[] path, int index)
        {
            return index > 0 && new[] { "projects", "topics", "comments", "viewpoints" }.Contains(path[index - 1]);
        }

        #region OAuth2

        Answer Register(JObject registration)
        {
            string name = Required(registration, "client_name");
            if (name.Length > 60)
            {
                throw new BcfError(400, "client_name is longer than 60 characters.");
            }
            string clientId = Guid.NewGuid().ToString("N");
            m_clients[clientId] = new Client { Secret = Guid.NewGuid().ToString("N"), Name = name, RedirectUrl = Required(registration, "redirect_url") };
            return Json(new JObject { ["client_id"] = clientId, ["client_secret"] = m_clients[clientId].Secret }, 201);
        }

        /// <summary>Grants at once and redirects to the client's redirect_url, code first.</summary>
        Answer Authorize(System.Collections.Specialized.NameValueCollection query)
        {
            Client client;
            // Any redirect_uri, scope or other query value is ignored: the code always goes to the
            // redirect_url given at registration and lasts until it is used, while RFC 6749 has
            // the server check a given redirect_uri and keep codes short-lived.
            if (query["response_type"] != "code" || query["client_id"] == null || !m_clients.TryGetValue(query["client_id"], out client))
            {
                throw new BcfError(400, "Unknown client or response_type.");
            }
            string code = Guid.NewGuid().ToString("N");
            m_codes[code] = query["client_id"];
            // With no state in the query, the redirect still ends in an empty state=, whereas RFC
            // 6749 returns state only when the client sent one.
            return new Answer { Status = 302, Location = client.RedirectUrl + "?code=" + code + "&state=" + HttpUtility.UrlEncode(query["state"]) };
        }

        Answer Token(string authorization, System.Collections.Specialized.NameValueCollection form)
        {
            // Only an Authorization header whose scheme is spelled exactly Basic is read. RFC 6749
            // also lets a server take client_id and client_secret from the form body, and HTTP
            // ignores case in scheme names, but this stub answers 401 in either case.
            string[] credentials = authorization != null && authorization.StartsWith("Basic ")
                ? Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2)
                : new string[0];
            Client client;
            if (credentials.Length != 2 || !m_clients.TryGetValue(credentials[0], out client) || client.Secret != credentials[1])
            {
                throw new BcfError(401, "Unknown client or wrong secret.");
            }

            Dictionary<string, string> grants = form["grant_type"] == "authorization_code" ? m_codes
                : form["grant_type"] == "refresh_token" ? m_refreshTokens : null;
            string grant = form["grant_type"] == "authorization_code" ? form["code"] : form["refresh_token"];
            string grantedTo;
            if (grants == null || grant == null || !grants.TryGetValue(grant, out grantedTo) || grantedTo != credentials[0])
            {
                // Errors go out as {"message": ...}, so invalid_grant sits in message and an
                // unknown client gets free text. RFC 6749 instead sends codes such as
                // invalid_grant, invalid_client or unsupported_grant_type in an error member, and
                // a missing grant_type lands here as invalid_grant.
                throw new BcfError(400, "invalid_grant");
            }
            grants.Remove(grant);

            string accessToken = Guid.NewGuid().ToString("N");
            string refreshToken = Guid.NewGuid().ToString("N");
            m_accessTokens[accessToken] = credentials[0];
            m_refreshTokens[refreshToken] = credentials[0];
            return Json(new JObject { ["access_token"] = accessToken, ["token_type"] = "bearer", ["expires_in"] = 3600, ["refresh_token"] = refreshToken });
        }

        /// <summary>The name of the client that the bearer token was issued to.</summary>
        string Authenticate(string authorization)
        {
            string clientId;
            // Nothing checks a token's age, so an access token works for as long as the server
            // runs, although the token answer gives expires_in 3600, which RFC 6749 defines as the
            // token's lifetime in seconds. The scheme must also be spelled exactly Bearer.
            if (authorization == null || !authorization.StartsWith("Bearer ") || !m_accessTokens.TryGetValue(authorization.Substring(7), out clientId))
            {
                throw new BcfError(401, "Missing or unknown access token.");
            }
            return m_clients[clientId].Name;
        }

        #endregion

        #region Data

        static List<JObject> Under(Dictionary<string, List<JObject>> lists, string parent)
        {
            List<JObject> items;
            if (!lists.TryGetValue(parent, out items))
            {
                lists[parent] = items = new List<JObject>();
            }
            return items;
        }

        static JObject Find(IEnumerable<JObject> items, string key, string id, string what)
        {
            JObject found = items.FirstOrDefault(i => (string)i[key] == id);
            if (found == null)
            {
                throw new BcfError(404, what + " " + id + " not found.");
            }
            return found;
        }

        static JObject ReadObject(byte[] body)
        {
            try
            {
                return JObject.Parse(Encoding.UTF8.GetString(body));
            }
            catch (JsonException)
            {
                throw new BcfError(400, "The body is not a JSON object.");
            }
        }

        static string Required(JObject item, string key)
        {
            if (item[key] == null || item[key].Type != JTokenType.String)
            {
                throw new BcfError(422, key + " is required.");
            }
            return (string)item[key];
        }

        /// <summary>Filters, sorts and pages a list as its query asks.</summary>
        static Answer List(IEnumerable<JObject> items, System.Collections.Specialized.NameValueCollection query)
        {
            if (query["filter"] != null)
            {
                foreach (string clause in Regex.Split(query["filter"], " and "))
                {
                    Match condition = Regex.Match(clause.Trim(), "^(\\w+) eq '?([^']*)'?$");
                    if (!condition.Success)
                    {
                        throw new BcfError(400, "Unsupported filter: " + clause);
                    }
                    items = items.Where(i => (string)i[condition.Groups[1].Value] == condition.Groups[2].Value).ToList();
                }
            }
            if (query["sort"] != null)
            {
                IOrderedEnumerable<JObject> sorted = null;
                foreach (string key in query["sort"].Split(','))
                {
                    string field = key.TrimStart('-');
                    Func<JObject, string> value = i => (string)i[field];
                    sorted = key.StartsWith("-")
                        ? (sorted == null ? items.OrderByDescending(value, StringComparer.Ordinal) : sorted.ThenByDescending(value, StringComparer.Ordinal))
                        : (sorted == null ? items.OrderBy(value, StringComparer.Ordinal) : sorted.ThenBy(value, StringComparer.Ordinal));
                }
                items = sorted;
            }
            int pageSize = int.Parse(query["page_size"] ?? "0");
            if (pageSize > 0)
            {
                items = items.Skip((int.Parse(query["page"] ?? "1") - 1) * pageSize).Take(pageSize);
            }
            return Json(new JArray(items));
        }

        static Answer Json(JToken value, int status = 200)
        {
            return new Answer { Status = status, Body = Encoding.UTF8.GetBytes(value.ToString(Formatting.None)) };
        }

        #endregion

        public static void Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 4)
            {
                Console.WriteLine("Usage: BcfServer.exe <base URL> [<client id> <client secret> <refresh token>]");
                return;
            }

            using (BcfServer server = new BcfServer(args[0]))
            {
                if (args.Length == 4)
                {
                    server.AddSignIn(args[1], args[2], args[3]);
                }
                server.Start();
                Console.WriteLine("BCF API stand-in at " + args[0] + "; Enter stops it.");
                Console.ReadLine();
            }
        }
    }
}
