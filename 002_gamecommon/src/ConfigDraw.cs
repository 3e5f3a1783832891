
//配置ConfigDraw
public class ConfigDraw : ConfigBase
{

    /// <summary>
    /// ID uses bit 0 of _mask0; its backing field _ID, the row table _lt and the reader methods are
    /// inherited from ConfigBase, and the key is the literal column name "ID".
    /// </summary>
    public override int ID
    {
        // On the first get, the bit is added before the table read, so the value is fetched once
        // and cached. If that read throws, the bit stays set and later gets return 0 without
        // trying again.
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        // A set marks the bit without touching the table, so a later get never overwrites an
        // assigned value. For example, setting ID = 5 on a fresh object leaves _mask0 at 1, and ID
        // then returns 5.
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    /// <summary>
    /// _mask0 holds one loaded-or-assigned flag per property: bits 0 through 19 here, with values 1
    /// to 524288. Every += runs only after a check that the bit is clear, so adding the power of
    /// two acts like setting the bit and never carries into a neighbouring flag.
    /// </summary>
    private int _mask0;
    private string _Name;

    public string Name
    {
        // Name owns bit 1 (value 2). After reading Name and then Level, _mask0 is 2 + 8 = 10. A
        // second Name read tests (10 >> 1) & 1 = 1 and returns the cached string.
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_Name = GetLuaTableString(_lt,"Name");} return _Name; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _Name = value; }
    }
    private string _TabName;

    public string TabName
    {
        // String columns go through GetLuaTableString rather than the generic value reader used
        // for int columns.
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_TabName = GetLuaTableString(_lt,"TabName");} return _TabName; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _TabName = value; }
    }
    private int _Level;

    public int Level
    {
        get { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;_Level = this.GetLuaTableValueTemplete<int>(_lt,"Level");} return _Level; }
        set { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;} _Level = value; }
    }
    private int _DrawLimit;

    public int DrawLimit
    {
        // DrawLimit is bit 4: the test shifts right by 4 and masks the low bit, so the increment
        // here must be 16. If the shift and the increment did not match, the flag this test reads
        // would never be set, or another property's flag would be changed.
        get { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;_DrawLimit = this.GetLuaTableValueTemplete<int>(_lt,"DrawLimit");} return _DrawLimit; }
        set { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;} _DrawLimit = value; }
    }
    private string _ItemList;

    public string ItemList
    {
        get { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;_ItemList = GetLuaTableString(_lt,"ItemList");} return _ItemList; }
        set { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;} _ItemList = value; }
    }
    private string _RareItemList;

    public string RareItemList
    {
        get { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;_RareItemList = GetLuaTableString(_lt,"RareItemList");} return _RareItemList; }
        set { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;} _RareItemList = value; }
    }
    private string _DrawCost1;

    public string DrawCost1
    {
        // DrawCost1, DrawCost10 and DrawCost50 are independent string columns on bits 7, 8 and 9,
        // so reading one does not load the others.
        get { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;_DrawCost1 = GetLuaTableString(_lt,"DrawCost1");} return _DrawCost1; }
        set { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;} _DrawCost1 = value; }
    }
    private string _DrawCost10;

    public string DrawCost10
    {
        get { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;_DrawCost10 = GetLuaTableString(_lt,"DrawCost10");} return _DrawCost10; }
        set { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;} _DrawCost10 = value; }
    }
    private string _DrawCost50;

    public string DrawCost50
    {
        get { if ((_mask0 >> 9 & 1) == 0) {_mask0 += 512;_DrawCost50 = GetLuaTableString(_lt,"DrawCost50");} return _DrawCost50; }
        set { if ((_mask0 >> 9 & 1) == 0) {_mask0 += 512;} _DrawCost50 = value; }
    }
    private string _AddPoint;

    public string AddPoint
    {
        get { if ((_mask0 >> 10 & 1) == 0) {_mask0 += 1024;_AddPoint = GetLuaTableString(_lt,"AddPoint");} return _AddPoint; }
        set { if ((_mask0 >> 10 & 1) == 0) {_mask0 += 1024;} _AddPoint = value; }
    }
    private string _CostShow;

    public string CostShow
    {
        get { if ((_mask0 >> 11 & 1) == 0) {_mask0 += 2048;_CostShow = GetLuaTableString(_lt,"CostShow");} return _CostShow; }
        set { if ((_mask0 >> 11 & 1) == 0) {_mask0 += 2048;} _CostShow = value; }
    }
    private string _PersonalRecord;

    public string PersonalRecord
    {
        get { if ((_mask0 >> 12 & 1) == 0) {_mask0 += 4096;_PersonalRecord = GetLuaTableString(_lt,"PersonalRecord");} return _PersonalRecord; }
        set { if ((_mask0 >> 12 & 1) == 0) {_mask0 += 4096;} _PersonalRecord = value; }
    }
    private string _ServerRecord;

    public string ServerRecord
    {
        get { if ((_mask0 >> 13 & 1) == 0) {_mask0 += 8192;_ServerRecord = GetLuaTableString(_lt,"ServerRecord");} return _ServerRecord; }
        set { if ((_mask0 >> 13 & 1) == 0) {_mask0 += 8192;} _ServerRecord = value; }
    }
    private int _SystemMessageID;

    public int SystemMessageID
    {
        // SystemMessageID sits on bit 14 (16384). Like every int column, it is read with
        // GetLuaTableValueTemplete<int>, whose type argument matches the property type.
        get { if ((_mask0 >> 14 & 1) == 0) {_mask0 += 16384;_SystemMessageID = this.GetLuaTableValueTemplete<int>(_lt,"SystemMessageID");} return _SystemMessageID; }
        set { if ((_mask0 >> 14 & 1) == 0) {_mask0 += 16384;} _SystemMessageID = value; }
    }
    private int _LanguageId;

    public int LanguageId
    {
        get { if ((_mask0 >> 15 & 1) == 0) {_mask0 += 32768;_LanguageId = this.GetLuaTableValueTemplete<int>(_lt,"LanguageId");} return _LanguageId; }
        set { if ((_mask0 >> 15 & 1) == 0) {_mask0 += 32768;} _LanguageId = value; }
    }
    private int _shop_id;

    public int shop_id
    {
        get { if ((_mask0 >> 16 & 1) == 0) {_mask0 += 65536;_shop_id = this.GetLuaTableValueTemplete<int>(_lt,"shop_id");} return _shop_id; }
        set { if ((_mask0 >> 16 & 1) == 0) {_mask0 += 65536;} _shop_id = value; }
    }
    private int _shop_id2;

    public int shop_id2
    {
        get { if ((_mask0 >> 17 & 1) == 0) {_mask0 += 131072;_shop_id2 = this.GetLuaTableValueTemplete<int>(_lt,"shop_id2");} return _shop_id2; }
        set { if ((_mask0 >> 17 & 1) == 0) {_mask0 += 131072;} _shop_id2 = value; }
    }
    private int _item_show1;

    public int item_show1
    {
        get { if ((_mask0 >> 18 & 1) == 0) {_mask0 += 262144;_item_show1 = this.GetLuaTableValueTemplete<int>(_lt,"item_show1");} return _item_show1; }
        set { if ((_mask0 >> 18 & 1) == 0) {_mask0 += 262144;} _item_show1 = value; }
    }
    private int _item_show2;

    public int item_show2
    {
        // item_show2 takes the highest bit used here, 19 (524288). A new property would take bit
        // 20 (1048576); bits up to 30 can be added with a positive int literal.
        get { if ((_mask0 >> 19 & 1) == 0) {_mask0 += 524288;_item_show2 = this.GetLuaTableValueTemplete<int>(_lt,"item_show2");} return _item_show2; }
        set { if ((_mask0 >> 19 & 1) == 0) {_mask0 += 524288;} _item_show2 = value; }
    }
    
}
