
/// <summary>
/// An announcement config row with int ID, type and updateType, and string name, title and content.
/// Each property is fetched from the Lua table _lt by its key on first access and then kept in its
/// field, flagged by bits 0 to 5 of _mask0. Assigning a property also sets its bit, so the assigned
/// value survives later reads.
/// </summary>
public class ConfigAnnouncement : ConfigBase
{
    #region 自定义字段
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; }
            _ID = value;
        }
    }

    private int _type;
    public int type
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _type = GetLuaTableValueTemplete<int>(_lt, "type"); }
            return _type;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _type = value;
        }
    }

    private int _updateType;
    public int updateType
    {
        get
        {
            // updateType is a separate int column from type and is cached under bit 2.
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _updateType = GetLuaTableValueTemplete<int>(_lt, "updateType"); }
            return _updateType;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _updateType = value;
        }
    }

    private string _name;
    public string name
    {
        get
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _name = GetLuaTableString(_lt, "name"); }
            return _name;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _name = value;
        }
    }

    private string _title;
    public string title
    {
        get
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; _title = GetLuaTableString(_lt, "title"); }
            return _title;
        }
        set
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; }
            _title = value;
        }
    }

    private string _content;
    public string content
    {
        get
        {
            // content is the last property and uses bit 5 (0x20). Strings go through
            // GetLuaTableString, not the generic value reader.
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; _content = GetLuaTableString(_lt, "content"); }
            return _content;
        }
        set
        {
            // A set that comes before any get fixes the value. Setting content = "x" and then
            // reading content returns "x" without touching _lt.
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; }
            _content = value;
        }
    }
    #endregion

}
