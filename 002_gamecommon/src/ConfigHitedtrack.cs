/// <summary>
/// Holds one config row with an ID, a timeLine list and a totalFrame count. Each is read from _lt
/// on its first access and cached under its own bit of _mask0 (bits 0, 1 and 2).
/// </summary>
public class ConfigHitedtrack : ConfigBase
{
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private System.Collections.Generic.List<object> _timeLine;
	    /// <summary>
	    /// timeLine comes from GetLuaTableObjList as a list of untyped objects. Later gets return
	    /// that same list reference, so any change a caller makes to its contents stays visible to
	    /// every later reader.
	    /// </summary>
	    public System.Collections.Generic.List<object> timeLine { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._timeLine = GetLuaTableObjList(this._lt, "timeLine");} return this._timeLine;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._timeLine=value;}}

	private int _totalFrame;
	    public int totalFrame { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._totalFrame = this.GetLuaTableValueTemplete<int>(this._lt, "totalFrame");} return this._totalFrame;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._totalFrame=value;}}
}
