/*
 * Looks up tip texts keyed LEVEL_INDEX from the cached tipData resource.
 */
using System.Collections.Generic;

public class readTipData
{
	private static Dictionary<string, string> tips;

	public static string getInfo(int level, int index)
	{
		if (tips == null)
		{
			tips = otherInfo.read("tipData");
		}
		return tips.GetValueOrDefault(level + "_" + index);
	}

	public static List<int> getPages(int level)
	{
		List<int> list = new List<int>();
		// Counts up from 1 and stops at the first missing page: keys 2_1 and 2_2 give [1, 2], and
		// a gap ends the list early.
		for (int i = 1; getInfo(level, i) != null; i++)
		{
			list.Add(i);
		}
		return list;
	}
}
