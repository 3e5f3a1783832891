/// <summary>
/// Holds one config row whose ID, Task, Level and Reward values are read from the Lua table _lt
/// only on their first get and then cached. _mask0 gives each property one bit in declaration
/// order, from ID at bit 0 to Reward at bit 3.
/// </summary>
public class ConfigGuildwage : ConfigBase
{
	/// <summary>
	/// When bit k is set, property k's backing field is final, whether it was loaded or assigned.
	/// Adding 2^k while that bit is clear sets exactly that bit.
	/// </summary>
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private int _Task;
	    public int Task { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._Task = this.GetLuaTableValueTemplete<int>(this._lt, "Task");} return this._Task;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._Task=value;}}

	private int _Level;
	    public int Level { get {if((this._mask0>>2&1)==0){this._mask0+=4;this._Level = this.GetLuaTableValueTemplete<int>(this._lt, "Level");} return this._Level;} set {if((this._mask0>>2&1)==0){this._mask0+=4;}this._Level=value;}}

	private string _Reward;
	    public string Reward { get {if((this._mask0>>3&1)==0){this._mask0+=8;this._Reward = GetLuaTableString(this._lt, "Reward");} return this._Reward;} set {if((this._mask0>>3&1)==0){this._mask0+=8;}this._Reward=value;}}
}
