using System;
using System.Security.Cryptography;
using System.Text;

namespace TelraTec.Security
{
    /// <summary>
    /// Makes the token sent in the Authorization header: an HMAC-SHA256 of the device id keyed with the
    /// shared service secret, so the server can check it against the Client header.
    /// </summary>
    public static class AuthProvider
    {
        public static string GetToken(string secret, string deviceId)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret ?? string.Empty)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(deviceId ?? string.Empty)));
            }
        }
    }
}
