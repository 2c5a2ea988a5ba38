using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TweeeetBot
{
    /// <summary>
    /// The passcode check: setting.ini in the program's folder holds the SHA-256 digest (hex) of
    /// the valid passcode.
    /// </summary>
    public class SHA
    {
        //パスコード確認 一致したら認証済みを保存
        public bool SHA_(string pincode)
        {
            // A missing setting.ini throws here, and a malformed one below.
            string digest = File.ReadAllText("setting.ini").Trim();
            if (!Regex.IsMatch(digest, "^[0-9a-fA-F]{64}$"))
            {
                throw new FormatException("setting.ini");
            }

            using (SHA256 sha = SHA256.Create())
            {
                string hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(pincode))).Replace("-", "");
                if (!string.Equals(hash, digest, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            Properties.Settings.Default.isAuth = true;
            Properties.Settings.Default.Save();
            return true;
        }
    }
}
