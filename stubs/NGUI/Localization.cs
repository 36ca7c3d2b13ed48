// Stands in for NGUI's Localization: looks keys up in the language's "key = value" text, or gives the key back.
using System.Collections.Generic;
using UnityEngine;

public class Localization
{
	/// <summary>Language used until one is chosen (the PlayerPrefs "Language" entry); its text is the resource of that name.</summary>
	static public string startingLanguage = "Localization";

	static Dictionary<string, string> mDictionary;
	static string mLanguage;

	/// <summary>The language whose text is in use; setting it loads that text (none found: every key stands for itself).</summary>
	static public string currentLanguage
	{
		get { if (mDictionary == null) currentLanguage = PlayerPrefs.GetString("Language", startingLanguage); return mLanguage; }
		set
		{
			mLanguage = value;
			mDictionary = new Dictionary<string, string>();
			if (string.IsNullOrEmpty(value)) return;
			TextAsset asset = Resources.Load(value, typeof(TextAsset)) as TextAsset;
			if (asset != null) Load(asset.text);
		}
	}

	/// <summary>Reads "key = value" lines; "//" starts a comment line and "\n" in a value is a line break.</summary>
	static void Load (string text)
	{
		if (string.IsNullOrEmpty(text)) return;
		string[] lines = text.Split('\n');
		for (int i = 0; i < lines.Length; ++i)
		{
			string line = lines[i].TrimEnd('\r');
			if (line.Length == 0 || line.StartsWith("//")) continue;
			int split = line.IndexOf('=');
			if (split <= 0) continue;
			string key = line.Substring(0, split).Trim();
			string val = line.Substring(split + 1).Trim().Replace("\\n", "\n");
			mDictionary[key] = val;
		}
	}

	/// <summary>The text for key in the current language, or the key itself when it has none.</summary>
	static public string Localize (string key)
	{
		if (key == null) return null;
		if (mDictionary == null) currentLanguage = PlayerPrefs.GetString("Language", startingLanguage);
		string val;
		return mDictionary.TryGetValue(key, out val) ? val : key;
	}
}
