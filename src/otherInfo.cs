/*
 * Reads ID=TEXT text resources into dictionaries, and caches the otherInfo table for lookup by
 * number.
 */
using System.Collections.Generic;
using UnityEngine;

public class otherInfo
{
	private static Dictionary<string, string> infos;

	// Lines of ID=TEXT, from a text file in Resources.
	public static Dictionary<string, string> read(string path)
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		foreach (string line in (Resources.Load(path, typeof(TextAsset)) as TextAsset).text.Split('\n'))
		{
			int num = line.IndexOf('=');
			// Drops lines with no '=' or an empty id; text after the first '=' is kept whole, so
			// "a=b=c" maps a to "b=c".
			if (num > 0)
			{
				// A later duplicate id overwrites an earlier one; the '\r' trim handles CRLF
				// files.
				dictionary[line.Substring(0, num)] = line.Substring(num + 1).TrimEnd('\r');
			}
		}
		return dictionary;
	}

	public static string getInfo(int id)
	{
		if (infos == null)
		{
			infos = read("otherInfo");
		}
		// An id that is not in the file throws KeyNotFoundException, while readTipData answers
		// null.
		return infos[id.ToString()];
	}
}
