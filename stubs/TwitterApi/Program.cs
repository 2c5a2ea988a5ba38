// Stand-in for the Twitter service (a sign-in service that cannot be reached here). It serves,
// on 127.0.0.1, the five endpoints that the CoreTweet stand-in calls, checks every request's
// OAuth 1.0a signature, approves each sign-in at once, and prints each accepted tweet as
// "@<screen name>: <text>" on its standard output. State lives in memory.
// Options: --port 8790, --screen-name, --consumer-key, --consumer-secret.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CoreTweet;
using Newtonsoft.Json.Linq;

namespace TwitterApi
{
    static class Program
    {
        static string screenName = "tweeeetbot_user";
        static string consumerKey = "YOUR_API_KEY";
        static string consumerSecret = "YOUR_API_SECRET";
        // request token → { secret, PIN }; access token → secret
        static readonly Dictionary<string, string[]> requestTokens = new Dictionary<string, string[]>();
        static readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>();
        static readonly Random random = new Random();
        static long lastStatusId;

        static void Main(string[] args)
        {
            int port = 8790;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--screen-name": screenName = args[i + 1]; break;
                    case "--consumer-key": consumerKey = args[i + 1]; break;
                    case "--consumer-secret": consumerSecret = args[i + 1]; break;
                }
            }
            Console.OutputEncoding = new UTF8Encoding(false);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string route = request.HttpMethod + " " + request.Url.AbsolutePath;
            var query = OAuthSignature.ParseForm(request.Url.Query.TrimStart('?'));
            string[] requestToken;

            // The sign-in page: the stand-in approves at once and shows the PIN.
            if (route == "GET /oauth/authorize")
            {
                if (query.TryGetValue("oauth_token", out string token) && requestTokens.TryGetValue(token, out requestToken))
                {
                    Reply(context, 200, "text/html", "<html><body><p>PIN: <b>" + requestToken[1] + "</b></p></body></html>");
                }
                else
                {
                    Reply(context, 404, "text/html", "<html><body><p>Unknown token</p></body></html>");
                }
                return;
            }

            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            var form = OAuthSignature.ParseForm(body);
            var oauth = OAuthSignature.ParseHeader(request.Headers["Authorization"]);
            oauth.TryGetValue("oauth_token", out string oauthToken);
            string tokenSecret = null;
            if (route == "POST /oauth/request_token")
            {
                tokenSecret = "";
            }
            else if (oauthToken != null && route == "POST /oauth/access_token")
            {
                tokenSecret = requestTokens.TryGetValue(oauthToken, out requestToken) ? requestToken[0] : null;
            }
            else if (oauthToken != null)
            {
                accessTokens.TryGetValue(oauthToken, out tokenSecret);
            }
            if (!Verified(request, oauth, form.Concat(query), tokenSecret))
            {
                Error(context, 401, 32, "Could not authenticate you.");
                return;
            }

            switch (route)
            {
                case "POST /oauth/request_token":
                    string newToken = RandomToken();
                    requestTokens[newToken] = new[] { RandomToken(), random.Next(10000000).ToString("D7") };
                    Reply(context, 200, "application/x-www-form-urlencoded", OAuthSignature.Form(new Dictionary<string, string>
                    {
                        { "oauth_token", newToken }, { "oauth_token_secret", requestTokens[newToken][0] }, { "oauth_callback_confirmed", "true" },
                    }));
                    break;
                case "POST /oauth/access_token":
                    if (!oauth.TryGetValue("oauth_verifier", out string pin) || pin != requestTokens[oauthToken][1])
                    {
                        Error(context, 401, 32, "Invalid PIN.");
                        return;
                    }
                    requestTokens.Remove(oauthToken);
                    string accessToken = "1-" + RandomToken();
                    accessTokens[accessToken] = RandomToken();
                    Reply(context, 200, "application/x-www-form-urlencoded", OAuthSignature.Form(new Dictionary<string, string>
                    {
                        { "oauth_token", accessToken }, { "oauth_token_secret", accessTokens[accessToken] }, { "user_id", "1" }, { "screen_name", screenName },
                    }));
                    break;
                case "GET /1.1/account/verify_credentials.json":
                    // The user has only id, id_str, name and screen_name, far fewer fields than
                    // Twitter's user object.
                    Reply(context, 200, "application/json", User().ToString());
                    break;
                case "POST /1.1/statuses/update.json":
                    form.TryGetValue("status", out string status);
                    // Unlike Twitter, which refuses a status that repeats a recent one (error
                    // 187), this stub posts duplicates.
                    if (string.IsNullOrEmpty(status) || new TweeeetBot.Twitter_Text_Parser().count_text(status) > 280)
                    {
                        Error(context, 403, 186, "Status is empty or over 280 characters.");
                        return;
                    }
                    Console.WriteLine("@" + screenName + ": " + status);
                    // Ids count up from 1 here, not Twitter's large time-based ids.
                    lastStatusId++;
                    Reply(context, 200, "application/json", new JObject { ["id"] = lastStatusId, ["text"] = status, ["user"] = User() }.ToString());
                    break;
                default:
                    Error(context, 404, 34, "Sorry, that page does not exist.");
                    break;
            }
        }

        // The consumer key must be the accepted one, the token known and the signature right.
        static bool Verified(HttpListenerRequest request, Dictionary<string, string> oauth, IEnumerable<KeyValuePair<string, string>> parameters, string tokenSecret)
        {
            // Neither oauth_timestamp nor oauth_nonce is checked here, while Twitter refuses a
            // stale timestamp.
            if (tokenSecret == null || !oauth.TryGetValue("oauth_signature", out string signature)) return false;
            if (!oauth.TryGetValue("oauth_consumer_key", out string key) || key != consumerKey) return false;
            var signed = oauth.Where(p => p.Key != "oauth_signature").Concat(parameters);
            return signature == OAuthSignature.Sign(request.HttpMethod, request.Url.GetLeftPart(UriPartial.Path), signed, consumerSecret, tokenSecret);
        }

        static JObject User()
        {
            return new JObject { ["id"] = 1, ["id_str"] = "1", ["name"] = screenName, ["screen_name"] = screenName };
        }

        static string RandomToken()
        {
            var bytes = new byte[16];
            random.NextBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        static void Error(HttpListenerContext context, int status, int code, string message)
        {
            Reply(context, status, "application/json", new JObject { ["errors"] = new JArray(new JObject { ["code"] = code, ["message"] = message }) }.ToString());
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
