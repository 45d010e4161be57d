/*
 * Small string helpers: a lowercase hex MD5 digest of UTF-8 text, a trim that also strips NUL
 * characters and turns null into an empty string, and a new random GUID in its default hyphenated
 * form.
 */
using System.Security.Cryptography;
using System.Text;

namespace DalraVel
{
    public static class OzCommonStrings
    {
        public const string WinNewLine = "\r\n";

        public static string md5(string input)
        {
            // step 1, calculate MD5 hash from input
            byte[] inputBytes = Encoding.UTF8.GetBytes(input);
            byte[] hash;
            using (MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider())
            {
                hash = md5Provider.ComputeHash(inputBytes);
            }

            // step 2, convert byte array to hex string
            var sb = new StringBuilder();
            foreach (byte b in hash)
            {
                // Two lowercase hex digits per byte, so the 16-byte digest always yields 32
                // characters.
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }

        public static string Trim(string s)
        {
            if (s == null)
                return "";
            // Only the ends are trimmed, so "ab\0\0" becomes "ab" while characters inside the
            // string are kept.
            return s.Trim(new[] { ' ', '\r', '\n', '\t', '\0' });
        }

        public static string CreateGUID()
        {
            return System.Guid.NewGuid().ToString();
        }
    }
}
