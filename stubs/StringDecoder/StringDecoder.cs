// Stand-in for the obfuscator's string decoder. It decodes nothing: the text it is given comes back
// as it is, so every hidden string of the program stays hidden (an empty hidden string stays "").

/// <summary>
/// The decoder that the obfuscated program calls for each of its hidden strings.
/// </summary>
public static class StringDecoder
{
	public static string Decode(string text, int key)
	{
		return text;
	}
}
