/// <summary>
/// Holds one config row with seventeen fields: name, quality, model id and scales, display order,
/// UI offset and rotation strings, icon, a skill list, a description, a default skill, speed, and
/// unlock item, level and rank values. Every field is fetched from the Lua table _lt on its first
/// get and cached. Bits 0 to 16 of _mask0 record, in declaration order, which fields are already
/// loaded or assigned.
/// </summary>
public class ConfigImmortalchild : ConfigBase
{
	/// <summary>
	/// Seventeen flags use bits 0 through 16, so the mask reaches 131071 once every property has
	/// been read or set.
	/// </summary>
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private string _Name;
	    public string Name { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._Name = GetLuaTableString(this._lt, "Name");} return this._Name;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._Name=value;}}

	private int _Quality;
	    /// <summary>
	    /// For example, if only ID and Name have been read, _mask0 is 3. The first read of Quality
	    /// finds (3&gt;&gt;2)&amp;1 is 0, adds 4 to make 7, and calls the table reader once.
	    /// </summary>
	    public int Quality { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._Quality = this.GetLuaTableValueTemplete<int>(this._lt, "Quality");} return this._Quality;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._Quality=value;}}

	private int _ModelId;
	    public int ModelId { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._ModelId = this.GetLuaTableValueTemplete<int>(this._lt, "ModelId");} return this._ModelId;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._ModelId=value;}}

	private float _UIModelScale;
	    public float UIModelScale { get {if((this._mask0>>4&1)==0){this._mask0+=16;this._UIModelScale = this.GetLuaTableValueTemplete<float>(this._lt, "UIModelScale");} return this._UIModelScale;} set {if((this._mask0>>4&1)==0){this._mask0+=16;}this._UIModelScale=value;}}

	private float _SceneModelScale;
	    public float SceneModelScale { get {if((this._mask0>>5&1)==0){this._mask0+=32;this._SceneModelScale = this.GetLuaTableValueTemplete<float>(this._lt, "SceneModelScale");} return this._SceneModelScale;} set {if((this._mask0>>5&1)==0){this._mask0+=32;}this._SceneModelScale=value;}}

	private int _Order;
	    public int Order { get {if((this._mask0>>6&1)==0){this._mask0+=64;this._Order = this.GetLuaTableValueTemplete<int>(this._lt, "Order");} return this._Order;} set {if((this._mask0>>6&1)==0){this._mask0+=64;}this._Order=value;}}

	private string _UIModelOffset;
	    /// <summary>
	    /// UIModelOffset and UIModelRotation are kept as the strings the reader returns. No parsing
	    /// into numbers happens here.
	    /// </summary>
	    public string UIModelOffset { get {if((this._mask0>>7&1)==0){this._mask0+=128;this._UIModelOffset = GetLuaTableString(this._lt, "UIModelOffset");} return this._UIModelOffset;} set {if((this._mask0>>7&1)==0){this._mask0+=128;}this._UIModelOffset=value;}}

	private string _UIModelRotation;
	    public string UIModelRotation { get {if((this._mask0>>8&1)==0){this._mask0+=256;this._UIModelRotation = GetLuaTableString(this._lt, "UIModelRotation");} return this._UIModelRotation;} set {if((this._mask0>>8&1)==0){this._mask0+=256;}this._UIModelRotation=value;}}

	private string _Icon;
	    public string Icon { get {if((this._mask0>>9&1)==0){this._mask0+=512;this._Icon = GetLuaTableString(this._lt, "Icon");} return this._Icon;} set {if((this._mask0>>9&1)==0){this._mask0+=512;}this._Icon=value;}}

	private System.Collections.Generic.List<int> _SkillList;
	    /// <summary>
	    /// SkillList is a one-dimensional int list on bit 10. Later gets return the same list
	    /// reference.
	    /// </summary>
	    public System.Collections.Generic.List<int> SkillList { get {if((this._mask0>>10&1)==0){this._mask0+=1024;this._SkillList = this.GetLuaTable1DListTemplete<int>(this._lt, "SkillList");} return this._SkillList;} set {if((this._mask0>>10&1)==0){this._mask0+=1024;}this._SkillList=value;}}

	private string _Desc;
	    public string Desc { get {if((this._mask0>>11&1)==0){this._mask0+=2048;this._Desc = GetLuaTableString(this._lt, "Desc");} return this._Desc;} set {if((this._mask0>>11&1)==0){this._mask0+=2048;}this._Desc=value;}}

	private int _DefaultSkill;
	    /// <summary>
	    /// DefaultSkill is a separate integer on bit 12. Nothing in this class checks that it
	    /// appears in SkillList.
	    /// </summary>
	    public int DefaultSkill { get {if((this._mask0>>12&1)==0){this._mask0+=4096;this._DefaultSkill = this.GetLuaTableValueTemplete<int>(this._lt, "DefaultSkill");} return this._DefaultSkill;} set {if((this._mask0>>12&1)==0){this._mask0+=4096;}this._DefaultSkill=value;}}

	private int _Speed;
	    public int Speed { get {if((this._mask0>>13&1)==0){this._mask0+=8192;this._Speed = this.GetLuaTableValueTemplete<int>(this._lt, "Speed");} return this._Speed;} set {if((this._mask0>>13&1)==0){this._mask0+=8192;}this._Speed=value;}}

	private System.Collections.Generic.List<int> _UnlockItem;
	    /// <summary>
	    /// UnlockItem is read as a one-dimensional int list on bit 14, worth 16384.
	    /// </summary>
	    public System.Collections.Generic.List<int> UnlockItem { get {if((this._mask0>>14&1)==0){this._mask0+=16384;this._UnlockItem = this.GetLuaTable1DListTemplete<int>(this._lt, "UnlockItem");} return this._UnlockItem;} set {if((this._mask0>>14&1)==0){this._mask0+=16384;}this._UnlockItem=value;}}

	private int _UnlockLevel;
	    public int UnlockLevel { get {if((this._mask0>>15&1)==0){this._mask0+=32768;this._UnlockLevel = this.GetLuaTableValueTemplete<int>(this._lt, "UnlockLevel");} return this._UnlockLevel;} set {if((this._mask0>>15&1)==0){this._mask0+=32768;}this._UnlockLevel=value;}}

	private int _UnlockRank;
	    /// <summary>
	    /// UnlockRank is bit 16, worth 65536, and is the only flag above the low 16 bits.
	    /// </summary>
	    public int UnlockRank { get {if((this._mask0>>16&1)==0){this._mask0+=65536;this._UnlockRank = this.GetLuaTableValueTemplete<int>(this._lt, "UnlockRank");} return this._UnlockRank;} set {if((this._mask0>>16&1)==0){this._mask0+=65536;}this._UnlockRank=value;}}
}
