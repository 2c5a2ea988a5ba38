// Stand-in for the CoreTweet library (not available here): only the members that TweeeetBot
// calls, sending signed requests to the Twitter service, or to the stub server in stubs/TwitterApi
// at the address that the appSettings key TwitterApiBaseUrl names.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CoreTweet
{
    public class Tokens
    {
        internal string ConsumerKey;
        internal string ConsumerSecret;

        public string AccessToken { get; set; }
        public string AccessTokenSecret { get; set; }

        public Account Account { get { return new Account(this); } }
        public Statuses Statuses { get { return new Statuses(this); } }

        public static Tokens Create(string consumerKey, string consumerSecret, string accessToken, string accessSecret)
        {
            return new Tokens { ConsumerKey = consumerKey, ConsumerSecret = consumerSecret, AccessToken = accessToken, AccessTokenSecret = accessSecret };
        }

        internal string Send(string method, string path, IDictionary<string, string> parameters)
        {
            return Send(method, path, parameters, ConsumerKey, ConsumerSecret, AccessToken, AccessTokenSecret);
        }

        // Parameters named oauth_* go into the Authorization header, the others into the form body.
        // An HTTP error reply throws a WebException.
        internal static string Send(string method, string path, IDictionary<string, string> parameters, string consumerKey, string consumerSecret, string token, string tokenSecret)
        {
            string url = BaseUrl() + "/" + path;
            var oauth = new Dictionary<string, string>
            {
                { "oauth_consumer_key", consumerKey },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
                { "oauth_version", "1.0" },
            };
            if (token != null) oauth["oauth_token"] = token;
            var form = parameters.Where(p => !p.Key.StartsWith("oauth_")).ToList();
            foreach (var p in parameters.Where(p => p.Key.StartsWith("oauth_"))) oauth[p.Key] = p.Value;
            oauth["oauth_signature"] = OAuthSignature.Sign(method, url, oauth.Concat(form), consumerSecret, tokenSecret);

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Headers[HttpRequestHeader.Authorization] = OAuthSignature.Header(oauth);
            if (method == "POST")
            {
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(OAuthSignature.Form(form));
                using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            }
            // CoreTweet, unlike this stub, turns an error reply into a TwitterException that
            // carries the service's error codes.
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        internal static string BaseUrl()
        {
            return (ConfigurationManager.AppSettings["TwitterApiBaseUrl"] ?? "https://api.twitter.com").TrimEnd('/');
        }
    }

    public class User
    {
        public string ScreenName { get; set; }
    }

    public class Account
    {
        private readonly Tokens tokens;

        internal Account(Tokens tokens)
        {
            this.tokens = tokens;
        }

        /// <summary>
        /// Only the screen name comes back here, while CoreTweet's VerifyCredentials returns a
        /// UserResponse with the whole user object.
        /// </summary>
        public User VerifyCredentials()
        {
            JObject user = JObject.Parse(tokens.Send("GET", "1.1/account/verify_credentials.json", new Dictionary<string, string>()));
            return new User { ScreenName = (string)user["screen_name"] };
        }
    }

    public class Statuses
    {
        private readonly Tokens tokens;

        internal Statuses(Tokens tokens)
        {
            this.tokens = tokens;
        }

        // Each lambda names an API parameter with its parameter and gives its value with its body:
        // status => text sends status=text.
        public void Update(params Expression<Func<string, object>>[] parameters)
        {
            // This stub returns nothing, where CoreTweet's Update returns the posted tweet as a
            // StatusResponse.
            tokens.Send("POST", "1.1/statuses/update.json", parameters.ToDictionary(p => p.Parameters[0].Name, p => p.Compile()(null).ToString()));
        }
    }

    public static class OAuth
    {
        public class OAuthSession
        {
            internal string ConsumerKey;
            internal string ConsumerSecret;
            internal string RequestToken;
            internal string RequestTokenSecret;

            public Uri AuthorizeUri { get; internal set; }
        }

        /// <summary>
        /// The callback must be passed here; in CoreTweet it is optional and defaults to oob.
        /// </summary>
        public static OAuthSession Authorize(string consumerKey, string consumerSecret, string oauthCallback)
        {
            var reply = OAuthSignature.ParseForm(Tokens.Send("POST", "oauth/request_token", new Dictionary<string, string> { { "oauth_callback", oauthCallback } }, consumerKey, consumerSecret, null, null));
            return new OAuthSession
            {
                ConsumerKey = consumerKey,
                ConsumerSecret = consumerSecret,
                RequestToken = reply["oauth_token"],
                RequestTokenSecret = reply["oauth_token_secret"],
                AuthorizeUri = new Uri(Tokens.BaseUrl() + "/oauth/authorize?oauth_token=" + OAuthSignature.Escape(reply["oauth_token"])),
            };
        }

        public static Tokens GetTokens(OAuthSession session, string pin)
        {
            var reply = OAuthSignature.ParseForm(Tokens.Send("POST", "oauth/access_token", new Dictionary<string, string> { { "oauth_verifier", pin } }, session.ConsumerKey, session.ConsumerSecret, session.RequestToken, session.RequestTokenSecret));
            // The reply's user_id and screen_name are dropped, while CoreTweet's Tokens keep them
            // as UserId and ScreenName.
            return Tokens.Create(session.ConsumerKey, session.ConsumerSecret, reply["oauth_token"], reply["oauth_token_secret"]);
        }
    }
}
