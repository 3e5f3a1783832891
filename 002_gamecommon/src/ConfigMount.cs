/*
 * Exposes one row of a Lua config table as 17 properties, each reading its column from _lt on
 * first access and caching it: five strings, eight ints, two floats, an int list and a float list.
 * A getter loads only while its bit in _mask0 is clear and then sets that bit. A setter sets the
 * bit and replaces the cached value, so an assignment made before the first read keeps the table
 * value from ever being loaded.
 */
using System;
using System.Collections.Generic;
/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMount: ConfigBase
{
	/// <summary>
	/// Flags use bits 0 to 16 in declaration order, from ID at value 1 up to IsClose at 65536. All
	/// 17 set gives 131071.
	/// </summary>
	int _mask0; 
	string _Name;
	int _Quality;
	string _Desc;
	int _ModelId;
	float _UIModelScale;
	float _SceneModelScale;
	int _Order;
	List<int> _UIModelRotation;
	List<float> _UIModelOffset;
	string _Icon;
	int _Type;
	int _BuffId;
	string _rideIdleAnimName;
	string _rideRunAnimName;
	int _IsHiding;
	int _IsClose;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
				_ID = base.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	public string Name
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_Name = base.GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_Name = value;
		}
	}
	public int Quality
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_Quality = base.GetLuaTableValueTemplete<int>(_lt, "Quality");
			}
			return _Quality;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_Quality = value;
		}
	}
	public string Desc
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_Desc = base.GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_Desc = value;
		}
	}
	public int ModelId
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_ModelId = base.GetLuaTableValueTemplete<int>(_lt, "ModelId");
			}
			return _ModelId;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_ModelId = value;
		}
	}
	public float UIModelScale
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				_UIModelScale = base.GetLuaTableValueTemplete<float>(_lt, "UIModelScale");
			}
			return _UIModelScale;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_UIModelScale = value;
		}
	}
	public float SceneModelScale
	{
		get
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				// SceneModelScale and UIModelScale are separate float columns, cached under bits 6
				// and 5.
				_SceneModelScale = base.GetLuaTableValueTemplete<float>(_lt, "SceneModelScale");
			}
			return _SceneModelScale;
		}
		set
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_SceneModelScale = value;
		}
	}
	public int Order
	{
		get
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				_Order = base.GetLuaTableValueTemplete<int>(_lt, "Order");
			}
			return _Order;
		}
		set
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_Order = value;
		}
	}
	public List<int> UIModelRotation
	{
		get
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				// UIModelRotation comes back as a list of ints, while UIModelOffset below is a
				// list of floats; the element type is fixed by the template argument.
				_UIModelRotation = base.GetLuaTable1DListTemplete<int>(_lt, "UIModelRotation");
			}
			// Returns the cached list instance itself, so adding to or editing it changes what
			// every later read of this row sees.
			return _UIModelRotation;
		}
		set
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_UIModelRotation = value;
		}
	}
	public List<float> UIModelOffset
	{
		get
		{
			if ((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
				_UIModelOffset = base.GetLuaTable1DListTemplete<float>(_lt, "UIModelOffset");
			}
			return _UIModelOffset;
		}
		set
		{
			if ((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
			}
			_UIModelOffset = value;
		}
	}
	public string Icon
	{
		get
		{
			if ((_mask0 >> 10 & 1) == 0)
			{
				_mask0 += 1024;
				// Icon is read with GetLuaTableString like the other text columns and cached under
				// bit 10 (value 1024).
				_Icon = base.GetLuaTableString(_lt, "Icon");
			}
			return _Icon;
		}
		set
		{
			if ((_mask0 >> 10 & 1) == 0)
			{
				_mask0 += 1024;
			}
			_Icon = value;
		}
	}
	public int Type
	{
		get
		{
			if ((_mask0 >> 11 & 1) == 0)
			{
				_mask0 += 2048;
				_Type = base.GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return _Type;
		}
		set
		{
			if ((_mask0 >> 11 & 1) == 0)
			{
				_mask0 += 2048;
			}
			_Type = value;
		}
	}
	public int BuffId
	{
		get
		{
			if ((_mask0 >> 12 & 1) == 0)
			{
				_mask0 += 4096;
				_BuffId = base.GetLuaTableValueTemplete<int>(_lt, "BuffId");
			}
			return _BuffId;
		}
		set
		{
			if ((_mask0 >> 12 & 1) == 0)
			{
				_mask0 += 4096;
			}
			_BuffId = value;
		}
	}
	public string rideIdleAnimName
	{
		get
		{
			if ((_mask0 >> 13 & 1) == 0)
			{
				_mask0 += 8192;
				// The two animation names are independent columns with their own flags, bits 13
				// and 14, so reading one does not load the other.
				_rideIdleAnimName = base.GetLuaTableString(_lt, "rideIdleAnimName");
			}
			return _rideIdleAnimName;
		}
		set
		{
			if ((_mask0 >> 13 & 1) == 0)
			{
				_mask0 += 8192;
			}
			_rideIdleAnimName = value;
		}
	}
	public string rideRunAnimName
	{
		get
		{
			if ((_mask0 >> 14 & 1) == 0)
			{
				_mask0 += 16384;
				_rideRunAnimName = base.GetLuaTableString(_lt, "rideRunAnimName");
			}
			return _rideRunAnimName;
		}
		set
		{
			if ((_mask0 >> 14 & 1) == 0)
			{
				_mask0 += 16384;
			}
			_rideRunAnimName = value;
		}
	}
	public int IsHiding
	{
		get
		{
			if ((_mask0 >> 15 & 1) == 0)
			{
				_mask0 += 32768;
				// IsHiding and IsClose are read through the int template, not as bool, so their
				// cached values are whatever numbers the table holds.
				_IsHiding = base.GetLuaTableValueTemplete<int>(_lt, "IsHiding");
			}
			return _IsHiding;
		}
		set
		{
			if ((_mask0 >> 15 & 1) == 0)
			{
				_mask0 += 32768;
			}
			_IsHiding = value;
		}
	}
	public int IsClose
	{
		get
		{
			if ((_mask0 >> 16 & 1) == 0)
			{
				_mask0 += 65536;
				_IsClose = base.GetLuaTableValueTemplete<int>(_lt, "IsClose");
			}
			return _IsClose;
		}
		set
		{
			if ((_mask0 >> 16 & 1) == 0)
			{
				// Adding 65536 sets bit 16 only when it is clear, which the check above
				// guarantees. This is the highest flag the class uses.
				_mask0 += 65536;
			}
			_IsClose = value;
		}
	}
}
