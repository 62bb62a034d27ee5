// Stand-in for the message service's REST server, which can't be had here. It answers the calls
// the program makes (the token address, the user, message list, send, operation description and
// item calls) from its own state in a JSON data file, which it reads on each request and writes
// back after a change. Errors come as HTTP 200 with {"response_type":0,"error":{...}}.
// Start: mono MessageServer.exe http://127.0.0.1:5080/ data.json
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MessageServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFile;

        public Server(string prefix, string dataFile)
        {
            listener.Prefixes.Add(prefix);
            this.dataFile = dataFile;
        }

        public static void Main(string[] args)
        {
            new Server(args[0], args[1]).Start();
            Console.WriteLine("Listening on " + args[0] + " with " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string answer;
                try
                {
                    answer = Answer(context.Request);
                }
                catch (Exception e)
                {
                    answer = Error(99, "server_error", e.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Error(int id, string name, string message)
        {
            return new JObject { ["response_type"] = 0, ["error"] = new JObject { ["id"] = id, ["name"] = name, ["message"] = message } }.ToString(Formatting.None);
        }

        private string Answer(HttpListenerRequest request)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string authorization = request.Headers["Authorization"] ?? "";
            NameValueCollection form = HttpUtility.ParseQueryString(request.HttpMethod == "POST" ? new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd() : "");
            NameValueCollection query = request.QueryString;

            if (request.HttpMethod == "POST" && path == "/Token")
            {
                JObject client = (JObject)data["client"];
                string basic = Convert.ToBase64String(Encoding.UTF8.GetBytes(client.Value<string>("client_id") + ":" + client.Value<string>("client_secret")));
                if (authorization != "Basic " + basic)
                    return Error(1, "invalid_client", "Nepoznat klijent.");
                JToken signedIn = data["users"].FirstOrDefault(u => u.Value<string>("user_name") == form["username"] && u.Value<string>("password") == form["password"]);
                if (form["grant_type"] != "password" || signedIn == null)
                    return Error(2, "invalid_grant", "Pogrešno korisničko ime ili lozinka.");
                string token = Guid.NewGuid().ToString("N");
                data["tokens"][token] = signedIn["user_id"];
                Save(data);
                return new JObject { ["access_token"] = token, ["token_type"] = "bearer" }.ToString(Formatting.None);
            }

            JToken userId = authorization.StartsWith("Bearer ") ? data["tokens"][authorization.Substring(7)] : null;
            JToken user = userId == null ? null : UserWhere(data, "user_id", userId.ToString());
            if (user == null)
                return Error(3, "unauthorized", "Prijava nije važeća, prijavite se ponovo.");

            if (request.HttpMethod == "GET" && path == "/REST/v1/User/Me")
                return PublicUser(user);
            if (request.HttpMethod == "GET" && path == "/REST/v1/User/Info")
            {
                JToken found = UserWhere(data, "user_name", query["user_name"]);
                return found == null ? Error(4, "user_not_found", "Korisnik ne postoji.") : PublicUser(found);
            }
            if (request.HttpMethod == "GET" && path == "/REST/v1/Message/List")
                return List(data, user, query);
            if (request.HttpMethod == "POST" && path == "/REST/v1/Message")
                return Send(data, user, form);
            if (request.HttpMethod == "GET" && path == "/REST/v1/LookUp/OperationInfo")
                return new JObject { ["info"] = new JObject { ["total_items"] = data["operations"].Count() }, ["operation_info"] = data["operations"] }.ToString(Formatting.None);
            if (request.HttpMethod == "GET" && path == "/REST/v1/Article/Details")
            {
                JToken item = data["items"].FirstOrDefault(i => i.Value<string>("article_id") == query["article_id"]);
                if (item == null)
                    return Error(7, "item_not_found", "Predmet ne postoji.");
                // Two-space indents and \n line ends: the program cuts the name out of this text.
                return new JObject { ["article_id"] = item["article_id"], ["article_name"] = item["article_name"], ["images"] = new JArray() }
                    .ToString(Formatting.Indented).Replace("\r\n", "\n");
            }
            return Error(8, "not_found", "Nepoznata adresa: " + request.HttpMethod + " " + path);
        }

        private static JToken UserWhere(JObject data, string field, string value)
        {
            return data["users"].FirstOrDefault(u => u.Value<string>(field) == value);
        }

        private static string PublicUser(JToken user)
        {
            return new JObject { ["user_id"] = user["user_id"], ["user_name"] = user["user_name"], ["name"] = user["name"], ["sur_name"] = user["sur_name"] }.ToString(Formatting.None);
        }

        private void Save(JObject data)
        {
            File.WriteAllText(dataFile, data.ToString(Formatting.Indented));
        }

        /// <summary>The user's sent and received messages, filtered and paged as asked.</summary>
        private static string List(JObject data, JToken user, NameValueCollection query)
        {
            string id = user.Value<string>("user_id");
            int perPage = int.Parse(query["general_parameters[items_per_page]"] ?? "100");
            int page = int.Parse(query["general_parameters[current_page]"] ?? "1");
            var mine = data["messages"]
                .Where(m => m.Value<string>("sender_id") == id || m.Value<string>("receiver_id") == id)
                .Where(m => (query["message_type"] ?? "-1") == "-1" || m.Value<string>("message_type") == query["message_type"])
                .Where(m => (query["is_read"] ?? "-1") == "-1" || m.Value<string>("is_read") == query["is_read"])
                .Where(m => query["message_root_id"] == null || m.Value<string>("message_root_id") == query["message_root_id"])
                .OrderBy(m => m.Value<int>("message_id"))
                .ToList();
            JArray messages = new JArray();
            foreach (JToken stored in mine.Skip((page - 1) * perPage).Take(perPage))
            {
                JObject m = (JObject)stored.DeepClone();
                m["is_sent"] = m.Value<string>("sender_id") == id ? 1 : 0;
                if (query["article_name"] == "true")
                {
                    JToken item = data["items"].FirstOrDefault(i => i.Value<string>("article_id") == m.Value<string>("article_id"));
                    m["article_title"] = item == null ? "" : item.Value<string>("article_name");
                }
                messages.Add(m);
            }
            return new JObject
            {
                ["info"] = new JObject { ["total_items"] = mine.Count, ["current_page"] = page, ["items_per_page"] = perPage },
                ["message"] = messages.Count == 0 ? null : messages
            }.ToString(Formatting.None);
        }

        /// <summary>Stores a new message from the user, in the thread of its parent if it has one.</summary>
        private string Send(JObject data, JToken user, NameValueCollection form)
        {
            if (string.IsNullOrWhiteSpace(form["title"]) || string.IsNullOrWhiteSpace(form["content"]))
                return Error(5, "message_empty", "Naslov i tekst poruke su obavezni.");
            JToken receiver = UserWhere(data, "user_id", form["receiver_id"]);
            if (receiver == null)
                return Error(6, "receiver_not_found", "Primalac ne postoji.");
            JArray messages = (JArray)data["messages"];
            JToken parent = messages.FirstOrDefault(m => m.Value<string>("message_id") == form["message_parent_id"]);
            // Ids are not reused, even after a message is removed from the file by hand.
            int id = Math.Max(data.Value<int?>("next_message_id") ?? 0, messages.Select(m => m.Value<int>("message_id")).DefaultIfEmpty(0).Max() + 1);
            data["next_message_id"] = id + 1;
            messages.Add(new JObject
            {
                ["message_id"] = id,
                ["message_type"] = parent == null ? 1 : parent.Value<int>("message_type"),
                ["title"] = form["title"],
                ["sender"] = user["user_name"],
                ["sender_id"] = user["user_id"],
                ["receiver"] = receiver["user_name"],
                ["receiver_id"] = receiver["user_id"],
                ["id_user_reply_to"] = 0,
                ["user_name_reply_to"] = "",
                ["is_reply_allowed"] = 1,
                ["content"] = form["content"],
                ["message_root_id"] = parent == null ? id : parent.Value<int>("message_root_id"),
                ["message_parent_id"] = parent == null ? 0 : parent.Value<int>("message_id"),
                ["is_read"] = 0,
                ["date_time"] = DateTime.Now.ToString("dd.MM.yyyy. HH:mm", CultureInfo.InvariantCulture),
                ["article_id"] = parent == null ? 0 : parent.Value<int>("article_id")
            });
            Save(data);
            return new JObject { ["response_type"] = 1, ["operation_info_id"] = 1 }.ToString(Formatting.None);
        }
    }
}
