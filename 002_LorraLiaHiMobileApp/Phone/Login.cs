/*
 * Turns passwords into lower-case hex MD5 or SHA-256 digests and encrypts text with AES in CBC
 * mode. The 32-byte key is made once and then reused from login.key, so Decrypt can only undo
 * Crypt while that file stays the same.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LorraLia.Hi.MobileApp.Interfaces;

namespace HiPhone
{
    /// <summary>
    /// Hashes, and AES encryption of the remembered password with a key kept in the data folder.
    /// </summary>
    public class Login : ILogin
    {
        readonly string _keyPath;

        public Login(string dataFolder)
        {
            _keyPath = Path.Combine(dataFolder, "login.key");
        }

        public string GetMd5(string passord) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(passord))).ToLowerInvariant();

        public string GetSha256(string passord) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(passord))).ToLowerInvariant();

        public string Crypt(string text)
        {
            using var aes = Aes.Create();
            aes.Key = Key();
            // Aes.Create draws a fresh random IV, so the same text encrypts differently on each
            // call. The IV is stored in front of the ciphertext so Decrypt can recover it.
            var encrypted = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
            var result = new byte[aes.IV.Length + encrypted.Length];
            aes.IV.CopyTo(result, 0);
            encrypted.CopyTo(result, aes.IV.Length);
            return Convert.ToBase64String(result);
        }

        public string Decrypt(string text)
        {
            var data = Convert.FromBase64String(text);
            using var aes = Aes.Create();
            aes.Key = Key();
            // The first 16 bytes, one AES block, are the IV written by Crypt, and the rest is the
            // ciphertext.
            var iv = data.AsSpan(0, 16).ToArray();
            return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), iv));
        }

        byte[] Key()
        {
            if (!File.Exists(_keyPath))
                File.WriteAllBytes(_keyPath, RandomNumberGenerator.GetBytes(32));
            return File.ReadAllBytes(_keyPath);
        }
    }
}
