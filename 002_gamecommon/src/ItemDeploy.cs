/*
 * Turns rows of strings into a singly linked chain of deploy entries, one entry per row, for item
 * use actions and item gain ways. A row's first cell is the type, and an "OpenWnd" type takes the
 * next cell as a window name. Every later cell is appended to Deploys after a colon and is also
 * parsed into args. Each public builder walks the rows in order, links every entry to the previous
 * one through _nextDeploy and returns the head.
 */
using System.Collections.Generic;

public class ItemDeploy {
	private ItemDeploy _nextDeploy;

	public string type;
	public string name;
	public string Deploys;
	public List<int> args;

	public ItemDeploy nextDeploy {
		get { return _nextDeploy; }
	}

	public static string[] splitor2D = new string[] { "," };
	public static string[] splitor = new string[] { "&" };

	/// <summary>
	/// There is no null check up front, but an empty list still returns null because the loop never
	/// runs.
	/// </summary>
	public static ItemDeploy GetUseDeploy(List<List<string>> list2d)
	{
		ItemDeploy deploy = null;
		ItemDeploy current = null;
		for (int i = 0; i < list2d.Count; ++i)
		{
			ItemDeploy iDeploy = ParseUseDeploy(list2d[i]);
			if (current == null)
			{
				deploy = iDeploy;
			}
			else
			{
				current._nextDeploy = iDeploy;
			}
			current = iDeploy;
		}
		return deploy;
	}

	private static ItemDeploy ParseUseDeploy(List<string> src)
	{
		if (src == null || src.Count <= 0) { return null; }

		var iDeploy = new ItemDeploy();
		int index = 0;
		iDeploy.type = src[index++];
		// For the row ["OpenWnd", "W", "3"], name is "W", Deploys becomes "OpenWnd:3" and args
		// holds 3, so the window name is left out of Deploys.
		if ("OpenWnd" == iDeploy.type)
		{
			iDeploy.name = src[index++];
		}
		iDeploy.Deploys = iDeploy.type;
		if (src.Count > index)
		{
			// args stays null when the row has no cells after the type and name.
			iDeploy.args = new List<int>();
			for (; index < src.Count; ++index)
			{
				iDeploy.Deploys += ":" + src[index];
				iDeploy.args.Add(StringUtil.Str2Int(src[index]));
			}
		}

		return iDeploy;
	}

	public static ItemDeploy GetGainWayDeploy(List<List<string>> list2d)
	{
		if (list2d == null || list2d.Count <= 0) { return null; }

		ItemDeploy deploy = null;
		ItemDeploy current = null;
		for (int i = 0; i < list2d.Count; ++i)
		{
			ItemDeploy iDeploy = ParseGainWayDeploy(list2d[i]);
			if (current == null)
			{
				deploy = iDeploy;
			}
			else
			{
				current._nextDeploy = iDeploy;
			}
			current = iDeploy;
		}
		return deploy;
	}

	private static ItemDeploy ParseGainWayDeploy(List<string> src)
	{
		if (src == null || src.Count <= 0) { return null; }

		var iDeploy = new ItemDeploy();
		int index = 0;
		iDeploy.type = src[index++];
		if ("OpenWnd" == iDeploy.type)
		{
			iDeploy.name = src[index++];
		}
		iDeploy.Deploys = iDeploy.type;
		if (src.Count > index)
		{
			iDeploy.args = new List<int>();
			for (; index < src.Count; ++index)
			{
				iDeploy.Deploys += ":" + src[index];
				iDeploy.args.Add(StringUtil.Str2Int(src[index]));
			}
		}

		return iDeploy;
	}
}
