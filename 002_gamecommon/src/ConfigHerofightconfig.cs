/// <summary>
/// Wraps a config row holding an ID and a TaskList string. Each is fetched from the Lua table _lt
/// on its first get and cached, and bits 0 and 1 of _mask0 mark which are fixed.
/// </summary>
public class ConfigHerofightconfig : ConfigBase
{
	private int _mask0;
	    public override int ID { get {if((this._mask0&1)==0){this._mask0++;this._ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");} return this._ID;} set {if((this._mask0&1)==0){this._mask0++;}this._ID=value;}}

	private string _TaskList;
	    public string TaskList { get {if((this._mask0>>1&1)==0){this._mask0+=2;this._TaskList = GetLuaTableString(this._lt, "TaskList");} return this._TaskList;} set {if((this._mask0>>1&1)==0){this._mask0+=2;}this._TaskList=value;}}
}
