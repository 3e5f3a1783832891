
//配置ConfigDungeoncopy
public class ConfigDungeoncopy : ConfigBase
{

    public override int ID
    {
        // ID keeps bit 0 here as well. Each instance has its own _mask0, so the flags of different
        // rows never interact.
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    private int _mask0;
    private int _ActivityID;

    public int ActivityID
    {
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_ActivityID = this.GetLuaTableValueTemplete<int>(_lt,"ActivityID");} return _ActivityID; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _ActivityID = value; }
    }
    private string _DungeonType;

    public string DungeonType
    {
        // DungeonType and DungeonID are read as strings through GetLuaTableString, so callers
        // receive string values and any conversion happens outside this class.
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_DungeonType = GetLuaTableString(_lt,"DungeonType");} return _DungeonType; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _DungeonType = value; }
    }
    private string _DungeonID;

    public string DungeonID
    {
        get { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;_DungeonID = GetLuaTableString(_lt,"DungeonID");} return _DungeonID; }
        set { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;} _DungeonID = value; }
    }
    private int _BigSort;

    public int BigSort
    {
        // BigSort (bit 4) and sort (bit 5) are two int columns; reading both adds 16 + 32 = 48 to
        // _mask0.
        get { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;_BigSort = this.GetLuaTableValueTemplete<int>(_lt,"BigSort");} return _BigSort; }
        set { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;} _BigSort = value; }
    }
    private int _sort;

    public int sort
    {
        get { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;_sort = this.GetLuaTableValueTemplete<int>(_lt,"sort");} return _sort; }
        set { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;} _sort = value; }
    }
    private string _description;

    public string description
    {
        get { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;_description = GetLuaTableString(_lt,"description");} return _description; }
        set { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;} _description = value; }
    }
    private string _operate;

    public string operate
    {
        get { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;_operate = GetLuaTableString(_lt,"operate");} return _operate; }
        set { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;} _operate = value; }
    }
    private string _Picture;

    public string Picture
    {
        // Picture is bit 8 (256). A set before any get stores the value and adds 256, so this
        // object never consults the table's Picture entry.
        get { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;_Picture = GetLuaTableString(_lt,"Picture");} return _Picture; }
        set { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;} _Picture = value; }
    }
    private int _RedSpot;

    public int RedSpot
    {
        get { if ((_mask0 >> 9 & 1) == 0) {_mask0 += 512;_RedSpot = this.GetLuaTableValueTemplete<int>(_lt,"RedSpot");} return _RedSpot; }
        set { if ((_mask0 >> 9 & 1) == 0) {_mask0 += 512;} _RedSpot = value; }
    }
    private string _operateclose;

    public string operateclose
    {
        get { if ((_mask0 >> 10 & 1) == 0) {_mask0 += 1024;_operateclose = GetLuaTableString(_lt,"operateclose");} return _operateclose; }
        set { if ((_mask0 >> 10 & 1) == 0) {_mask0 += 1024;} _operateclose = value; }
    }
    private string _timesout;

    public string timesout
    {
        // timesout is held as a string, while purchasetimes below is an int; each uses the reader
        // that matches its declared type.
        get { if ((_mask0 >> 11 & 1) == 0) {_mask0 += 2048;_timesout = GetLuaTableString(_lt,"timesout");} return _timesout; }
        set { if ((_mask0 >> 11 & 1) == 0) {_mask0 += 2048;} _timesout = value; }
    }
    private int _purchasetimes;

    public int purchasetimes
    {
        // purchasetimes is the highest flag, bit 12 (4096). With every property loaded, _mask0
        // reaches 2^13 - 1 = 8191.
        get { if ((_mask0 >> 12 & 1) == 0) {_mask0 += 4096;_purchasetimes = this.GetLuaTableValueTemplete<int>(_lt,"purchasetimes");} return _purchasetimes; }
        set { if ((_mask0 >> 12 & 1) == 0) {_mask0 += 4096;} _purchasetimes = value; }
    }
    
}
