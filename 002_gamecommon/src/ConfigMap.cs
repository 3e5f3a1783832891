/*
 * Holds one row of map settings, read lazily from the Lua table _lt that ConfigBase supplies. Each
 * property owns one bit of _mask0. The first get sets that bit, pulls the column by its string key
 * through a ConfigBase helper and caches it, and later gets return the cached field. A set also
 * marks the bit, so an assigned value is never replaced by the table's.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ConfigMap : ConfigBase
{
	/// <summary>
	/// Bit n records whether the nth property below has been loaded or assigned, from bit 0 for ID
	/// to bit 9 for WalkableLayer. Example: after reading ID and ResName the mask is 1 + 4 = 5, so
	/// FolderName's test (5 &gt;&gt; 1) &amp; 1 gives 0 and it still loads.
	/// </summary>
	private int _mask0;

	public override int ID {
		get {
			if((_mask0 & 1) == 0)
			{
				// The bit is known to be clear here, so ++ acts as setting bit 0. The bit is set
				// before the read, so should the helper throw, later gets return the field's
				// default without trying again.
				_mask0 ++;
				_ID =  this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		// Assigning marks the bit without reading the table, so a value set before the first get
		// wins for good.
		set {
			if((_mask0 & 1) == 0)
			{
				_mask0 ++;
			}
			_ID = value;
		}
	}
	private string _FolderName;
	public string FolderName {
		get {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_FolderName =  GetLuaTableString(_lt, "FolderName");
			}
			return _FolderName;
		}
		set {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_FolderName = value;
		}
	}
	private string _ResName;
	public string ResName {
		get {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_ResName =  GetLuaTableString(_lt, "ResName");
			}
			return _ResName;
		}
		set {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_ResName = value;
		}
	}
	private float _keepTime;
	public float keepTime {
		get {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_keepTime =  this.GetLuaTableValueTemplete<float>(_lt, "keepTime");
			}
			return _keepTime;
		}
		set {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_keepTime = value;
		}
	}
	private string _lightmapName;
	public string lightmapName {
		get {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_lightmapName =  GetLuaTableString(_lt, "lightmapName");
			}
			return _lightmapName;
		}
		set {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_lightmapName = value;
		}
	}
	private string _worldLbPos;
	public string worldLbPos {
		get {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				_worldLbPos =  GetLuaTableString(_lt, "worldLbPos");
			}
			return _worldLbPos;
		}
		set {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_worldLbPos = value;
		}
	}
	private float _ratio;
	public float ratio {
		get {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				_ratio =  this.GetLuaTableValueTemplete<float>(_lt, "ratio");
			}
			return _ratio;
		}
		set {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_ratio = value;
		}
	}
	private int _RenderId;
	public int RenderId {
		get {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				_RenderId =  this.GetLuaTableValueTemplete<int>(_lt, "RenderId");
			}
			return _RenderId;
		}
		set {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_RenderId = value;
		}
	}
	private List<int> _CameraSetting;
	public List<int> CameraSetting {
		get {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				// The same list reference is handed back on each later get, so edits a caller
				// makes to it are seen by every other reader of this row.
				_CameraSetting =  this.GetLuaTable1DListTemplete<int>(_lt, "CameraSetting");
			}
			return _CameraSetting;
		}
		set {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_CameraSetting = value;
		}
	}
	private int _WalkableLayer;
	public int WalkableLayer {
		get {
			if((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
				_WalkableLayer =  this.GetLuaTableValueTemplete<int>(_lt, "WalkableLayer");
			}
			return _WalkableLayer;
		}
		set {
			if((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
			}
			_WalkableLayer = value;
		}
	}
}
