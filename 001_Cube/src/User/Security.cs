using System;
using System.Security.Cryptography;
using System.Text;

namespace Cube.User
{
    /// <summary>
    /// AES encryption of short texts such as stored passwords. The key is hashed to 256 bits and a
    /// new IV is put in front of each cipher text, which is returned as Base64.
    /// </summary>
    public class Security
    {
        public static string EncryptString(string text, string key)
        {
            using (Aes aes = Aes.Create()) {
                aes.Key = HashKey(key);
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string DecryptString(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Aes.Create()) {
                aes.Key = HashKey(key);
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }

        private static byte[] HashKey(string key)
        {
            using (SHA256 sha = SHA256.Create()) {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
        }
    }
}
