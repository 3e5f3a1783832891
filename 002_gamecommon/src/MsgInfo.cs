/*
 * Pooled record for one network message holding its id, connector, parsed Msg and a MemoryStream;
 * Init marks it in use, and Dispose clears the references but keeps the stream.
 */
using System.IO;

using ProtoBuf.Net;

/// <summary>
/// 消息信息，包括msgId、解析状态、数据流、msg
/// </summary>
public class MsgInfo
{
    public uint _msgId;
    public BaseConnector _connector;
    public Msg _msg = null;
    public MemoryStream _ms = null;
    public bool _isValid = false;       // 内存池中用来标记是否正在使用

    public MsgInfo()
    {
        _ms = new MemoryStream();
    }

    public void Init()
    {
        _isValid = true;
    }

    public void Dispose()
    {
        _isValid = false;
        _msgId = 0;
        _connector = null;
        _msg = null;
    }

}
