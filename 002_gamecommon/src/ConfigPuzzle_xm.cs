/*
 * Maps one Lua table row to six lazily loaded properties: ID, three strings, a string list and an
 * int list. A getter reads its key from _lt only while its bit in _mask0 is clear, then caches the
 * value. A setter sets the bit, so the assigned value is kept and the table is skipped for that
 * key afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigPuzzle_xm : ConfigBase
{
	/// <summary>
	/// Bits 0 to 5 track ID, TypeName, title, content, options and answer, in that order. The
	/// highest possible mask is 63.
	/// </summary>
	private int _mask0;
	private string _TypeName;
	private string _title;
	private string _content;
	private List<string> _options;
	private List<int> _answer;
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
	public string TypeName
	{
		get
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
				this._TypeName = base.GetLuaTableString(this._lt, "TypeName");
			}
			return this._TypeName;
		}
		set
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
			}
			this._TypeName = value;
		}
	}
	public string title
	{
		get
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
				this._title = base.GetLuaTableString(this._lt, "title");
			}
			return this._title;
		}
		set
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
			}
			this._title = value;
		}
	}
	public string content
	{
		get
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
				this._content = base.GetLuaTableString(this._lt, "content");
			}
			return this._content;
		}
		set
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
			}
			this._content = value;
		}
	}
	public List<string> options
	{
		get
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
				// The cached list object is returned by reference. Changes a caller makes to it
				// are seen by every later options get on this instance.
				this._options = base.GetLuaTable1DListTemplete<string>(this._lt, "options");
			}
			return this._options;
		}
		set
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
			}
			this._options = value;
		}
	}
	public List<int> answer
	{
		get
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
				// The answer list is fetched through the same list helper as options, but as ints
				// rather than strings.
				this._answer = base.GetLuaTable1DListTemplete<int>(this._lt, "answer");
			}
			return this._answer;
		}
		set
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
			}
			this._answer = value;
		}
	}
}
