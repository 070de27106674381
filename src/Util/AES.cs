using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// AES (CBC, PKCS7) over Base64 text: the key is the SHA-256 of the key string and the IV the
    /// MD5 of the salt string. Used for the saved username and the vendor's live-score payloads.
    /// </summary>
    public static class AES
    {
        public static string Encrypt(string plainText, string salt, string key)
        {
            using (Aes aes = Create(salt, key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string cipherText, string salt, string key)
        {
            using (Aes aes = Create(salt, key))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create(string salt, string key)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            }
            using (MD5 md5 = MD5.Create())
            {
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(salt ?? string.Empty));
            }
            return aes;
        }
    }
}
