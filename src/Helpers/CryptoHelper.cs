using System.Security.Cryptography;
using System.Text;

namespace PokedexMobile.Helpers
{
    public static class CryptoHelper
    {
        /// <summary>
        /// Hashes the text with the named algorithm ("SHA-512", "MD5", ...) and gives the hash in
        /// hexadecimal.
        /// </summary>
        public static string Encrypt(string text, string algorithm)
        {
            using (var hash = (HashAlgorithm)CryptoConfig.CreateFromName(algorithm))
            {
                var sb = new StringBuilder();
                foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
