// Stand-in for the game server and the push server: a small HTTP server on 127.0.0.1 only.
// - Push API at /push: GET ?userKey=&serviceCode=&registrationId= answers the stored flags of that
//   userKey; POST of the push Req (JSON) stores them. Both answer "success".
// - Game API: POST /game/<protocol> with the Req as JSON answers {"resultCode":0}, unless the
//   response file named on the command line maps that protocol to another answer
//   ({"<protocol>": <answer JSON>, ...}). An answer holding "httpStatus" is sent as that HTTP status.
// Each request it gets is printed and kept.
// Usage: dotnet run --project stubs/GameServer -- <port> [responses.json]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
    public class ServerStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, JsonObject> pushFlags = new Dictionary<string, JsonObject>();
        private readonly Thread thread;

        /// <summary>Protocol name to answer JSON; a test may change it while the server runs.</summary>
        public readonly Dictionary<string, string> Responses = new Dictionary<string, string>();

        /// <summary>Every request: "METHOD path body".</summary>
        public readonly List<string> Requests = new List<string>();

        public int Port { get; private set; }

        public ServerStandIn(int port, string responseFile = null)
        {
            Port = port;
            if (responseFile != null)
                foreach (KeyValuePair<string, JsonNode> pair in JsonNode.Parse(File.ReadAllText(responseFile)).AsObject())
                    Responses[pair.Key] = pair.Value.ToJsonString();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public string GameURL
        {
            get { return string.Format("http://127.0.0.1:{0}/game", Port); }
        }

        public string PushURL
        {
            get { return string.Format("http://127.0.0.1:{0}/push", Port); }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = context.Request.Url.AbsolutePath;
            string line = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body;
            lock (Requests)
                Requests.Add(line);
            Console.WriteLine("[GameServer] " + line);

            int status = 200;
            string answer;
            if (path == "/push")
                answer = Push(context.Request, body);
            else if (path.StartsWith("/game/"))
            {
                string protocol = path.Substring("/game/".Length);
                string mapped;
                lock (Responses)
                    answer = Responses.TryGetValue(protocol, out mapped) ? mapped : "{\"resultCode\":0}";
                JsonNode parsed = JsonNode.Parse(answer);
                if (parsed["httpStatus"] != null)
                    status = (int)parsed["httpStatus"];
            }
            else
            {
                status = 404;
                answer = string.Empty;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string Push(HttpListenerRequest request, string body)
        {
            JsonObject answer = new JsonObject { ["success"] = true };
            if (request.HttpMethod == "POST")
            {
                JsonObject req = JsonNode.Parse(body).AsObject();
                JsonObject flags = new JsonObject
                {
                    ["userKey"] = (string)req["userKey"],
                    ["allowNoticePush"] = (bool)req["allowNoticePush"],
                    ["allowGamePush"] = (bool)req["allowGamePush"],
                    ["allowNightNoticePush"] = (bool)req["allowNightNoticePush"],
                };
                lock (pushFlags)
                    pushFlags[(string)req["userKey"]] = flags;
                return answer.ToJsonString();
            }
            string userKey = request.QueryString["userKey"] ?? string.Empty;
            JsonObject stored;
            lock (pushFlags)
            {
                if (!pushFlags.TryGetValue(userKey, out stored))
                    stored = new JsonObject
                    {
                        ["userKey"] = userKey,
                        ["allowNoticePush"] = false,
                        ["allowGamePush"] = false,
                        ["allowNightNoticePush"] = false,
                    };
                answer["resultData"] = stored.DeepClone();
            }
            return answer.ToJsonString();
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (ServerStandIn server = new ServerStandIn(port, args.Length > 1 ? args[1] : null))
            {
                Console.WriteLine("[GameServer] listening on http://127.0.0.1:{0}/ (game: /game/<protocol>, push: /push)", port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
