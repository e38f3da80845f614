/*
 * Builds the Authorization header value for every request DWSClient sends. The key, a millisecond
 * timestamp and a random 32-hex-digit nonce are sorted, joined and signed with HMAC-SHA256 under
 * the secret. Each call draws a new nonce and timestamp, so every request carries a different
 * signature.
 */
namespace HttpClient
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using Newtonsoft.Json.Linq;

    internal class DWSAuth
    {
        private string mKey;
        private string mSecret;

        public DWSAuth(string key, string secret)
        {
            this.mKey = key;
            this.mSecret = secret;
        }

        public string GenSignature()
        {
            Guid guid = Guid.NewGuid();
            string nonce = guid.ToString().Replace("-", ""); 
            string timestamp = GetTimeStamp();
            string[] source = { this.mKey, timestamp, nonce };
            // Sorted with the default string comparer, so the order depends on content and not on
            // role; for example, a timestamp made of digits sorts before a key that starts with a
            // letter.
            Array.Sort(source);
            string srcString = string.Join("", source);
            Console.WriteLine("before hash: {0}", srcString);
            string signature = this.HMAC_SHA256(srcString, this.mSecret);
            return string.Format("key={0},timestamp={1},nonce={2},signature={3}", this.mKey, timestamp, nonce, signature);
        }

        private string GetCurMiliSec()
        {
            DateTime curTime = DateTime.Now;
            long ticks = curTime.Ticks;
            DateTime start = new DateTime(1970, 1, 1, 1, 0, 0, DateTimeKind.Unspecified);
            long startTicks = start.Ticks;
            long result = (ticks - startTicks) / 10000L;

            return result.ToString();
        }

        public static string GetTimeStamp()
        {
            // Rounds elapsed UTC seconds to a whole number before multiplying, so the value always
            // ends in 000; 12.6 seconds gives 13000.
            return (Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds) * 1000).ToString();
        }
        private string HMAC_SHA256(string message, string secret)
        {
            // The secret becomes the HMAC key and the joined string is the hashed data, despite
            // the variable names. ASCII encoding turns any non-ASCII character into '?' before
            // hashing.
            byte[] keyBytes = Encoding.ASCII.GetBytes(message);
            byte[] messageBytes = Encoding.ASCII.GetBytes(secret);
            using (HMACSHA256 hmacsha256 = new HMACSHA256(messageBytes))
            {
                byte[] hashMessage = hmacsha256.ComputeHash(keyBytes);
                return Convert.ToBase64String(hashMessage);
            }
        }
    }
}
