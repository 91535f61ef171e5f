using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Sylavel.Json
{
    /// <summary>
    /// DES 加解密
    /// </summary>
    public static class Encrypt
    {
        /// <summary>
        /// type 1 encrypts the text to Base64, any other value decrypts Base64 back to text. The key
        /// and IV are the first 8 bytes of the MD5 of the given strings (DES refuses weak keys such
        /// as the zero bytes that an empty key would give).
        /// </summary>
        public static string DES(string text, int type, string key, string iv)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] k = Bytes8(key), v = Bytes8(iv);
                ICryptoTransform transform = type == 1 ? des.CreateEncryptor(k, v) : des.CreateDecryptor(k, v);
                byte[] input = type == 1 ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                return type == 1 ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }

        static byte[] Bytes8(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] b = new byte[8];
                Array.Copy(md5.ComputeHash(Encoding.UTF8.GetBytes(s ?? "")), b, 8);
                return b;
            }
        }
    }
}
