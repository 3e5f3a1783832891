/// <summary>
/// Holds one config row of display data: name, icon, order, quality, model ids, two model scales,
/// an XYZ offset, a rotation and two further ids. Each of the fifteen properties is read lazily
/// from _lt on its first get and then kept in its backing field. Bits 0 to 14 of _mask0 record
/// which fields are settled, so each key is looked up at most once per instance unless a setter got
/// there first.
/// </summary>
public class ConfigImmortalappearance : ConfigBase
{
	/// <summary>
	/// With all fifteen bits set, the mask reaches 32767. That fits in an int well below the sign
	/// bit.
	/// </summary>
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private string _Name;
	    public string Name { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._Name = GetLuaTableString(this._lt, "Name");} return this._Name;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._Name=value;}}

	private string _Icon;
	    public string Icon { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._Icon = GetLuaTableString(this._lt, "Icon");} return this._Icon;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._Icon=value;}}

	private int _Order;
	    public int Order { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._Order = this.GetLuaTableValueTemplete<int>(this._lt, "Order");} return this._Order;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._Order=value;}}

	private int _Quality;
	    public int Quality { get {if((this._mask0>>4&1)==0){this._mask0+=16;this._Quality = this.GetLuaTableValueTemplete<int>(this._lt, "Quality");} return this._Quality;} set {if((this._mask0>>4&1)==0){this._mask0+=16;}this._Quality=value;}}

	private int _ResModelId;
	    public int ResModelId { get {if((this._mask0>>5&1)==0){this._mask0+=32;this._ResModelId = this.GetLuaTableValueTemplete<int>(this._lt, "ResModelId");} return this._ResModelId;} set {if((this._mask0>>5&1)==0){this._mask0+=32;}this._ResModelId=value;}}

	private string _SecondResModelId;
	    /// <summary>
	    /// SecondResModelId is read as a string, while ResModelId above is an int. The two
	    /// therefore go through different readers: GetLuaTableString and
	    /// GetLuaTableValueTemplete&lt;int&gt;.
	    /// </summary>
	    public string SecondResModelId { get {if((this._mask0>>6&1)==0){this._mask0+=64;this._SecondResModelId = GetLuaTableString(this._lt, "SecondResModelId");} return this._SecondResModelId;} set {if((this._mask0>>6&1)==0){this._mask0+=64;}this._SecondResModelId=value;}}

	private float _UIModelScale;
	    /// <summary>
	    /// Float fields use GetLuaTableValueTemplete&lt;float&gt; with the same bit test; this one
	    /// is bit 7, worth 128.
	    /// </summary>
	    public float UIModelScale { get {if((this._mask0>>7&1)==0){this._mask0+=128;this._UIModelScale = this.GetLuaTableValueTemplete<float>(this._lt, "UIModelScale");} return this._UIModelScale;} set {if((this._mask0>>7&1)==0){this._mask0+=128;}this._UIModelScale=value;}}

	private float _SceneModelScale;
	    public float SceneModelScale { get {if((this._mask0>>8&1)==0){this._mask0+=256;this._SceneModelScale = this.GetLuaTableValueTemplete<float>(this._lt, "SceneModelScale");} return this._SceneModelScale;} set {if((this._mask0>>8&1)==0){this._mask0+=256;}this._SceneModelScale=value;}}

	private float _OffsetX;
	    /// <summary>
	    /// OffsetX, OffsetY and OffsetZ are three independent floats on bits 9, 10 and 11 (512,
	    /// 1024, 2048). Reading one does not load the other two.
	    /// </summary>
	    public float OffsetX { get {if((this._mask0>>9&1)==0){this._mask0+=512;this._OffsetX = this.GetLuaTableValueTemplete<float>(this._lt, "OffsetX");} return this._OffsetX;} set {if((this._mask0>>9&1)==0){this._mask0+=512;}this._OffsetX=value;}}

	private float _OffsetY;
	    public float OffsetY { get {if((this._mask0>>10&1)==0){this._mask0+=1024;this._OffsetY = this.GetLuaTableValueTemplete<float>(this._lt, "OffsetY");} return this._OffsetY;} set {if((this._mask0>>10&1)==0){this._mask0+=1024;}this._OffsetY=value;}}

	private float _OffsetZ;
	    public float OffsetZ { get {if((this._mask0>>11&1)==0){this._mask0+=2048;this._OffsetZ = this.GetLuaTableValueTemplete<float>(this._lt, "OffsetZ");} return this._OffsetZ;} set {if((this._mask0>>11&1)==0){this._mask0+=2048;}this._OffsetZ=value;}}

	private float _Rotate;
	    /// <summary>
	    /// Rotate is bit 12: (_mask0&gt;&gt;12&amp;1) isolates it, and 4096 equals 1&lt;&lt;12, so
	    /// the add sets only that bit.
	    /// </summary>
	    public float Rotate { get {if((this._mask0>>12&1)==0){this._mask0+=4096;this._Rotate = this.GetLuaTableValueTemplete<float>(this._lt, "Rotate");} return this._Rotate;} set {if((this._mask0>>12&1)==0){this._mask0+=4096;}this._Rotate=value;}}

	private int _Appearance;
	    public int Appearance { get {if((this._mask0>>13&1)==0){this._mask0+=8192;this._Appearance = this.GetLuaTableValueTemplete<int>(this._lt, "Appearance");} return this._Appearance;} set {if((this._mask0>>13&1)==0){this._mask0+=8192;}this._Appearance=value;}}

	private int _changerId;
	    /// <summary>
	    /// The table key "changerId" starts with a lowercase letter, like the property. The lookup
	    /// uses the string exactly as written, so key case must match the table. This is bit 14,
	    /// worth 16384.
	    /// </summary>
	    public int changerId { get {if((this._mask0>>14&1)==0){this._mask0+=16384;this._changerId = this.GetLuaTableValueTemplete<int>(this._lt, "changerId");} return this._changerId;} set {if((this._mask0>>14&1)==0){this._mask0+=16384;}this._changerId=value;}}
}
