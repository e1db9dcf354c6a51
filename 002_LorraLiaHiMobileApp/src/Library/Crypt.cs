/*
 * Hashes text with SHA-256 and renders the 32-byte digest as 64 lower-case hex characters, the
 * same form Login.GetSha256 produces.
 */
using System.Security.Cryptography;
using System.Text;

namespace LorraLia.Hi.Library.Crypt
{
    public static class PasswordHash
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text as lower-case hex.
        /// </summary>
        public static string GenerateSHA256String(string text)
        {
            using (var sha256 = SHA256.Create())
            {
                var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(text));
                var result = new StringBuilder();
                // The "x2" format writes each byte as two hex digits, e.g. 10 as "0a".
                foreach (var b in hash)
                    result.Append(b.ToString("x2"));
                return result.ToString();
            }
        }
    }
}
