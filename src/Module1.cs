/*
 * Recovers text by XORing each character with an integer key, only for callers inside this
 * assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
	public static string DecodeString(string e, int n)
	{
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
		{
			// Other assemblies get null, not the text.
			return null;
		}
		StringBuilder stringBuilder = new StringBuilder();
		string text = e;
		for (int i = 0; i < text.Length; i++)
		{
			stringBuilder.Append((char)(text[i] ^ n));
		}
		return stringBuilder.ToString();
	}

	// Hands back its text unchanged.
	public static string SERT(string e, int n)
	{
		return e;
	}
}
