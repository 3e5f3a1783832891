/*
 * Lazily exposes one row holding a name, two effect ids, an icon, order, quality, a skill list
 * string and two int switches, read from the ConfigBase Lua table _lt. Bits 0 to 9 of _mask0 mark
 * which of the ten properties are loaded or assigned. Getters fetch once, while setters mark the
 * bit and overwrite.
 */
using UnityEngine;
using LitJson;

public class ConfigMatrix : ConfigBase
{
	/// <summary>
	/// Ten flags occupy bits 0 to 9, so with every property loaded the mask is 1023.
	/// </summary>
	private int _mask0;

	public override int ID {
		get {
			if((_mask0 & 1) == 0)
			{
				_mask0 ++;
				_ID =  this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			if((_mask0 & 1) == 0)
			{
				_mask0 ++;
			}
			_ID = value;
		}
	}
	private string _Name;
	public string Name {
		get {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_Name =  GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_Name = value;
		}
	}
	private int _ZhenEffectId;
	public int ZhenEffectId {
		get {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				// ZhenEffectId and ExpEffectId have separate bits, so loading one leaves the other
				// unread.
				_ZhenEffectId =  this.GetLuaTableValueTemplete<int>(_lt, "ZhenEffectId");
			}
			return _ZhenEffectId;
		}
		set {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_ZhenEffectId = value;
		}
	}
	private int _ExpEffectId;
	public int ExpEffectId {
		get {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_ExpEffectId =  this.GetLuaTableValueTemplete<int>(_lt, "ExpEffectId");
			}
			return _ExpEffectId;
		}
		set {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_ExpEffectId = value;
		}
	}
	private string _Icon;
	public string Icon {
		get {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_Icon =  GetLuaTableString(_lt, "Icon");
			}
			return _Icon;
		}
		set {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_Icon = value;
		}
	}
	private int _Order;
	public int Order {
		get {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				_Order =  this.GetLuaTableValueTemplete<int>(_lt, "Order");
			}
			return _Order;
		}
		set {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_Order = value;
		}
	}
	private int _Quality;
	public int Quality {
		get {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				_Quality =  this.GetLuaTableValueTemplete<int>(_lt, "Quality");
			}
			return _Quality;
		}
		set {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_Quality = value;
		}
	}
	private string _MatrixSkillList;
	public string MatrixSkillList {
		get {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				// MatrixSkillList is cached as one string, and nothing here splits it into ids.
				_MatrixSkillList =  GetLuaTableString(_lt, "MatrixSkillList");
			}
			return _MatrixSkillList;
		}
		set {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_MatrixSkillList = value;
		}
	}
	private int _IsAppearance;
	public int IsAppearance {
		get {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				// IsAppearance and IsHiding are ints, not bools, so callers compare them against
				// numbers.
				_IsAppearance =  this.GetLuaTableValueTemplete<int>(_lt, "IsAppearance");
			}
			return _IsAppearance;
		}
		set {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_IsAppearance = value;
		}
	}
	private int _IsHiding;
	public int IsHiding {
		get {
			if((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
				_IsHiding =  this.GetLuaTableValueTemplete<int>(_lt, "IsHiding");
			}
			return _IsHiding;
		}
		set {
			if((_mask0 >> 9 & 1) == 0)
			{
				// Example: assigning IsHiding on a fresh row sets _mask0 to 512 without reading
				// _lt, so the next get returns the assigned value.
				_mask0 += 512;
			}
			_IsHiding = value;
		}
	}
}
