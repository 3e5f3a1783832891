
//配置ConfigDropitem
public class ConfigDropitem : ConfigBase
{

    public override int ID
    {
        // ID uses bit 0 of this instance's own _mask0, which has no link to the mask of any other
        // object or config class.
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    private int _mask0;
    private string _DisplayRareDropList;

    public string DisplayRareDropList
    {
        // DisplayRareDropList (bit 1) and DisplayNotRareDropList (bit 2) are separate string
        // columns. Once all three properties have been read or set, _mask0 equals 1 + 2 + 4 = 7.
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_DisplayRareDropList = GetLuaTableString(_lt,"DisplayRareDropList");} return _DisplayRareDropList; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _DisplayRareDropList = value; }
    }
    private string _DisplayNotRareDropList;

    public string DisplayNotRareDropList
    {
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_DisplayNotRareDropList = GetLuaTableString(_lt,"DisplayNotRareDropList");} return _DisplayNotRareDropList; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _DisplayNotRareDropList = value; }
    }
    
}
