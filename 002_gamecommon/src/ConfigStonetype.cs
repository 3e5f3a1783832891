/// <summary>
/// Maps a stone type row to its ID and startStoneID, both int columns read from _lt on first access
/// and cached under _mask0 bits 1 and 2. Assigning either property also sets its bit, so the table
/// is not consulted for it afterwards.
/// </summary>
public class ConfigStonetype : ConfigBase
{
    private int _mask0;
    // ID
    public override int ID
    {
        get 
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            _mask0 += ((_mask0 & 1) == 0) ? 1 : 0;
            _ID = value;
        }
    }
    // 玥石前置需求，记录对应玥石的首级玥石ID
    private int _startStoneID;
    public int startStoneID
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                _startStoneID = this.GetLuaTableValueTemplete<int>(_lt, "startStoneID");
            }
            return _startStoneID;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _startStoneID = value;
        }
    }
}
