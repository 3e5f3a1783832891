/// <summary>
/// Holds one config row whose ID, CareerId, Sex, HeadIcon and HeadIcon2 are each fetched from _lt
/// on their first get and kept afterwards. Integer properties go through
/// GetLuaTableValueTemplete&lt;int&gt; and the two icon strings go through GetLuaTableString. Bits
/// 0 to 4 of _mask0 record which fields are settled.
/// </summary>
public class ConfigHeadicon : ConfigBase
{
	private int _mask0;
	    /// <summary>
	    /// A set made before any get marks bit 0, so a later get returns the assigned value instead
	    /// of reading "ID" from the table. A set made after a get just overwrites the cache.
	    /// </summary>
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private int _CareerId;
	    public int CareerId { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._CareerId = this.GetLuaTableValueTemplete<int>(this._lt, "CareerId");} return this._CareerId;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._CareerId=value;}}

	private int _Sex;
	    public int Sex { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._Sex = this.GetLuaTableValueTemplete<int>(this._lt, "Sex");} return this._Sex;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._Sex=value;}}

	private string _HeadIcon;
	    public string HeadIcon { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._HeadIcon = GetLuaTableString(this._lt, "HeadIcon");} return this._HeadIcon;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._HeadIcon=value;}}

	private string _HeadIcon2;
	    /// <summary>
	    /// HeadIcon2 is bit 4, worth 16. If the other four properties were touched first, _mask0
	    /// goes from 15 to 31.
	    /// </summary>
	    public string HeadIcon2 { get {if((this._mask0>>4&1)==0){this._mask0+=16;this._HeadIcon2 = GetLuaTableString(this._lt, "HeadIcon2");} return this._HeadIcon2;} set {if((this._mask0>>4&1)==0){this._mask0+=16;}this._HeadIcon2=value;}}
}
