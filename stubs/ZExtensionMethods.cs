// Stand-in for Z.ExtensionMethods (not served here): the few string extensions this project calls.
using System;
using System.Security.Cryptography;
using System.Text;

public static class Extensions
{
    public static string[] Split(this string s, string separator, StringSplitOptions options) => s.Split(new[] { separator }, options);

    public static bool IsNotEmpty(this string s) => !string.IsNullOrEmpty(s);

    /// <summary>RSA with the key pair kept in the named key container; an empty name takes one fixed container,
    /// so that text encrypted before a restart decrypts after it.</summary>
    public static string EncryptRSA(this string text, string key)
    {
        using (var rsa = Rsa(key))
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
    }

    public static string DecryptRSA(this string text, string key)
    {
        using (var rsa = Rsa(key))
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
    }

    static RSACryptoServiceProvider Rsa(string key) =>
        new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key.IsNotEmpty() ? key : nameof(Extensions) });
}

namespace Z.ExtensionMethods
{
    internal static class Namespace { }
}
