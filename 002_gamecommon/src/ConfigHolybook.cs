/// <summary>
/// Presents one config row of six strings and four integers, each pulled from the Lua table _lt
/// only when first read or preset by a setter. Every property owns one bit of _mask0 in declaration
/// order, from ID at bit 0 to WorldBossTimeAdd at bit 9. Strings are read with GetLuaTableString
/// and integers with GetLuaTableValueTemplete&lt;int&gt;.
/// </summary>
public class ConfigHolybook : ConfigBase
{
	/// <summary>
	/// Starts at 0, so every property loads on its first get. Once all ten properties have been
	/// read or set, the value is 1023 (bits 0 through 9 set).
	/// </summary>
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private string _BookName;
	    /// <summary>
	    /// Whatever GetLuaTableString returns, including null or an empty string, is cached and
	    /// never read again for this instance.
	    /// </summary>
	    public string BookName { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._BookName = GetLuaTableString(this._lt, "BookName");} return this._BookName;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._BookName=value;}}

	private string _Image;
	    public string Image { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._Image = GetLuaTableString(this._lt, "Image");} return this._Image;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._Image=value;}}

	private string _Icon;
	    public string Icon { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._Icon = GetLuaTableString(this._lt, "Icon");} return this._Icon;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._Icon=value;}}

	private string _Effect;
	    public string Effect { get {if((this._mask0>>4&1)==0){this._mask0+=16;this._Effect = GetLuaTableString(this._lt, "Effect");} return this._Effect;} set {if((this._mask0>>4&1)==0){this._mask0+=16;}this._Effect=value;}}

	private string _Desc;
	    public string Desc { get {if((this._mask0>>5&1)==0){this._mask0+=32;this._Desc = GetLuaTableString(this._lt, "Desc");} return this._Desc;} set {if((this._mask0>>5&1)==0){this._mask0+=32;}this._Desc=value;}}

	private int _LevelLimit;
	    public int LevelLimit { get {if((this._mask0>>6&1)==0){this._mask0+=64;this._LevelLimit = this.GetLuaTableValueTemplete<int>(this._lt, "LevelLimit");} return this._LevelLimit;} set {if((this._mask0>>6&1)==0){this._mask0+=64;}this._LevelLimit=value;}}

	private int _PreHolyBook;
	    /// <summary>
	    /// PreHolyBook is bit 7. If the first seven properties were already touched, _mask0 is 127,
	    /// and a first get here adds 128 to reach 255.
	    /// </summary>
	    public int PreHolyBook { get {if((this._mask0>>7&1)==0){this._mask0+=128;this._PreHolyBook = this.GetLuaTableValueTemplete<int>(this._lt, "PreHolyBook");} return this._PreHolyBook;} set {if((this._mask0>>7&1)==0){this._mask0+=128;}this._PreHolyBook=value;}}

	private int _ExpAddition;
	    public int ExpAddition { get {if((this._mask0>>8&1)==0){this._mask0+=256;this._ExpAddition = this.GetLuaTableValueTemplete<int>(this._lt, "ExpAddition");} return this._ExpAddition;} set {if((this._mask0>>8&1)==0){this._mask0+=256;}this._ExpAddition=value;}}

	private int _WorldBossTimeAdd;
	    /// <summary>
	    /// This is the highest bit used here: shifting by 9 tests the same bit that adding 512
	    /// sets.
	    /// </summary>
	    public int WorldBossTimeAdd { get {if((this._mask0>>9&1)==0){this._mask0+=512;this._WorldBossTimeAdd = this.GetLuaTableValueTemplete<int>(this._lt, "WorldBossTimeAdd");} return this._WorldBossTimeAdd;} set {if((this._mask0>>9&1)==0){this._mask0+=512;}this._WorldBossTimeAdd=value;}}
}
