/*
 * Stand-in for Z.ExtensionMethods (not served by NuGet): the global Extensions class with only the
 * string helpers this project calls.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

public static class Extensions
{
    public static string[] Split(this string @this, string separator, StringSplitOptions option)
    {
        return @this.Split(new[] { separator }, option);
    }

    /// <summary>Encrypts with the RSA key pair kept in the key container that key names; the result is Base64.</summary>
    public static string EncryptRSA(this string @this, string key)
    {
        using (var rsa = KeyContainer(key))
        {
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(@this), true));
        }
    }

    public static string DecryptRSA(this string @this, string key)
    {
        using (var rsa = KeyContainer(key))
        {
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), true));
        }
    }

    private static RSACryptoServiceProvider KeyContainer(string key)
    {
        // Mono keeps no pair for an empty container name, so every name gets a prefix.
        return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Extensions." + key }) { PersistKeyInCsp = true };
    }

    public static string ReplaceByEmpty(this string @this, params string[] values)
    {
        return values.Aggregate(@this, (s, v) => string.IsNullOrEmpty(v) ? s : s.Replace(v, ""));
    }

    /// <summary>The text after the first occurrence of value, or "" when value is absent.</summary>
    public static string GetAfter(this string @this, string value)
    {
        var i = @this.IndexOf(value, StringComparison.Ordinal);
        return i < 0 ? "" : @this.Substring(i + value.Length);
    }
}
