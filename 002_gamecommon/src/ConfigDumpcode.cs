
//配置ConfigDumpcode
public class ConfigDumpcode : ConfigBase
{

    public override int ID
    {
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    /// <summary>
    /// Three flags are in use: bit 0 for ID, bit 1 for Name and bit 2 for Code.
    /// </summary>
    private int _mask0;
    private string _Name;

    public string Name
    {
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_Name = GetLuaTableString(_lt,"Name");} return _Name; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _Name = value; }
    }
    private string _Code;

    public string Code
    {
        // Code is fetched from the table only on its first get, unless a set came first; in that
        // case the assigned string is returned.
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_Code = GetLuaTableString(_lt,"Code");} return _Code; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _Code = value; }
    }
    
}
