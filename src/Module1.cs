/*
 * Character-wise XOR helpers: SERT applies one integer to every character, while the encode and
 * decode pair cycle through a key string, so applying either twice with the same key restores the
 * input.
 */
using System.Text;
using System.Reflection;

class Module1
{
	public static string SERT(string e, int n)
	{
		string s = null;
		StringBuilder sb = new StringBuilder();
		// Calls from any other assembly get null.
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			return null;
		}

		s = e;
		for (int i = 0; i < s.Length; i++)
		{
			char w = s[i];
			// The char is widened to int for the XOR, and the cast back keeps only the low 16
			// bits.
			sb.Append((char)(w ^ n));
		}

		return sb.ToString();
	}

	public static string XorEncode(string text, string key)
	{
		int n;
		char character;
		StringBuilder r = new StringBuilder();

		for (n = 0; n < text.Length; n++)
		{
			char t1 = text[n];
			// The key index wraps with position, so an empty key throws on any non-empty text.
			int index = n % key.Length;
			char t2 = key[index];
			character = (char)(t1 ^ t2);
			r.Append(character);
		}

		return r.ToString();
	}

	public static string XorDecode(string text, string key)
	{
		int n;
		char character;
		StringBuilder r = new StringBuilder();

		for (n = 0; n < text.Length; n++)
		{
			char t1 = text[n];
			int index = n % key.Length;
			char t2 = key[index];
			character = (char)(t1 ^ t2);
			r.Append(character);
		}

		return r.ToString();
	}
}
