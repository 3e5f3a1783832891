/*
 * Wraps one Lua table row as four lazily read properties: ID and three strings. Each getter
 * fetches its key from _lt once and caches it in a field. Each setter overrides the cached value
 * without reading the table.
 */
using UnityEngine;

public class ConfigPromoteself : ConfigBase
{
	/// <summary>
	/// Bits 0 to 3 track ID, title, icon and guideLink, in that order. Once a bit is set, that
	/// field is final and the table is no longer consulted for it.
	/// </summary>
	private int _mask0;
	private string _title;
	private string _icon;
	private string _guideLink;
	public override int ID
	{
		get
		{
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
				this._ID = base.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return this._ID;
		}
		set
		{
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
			}
			this._ID = value;
		}
	}
	public string title
	{
		get
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
				this._title = base.GetLuaTableString(this._lt, "title");
			}
			return this._title;
		}
		set
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
			}
			this._title = value;
		}
	}
	public string icon
	{
		get
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
				this._icon = base.GetLuaTableString(this._lt, "icon");
			}
			return this._icon;
		}
		set
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
			}
			this._icon = value;
		}
	}
	public string guideLink
	{
		get
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
				this._guideLink = base.GetLuaTableString(this._lt, "guideLink");
			}
			return this._guideLink;
		}
		set
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
			}
			this._guideLink = value;
		}
	}
}
