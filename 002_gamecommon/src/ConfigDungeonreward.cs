
//配置ConfigDungeonreward
public class ConfigDungeonreward : ConfigBase
{

    public override int ID
    {
        // Bits 0 to 6 of _mask0 cover the seven properties, so a full load leaves _mask0 at 127.
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    private int _mask0;
    private int _dungeonid;

    public int dungeonid
    {
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_dungeonid = this.GetLuaTableValueTemplete<int>(_lt,"dungeonid");} return _dungeonid; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _dungeonid = value; }
    }
    private int _costtime;

    public int costtime
    {
        // The test (_mask0 >> 2 & 1) parses as ((_mask0 >> 2) & 1) because shift binds tighter
        // than &, so it isolates just the costtime flag.
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_costtime = this.GetLuaTableValueTemplete<int>(_lt,"costtime");} return _costtime; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _costtime = value; }
    }
    private string _DropList;

    public string DropList
    {
        // DropList is kept as one string. The getter does no splitting, so any parsing is left to
        // callers.
        get { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;_DropList = GetLuaTableString(_lt,"DropList");} return _DropList; }
        set { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;} _DropList = value; }
    }
    private int _star;

    public int star
    {
        get { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;_star = this.GetLuaTableValueTemplete<int>(_lt,"star");} return _star; }
        set { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;} _star = value; }
    }
    private int _DungeonType;

    public int DungeonType
    {
        // DungeonType is an int here, while the column of the same name in ConfigDungeoncopy is
        // read as a string.
        get { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;_DungeonType = this.GetLuaTableValueTemplete<int>(_lt,"DungeonType");} return _DungeonType; }
        set { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;} _DungeonType = value; }
    }
    private string _Descript;

    public string Descript
    {
        get { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;_Descript = GetLuaTableString(_lt,"Descript");} return _Descript; }
        set { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;} _Descript = value; }
    }
    
}
