/// <summary>
/// Holds one advancement config row: a ChildId and a Section, two experience values, a
/// two-dimensional attribute table, a skill list and a new skill id. Each value comes from _lt on
/// its first get and is cached, with bits 0 to 7 of _mask0 marking settled fields. Setters mark the
/// bit too, so an assigned value is never replaced by a later table read.
/// </summary>
public class ConfigImmortalchildadvance : ConfigBase
{
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private int _ChildId;
	    public int ChildId { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._ChildId = this.GetLuaTableValueTemplete<int>(this._lt, "ChildId");} return this._ChildId;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._ChildId=value;}}

	private int _Section;
	    public int Section { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._Section = this.GetLuaTableValueTemplete<int>(this._lt, "Section");} return this._Section;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._Section=value;}}

	private int _NeedExp;
	    public int NeedExp { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._NeedExp = this.GetLuaTableValueTemplete<int>(this._lt, "NeedExp");} return this._NeedExp;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._NeedExp=value;}}

	private int _AllExp;
	    /// <summary>
	    /// NeedExp and AllExp are read independently from their own keys. Nothing here derives one
	    /// from the other.
	    /// </summary>
	    public int AllExp { get {if((this._mask0>>4&1)==0){this._mask0+=16;this._AllExp = this.GetLuaTableValueTemplete<int>(this._lt, "AllExp");} return this._AllExp;} set {if((this._mask0>>4&1)==0){this._mask0+=16;}this._AllExp=value;}}

	private System.Collections.Generic.List<System.Collections.Generic.List<int>> _PlayerAttrList;
	    /// <summary>
	    /// PlayerAttrList is a list of int lists from GetLuaTable2DListTemplete, cached under bit 5
	    /// (32) and returned by reference on each get.
	    /// </summary>
	    public System.Collections.Generic.List<System.Collections.Generic.List<int>> PlayerAttrList { get {if((this._mask0>>5&1)==0){this._mask0+=32;this._PlayerAttrList = this.GetLuaTable2DListTemplete<int>(this._lt, "PlayerAttrList");} return this._PlayerAttrList;} set {if((this._mask0>>5&1)==0){this._mask0+=32;}this._PlayerAttrList=value;}}

	private System.Collections.Generic.List<int> _SkillList;
	    public System.Collections.Generic.List<int> SkillList { get {if((this._mask0>>6&1)==0){this._mask0+=64;this._SkillList = this.GetLuaTable1DListTemplete<int>(this._lt, "SkillList");} return this._SkillList;} set {if((this._mask0>>6&1)==0){this._mask0+=64;}this._SkillList=value;}}

	private int _NewSkillId;
	    /// <summary>
	    /// NewSkillId is the last flag, bit 7 worth 128, so the fully settled mask is 255.
	    /// </summary>
	    public int NewSkillId { get {if((this._mask0>>7&1)==0){this._mask0+=128;this._NewSkillId = this.GetLuaTableValueTemplete<int>(this._lt, "NewSkillId");} return this._NewSkillId;} set {if((this._mask0>>7&1)==0){this._mask0+=128;}this._NewSkillId=value;}}
}
