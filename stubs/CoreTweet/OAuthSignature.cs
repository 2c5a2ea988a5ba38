// Part of the stand-ins for CoreTweet and the Twitter service (not available here): OAuth 1.0a
// HMAC-SHA1 signing and the form encoding, shared by stubs/CoreTweet and stubs/TwitterApi.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace CoreTweet
{
    internal static class OAuthSignature
    {
        public static string Escape(string s)
        {
            return Uri.EscapeDataString(s);
        }

        // The signature over the method, the URL without its query and every parameter sorted.
        public static string Sign(string method, string url, IEnumerable<KeyValuePair<string, string>> parameters, string consumerSecret, string tokenSecret)
        {
            string normalized = string.Join("&", parameters
                .Select(p => new KeyValuePair<string, string>(Escape(p.Key), Escape(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            string signatureBase = method.ToUpperInvariant() + "&" + Escape(url) + "&" + Escape(normalized);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Escape(consumerSecret) + "&" + Escape(tokenSecret ?? ""))))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)));
            }
        }

        public static string Header(IDictionary<string, string> oauth)
        {
            return "OAuth " + string.Join(", ", oauth.Select(p => Escape(p.Key) + "=\"" + Escape(p.Value) + "\""));
        }

        public static Dictionary<string, string> ParseHeader(string header)
        {
            var oauth = new Dictionary<string, string>();
            if (header == null || !header.StartsWith("OAuth ")) return oauth;
            foreach (string part in header.Substring(6).Split(','))
            {
                string[] kv = part.Trim().Split(new[] { '=' }, 2);
                if (kv.Length == 2) oauth[Uri.UnescapeDataString(kv[0])] = Uri.UnescapeDataString(kv[1].Trim('"'));
            }
            return oauth;
        }

        public static string Form(IEnumerable<KeyValuePair<string, string>> parameters)
        {
            return string.Join("&", parameters.Select(p => Escape(p.Key) + "=" + Escape(p.Value)));
        }

        public static Dictionary<string, string> ParseForm(string form)
        {
            var parameters = new Dictionary<string, string>();
            foreach (string part in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = part.Split(new[] { '=' }, 2);
                parameters[Uri.UnescapeDataString(kv[0].Replace('+', ' '))] = kv.Length == 2 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return parameters;
        }
    }
}
