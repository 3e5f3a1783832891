/// <summary>
/// Exposes a system message row: string Context and MsgType plus int linkType and Rolltype. Each is
/// fetched from _lt on its first get and cached behind _mask0 bits 2, 4, 8 and 16, with ID on bit
/// 1. Setting a property marks its bit, so a message can be overridden in memory without the table
/// being read again.
/// </summary>
public class ConfigSystemmessage : ConfigBase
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
    // 消息原文
    private string _Context;
    public string Context
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // Returned verbatim; any placeholders inside the text are not filled in here.
                _Context = GetLuaTableString(_lt, "Context");
            }
            return _Context;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _Context = value;
        }
    }
    // 消息类型
    private string _MsgType;
    public string MsgType
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                _MsgType = GetLuaTableString(_lt, "MsgType");
            }
            return _MsgType;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _MsgType = value;
        }
    }
    // 链接类型 0-无链接 1-充值提交URL 2-充值成功URL 3-充值失败URL 4-打开字节活动 5-打开指定活动界面 6-获取玩家聊天 7-打开充值界面
    private int _linkType;
    public int linkType
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                // Kept as a plain int rather than an enum, so codes outside the documented set are
                // returned unchanged.
                _linkType = this.GetLuaTableValueTemplete<int>(_lt, "linkType");
            }
            return _linkType;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _linkType = value;
        }
    }
    // 滚动消息类型 1顶部，2聊天 3左右 4-竖直 5-竖直动画 6-左右动画 7-图集数字 8图集文本
    private int _Rolltype;
    public int Rolltype
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                // Treated the same way as linkType: the display code gets no range check.
                _Rolltype = this.GetLuaTableValueTemplete<int>(_lt, "Rolltype");
            }
            return _Rolltype;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _Rolltype = value;
        }
    }
}
