/// <summary>
/// Holds one config row linking a HolyBookId and a TaskId with an attribute table, a list of item
/// ids and a description. Each value is loaded from _lt on its first get and cached, with bits 0 to
/// 5 of _mask0 tracking which are settled. Scalars, strings, one-dimensional lists and
/// two-dimensional lists each use their own base reader.
/// </summary>
public class ConfigHolybookinfo : ConfigBase
{
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private int _HolyBookId;
	    public int HolyBookId { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._HolyBookId = this.GetLuaTableValueTemplete<int>(this._lt, "HolyBookId");} return this._HolyBookId;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._HolyBookId=value;}}

	private int _TaskId;
	    public int TaskId { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._TaskId = this.GetLuaTableValueTemplete<int>(this._lt, "TaskId");} return this._TaskId;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._TaskId=value;}}

	private System.Collections.Generic.List<System.Collections.Generic.List<int>> _AttributeList;
	    /// <summary>
	    /// AttributeList is read as a list of int lists by GetLuaTable2DListTemplete. The outer
	    /// list is cached by reference under bit 3, so if a caller changes it, later gets see the
	    /// change.
	    /// </summary>
	    public System.Collections.Generic.List<System.Collections.Generic.List<int>> AttributeList { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._AttributeList = this.GetLuaTable2DListTemplete<int>(this._lt, "AttributeList");} return this._AttributeList;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._AttributeList=value;}}

	private System.Collections.Generic.List<int> _ShowItemList;
	    /// <summary>
	    /// ShowItemList uses the one-dimensional reader and bit 4, worth 16.
	    /// </summary>
	    public System.Collections.Generic.List<int> ShowItemList { get {if((this._mask0>>4&1)==0){this._mask0+=16;this._ShowItemList = this.GetLuaTable1DListTemplete<int>(this._lt, "ShowItemList");} return this._ShowItemList;} set {if((this._mask0>>4&1)==0){this._mask0+=16;}this._ShowItemList=value;}}

	private string _Desc;
	    public string Desc { get {if((this._mask0>>5&1)==0){this._mask0+=32;this._Desc = GetLuaTableString(this._lt, "Desc");} return this._Desc;} set {if((this._mask0>>5&1)==0){this._mask0+=32;}this._Desc=value;}}
}
