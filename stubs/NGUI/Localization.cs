// Small working replacement of NGUI's Localization: the known languages are the header row of
// Resources/Localization.txt (read from the working directory) after its first cell.
using System.IO;
using System.Linq;

public static class Localization
{
	static string mLanguage;

	/// <summary>Null when there is no Resources/Localization.txt.</summary>
	public static string[] knownLanguages
	{
		get
		{
			string path = Path.Combine("Resources", "Localization.txt");
			if (!File.Exists(path)) return null;
			string header = File.ReadLines(path).FirstOrDefault() ?? string.Empty;
			return header.Split(',').Skip(1).Select(cell => cell.Trim()).ToArray();
		}
	}

	/// <summary>The first known language until one is set.</summary>
	public static string language
	{
		get { return mLanguage ?? knownLanguages?.FirstOrDefault(); }
		set { mLanguage = value; }
	}
}
