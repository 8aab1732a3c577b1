// Replacement for the third-party ZPlayerPrefs script (not served by any registry): PlayerPrefs
// with each key and value encrypted by AES under a key made from the password and salt given to
// Initialize.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
    static byte[] key, iv;

    public static void Initialize(string password, string salt)
    {
        var bytes = Rfc2898DeriveBytes.Pbkdf2(password, Encoding.UTF8.GetBytes(salt), 1000, HashAlgorithmName.SHA256, 48);
        key = bytes[..32];
        iv = bytes[32..];
    }

    public static bool HasKey(string name) => PlayerPrefs.HasKey(Encrypt(name));

    public static int GetInt(string name) => HasKey(name) ? int.Parse(Decrypt(PlayerPrefs.GetString(Encrypt(name)))) : 0;

    public static void SetInt(string name, int value) => PlayerPrefs.SetString(Encrypt(name), Encrypt(value.ToString()));

    static string Encrypt(string text)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv));
    }

    static string Decrypt(string text)
    {
        using var aes = Aes.Create();
        aes.Key = key;
        return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), iv));
    }
}
