//auto generate by the tool,don't change it! 

/// <summary>
/// 职业介绍列表
/// </summary>
public class ConfigCareerinstroduce : ConfigBase
{
    /// <summary>
    /// Load flags for three properties: bit 0 is ID, bit 1 is career and bit 2 is descript. A fully
    /// loaded instance has the value 7.
    /// </summary>
    private int _mask0;

    //ID
    public override int ID
    {
        get
        {
            if ((_mask0  & 1) == 0) {_mask0 += 1; _ID = (int) GetLuaTableValueTemplete<int>(_lt, "ID");}
            return _ID;
        }
        set
        {
            if ((_mask0  & 1) == 0) {_mask0 += 1;}
            _ID = value;
        }
    }

    //职业名称
    private string _career;
    public string career
    {
        get
        {
            // The first get reads career once with GetLuaTableString. A set before that get skips
            // the table read entirely.
            if ((_mask0  >> 1 & 1) == 0) {_mask0 += 2; _career = (string) GetLuaTableString(_lt, "career");}
            return _career;
        }
        set
        {
            if ((_mask0  >> 1 & 1) == 0) {_mask0 += 2;}
            _career = value;
        }
    }

    //特点描述
    private string _descript;
    public string descript
    {
        get
        {
            if ((_mask0  >> 2 & 1) == 0) {_mask0 += 4; _descript = (string) GetLuaTableString(_lt, "descript");}
            return _descript;
        }
        set
        {
            if ((_mask0  >> 2 & 1) == 0) {_mask0 += 4;}
            _descript = value;
        }
    }

}
