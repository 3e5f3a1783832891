/// <summary>
/// Holds one reward row from a Lua-backed config table. ID and the two-level int list ItemList are
/// loaded from _lt on their first get and then cached, guarded by two _mask0 bits: 1 for ID and 2
/// for ItemList. Setting a property marks its bit, so its table column is then never read.
/// </summary>
public class ConfigSeasonrankreward : ConfigBase
{
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");
            }

            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
            }

            _ID = value;
        }
    }

    private System.Collections.Generic.List<System.Collections.Generic.List<int>> _ItemList;

    public System.Collections.Generic.List<System.Collections.Generic.List<int>> ItemList
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _ItemList = this.GetLuaTable2DListTemplete<int>(_lt,"ItemList");
            }

            return _ItemList;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _ItemList = value;
        }
    }
}
