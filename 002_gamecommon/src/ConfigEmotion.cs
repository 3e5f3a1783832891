
//配置ConfigEmotion
public class ConfigEmotion : ConfigBase
{

    public override int ID
    {
        // ID takes bit 0. None of the nine properties here reads another, so they can be accessed
        // in any order.
        get { if ((_mask0 & 1) == 0) {_mask0 += 1;_ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
        set { if ((_mask0 & 1) == 0) {_mask0 += 1;} _ID = value; }
    }
    private int _mask0;
    private int _sort;

    public int sort
    {
        // sort is bit 1 (value 2). If only sort and type are read, _mask0 is 2 + 32 = 34.
        get { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;_sort = this.GetLuaTableValueTemplete<int>(_lt,"sort");} return _sort; }
        set { if ((_mask0 >> 1 & 1) == 0) {_mask0 += 2;} _sort = value; }
    }
    private string _name;

    public string name
    {
        get { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;_name = GetLuaTableString(_lt,"name");} return _name; }
        set { if ((_mask0 >> 2 & 1) == 0) {_mask0 += 4;} _name = value; }
    }
    private string _frame;

    public string frame
    {
        get { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;_frame = GetLuaTableString(_lt,"frame");} return _frame; }
        set { if ((_mask0 >> 3 & 1) == 0) {_mask0 += 8;} _frame = value; }
    }
    private string _resourcesName;

    public string resourcesName
    {
        // resourcesName is bit 4 (16). Setting it to null still adds 16, so later gets return null
        // rather than going back to the table.
        get { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;_resourcesName = GetLuaTableString(_lt,"resourcesName");} return _resourcesName; }
        set { if ((_mask0 >> 4 & 1) == 0) {_mask0 += 16;} _resourcesName = value; }
    }
    private int _type;

    public int type
    {
        get { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;_type = this.GetLuaTableValueTemplete<int>(_lt,"type");} return _type; }
        set { if ((_mask0 >> 5 & 1) == 0) {_mask0 += 32;} _type = value; }
    }
    private string _clickTag;

    public string clickTag
    {
        // clickTag is a string column on bit 6 (64), loaded only on its first get.
        get { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;_clickTag = GetLuaTableString(_lt,"clickTag");} return _clickTag; }
        set { if ((_mask0 >> 6 & 1) == 0) {_mask0 += 64;} _clickTag = value; }
    }
    private int _width;

    public int width
    {
        // width (bit 7, 128) and height (bit 8, 256) are separate int columns; loading both adds
        // 384 to _mask0. With all nine properties loaded, _mask0 equals 511.
        get { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;_width = this.GetLuaTableValueTemplete<int>(_lt,"width");} return _width; }
        set { if ((_mask0 >> 7 & 1) == 0) {_mask0 += 128;} _width = value; }
    }
    private int _height;

    public int height
    {
        get { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;_height = this.GetLuaTableValueTemplete<int>(_lt,"height");} return _height; }
        set { if ((_mask0 >> 8 & 1) == 0) {_mask0 += 256;} _height = value; }
    }
    
}
