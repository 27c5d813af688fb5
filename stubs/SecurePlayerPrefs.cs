// Stand-in for the SecurePlayerPrefs class of a third-party encrypted-save asset, which no registry
// serves: it keeps each value in PlayerPrefs with both the key and the value encrypted, so the saved
// preferences show neither. A missing key gives 0 or "".
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace SecPlayerPrefs
{
    public static class SecurePlayerPrefs
    {
        static readonly byte[] Secret = SHA256.HashData(Encoding.UTF8.GetBytes("SecurePlayerPrefs stand-in"));

        static string Hidden(string key)
        {
            return Convert.ToBase64String(HMACSHA256.HashData(Secret, Encoding.UTF8.GetBytes(key)));
        }

        public static void SetString(string key, string value)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Secret;
                var sealedValue = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
                PlayerPrefs.SetString(Hidden(key), Convert.ToBase64String(aes.IV) + Convert.ToBase64String(sealedValue));
            }
        }

        public static string GetString(string key)
        {
            var saved = PlayerPrefs.GetString(Hidden(key));
            if (saved == "")
                return "";
            using (var aes = Aes.Create())
            {
                aes.Key = Secret;
                var iv = Convert.FromBase64String(saved.Substring(0, 24));
                return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(saved.Substring(24)), iv));
            }
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out var value) ? value : 0;
        }

        public static void DeleteAll()
        {
            PlayerPrefs.DeleteAll();
        }
    }
}
