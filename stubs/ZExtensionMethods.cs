// Stand-in for the Z.ExtensionMethods members that the forms call, not the library: Split, and
// EncryptRSA/DecryptRSA (global namespace, as the Options dialog calls them with no using) doing RSA
// with a key kept under a named key container, the text in Base64.
using System;
using System.Security.Cryptography;
using System.Text;

public static class RsaExtensions
{
	// Mono drops an empty container name, so "" maps to a fixed one.
	private static RSACryptoServiceProvider Rsa(string key) =>
		new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin" : key });

	public static string EncryptRSA(this string text, string key)
	{
		using (var rsa = Rsa(key))
			return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
	}

	public static string DecryptRSA(this string text, string key)
	{
		using (var rsa = Rsa(key))
			return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
	}
}

namespace Z.ExtensionMethods
{
	public static class StringExtensions
	{
		public static string[] Split(this string text, string separator, StringSplitOptions options) =>
			text.Split(new[] { separator }, options);
	}
}
