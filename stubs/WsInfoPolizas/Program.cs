/*
   Stand-in for the insurer's web service (infopolizas) and its token service, on localhost.
   Usage: WsInfoPolizas [port (8081)] [username (portal)] [password (portal2026)]
   POST /api/token {"username","password"}: a new token for the pair it was started with, else 401.
   POST /api/infopolizas {"CorredorId","token"}: the broker's items in polizas.json, for a token it issued.
*/
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace WsInfoPolizas
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8081";
            string username = args.Length > 1 ? args[1] : "portal";
            string password = args.Length > 2 ? args[2] : "portal2026";
            JsonNode polizas = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "polizas.json")));
            HashSet<string> tokens = new HashSet<string>();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("WsInfoPolizas listening on http://localhost:" + port + "/api/");
            while (true)
            {
                HttpListenerContext http = listener.GetContext();
                JsonNode request = null;
                try
                {
                    request = JsonNode.Parse(new StreamReader(http.Request.InputStream).ReadToEnd());
                }
                catch (Exception)
                {
                }
                int status = 401;
                string answer;
                switch (http.Request.HttpMethod + " " + http.Request.Url.AbsolutePath)
                {
                    case "POST /api/token":
                        answer = "{\"error\": \"invalid_grant\"}";
                        if (request?["username"]?.ToString() == username && request?["password"]?.ToString() == password)
                        {
                            string token = Guid.NewGuid().ToString("N");
                            tokens.Add(token);
                            status = 200;
                            answer = "{\"access_token\": \"" + token + "\", \"token_type\": \"Bearer\", \"expires_in\": 3600}";
                        }
                        break;
                    case "POST /api/infopolizas":
                        answer = "{\"error\": \"invalid_token\"}";
                        if (tokens.Contains(request?["token"]?.ToString() ?? ""))
                        {
                            status = 200;
                            JsonNode items = polizas[request["CorredorId"]?.ToString() ?? ""]?.DeepClone() ?? new JsonArray();
                            answer = new JsonObject { ["SDTDetallePlanPagos"] = items }.ToJsonString();
                        }
                        break;
                    default:
                        status = 404;
                        answer = "{\"error\": \"not_found\"}";
                        break;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer);
                http.Response.StatusCode = status;
                http.Response.ContentType = "application/json";
                http.Response.OutputStream.Write(body, 0, body.Length);
                http.Response.Close();
            }
        }
    }
}
