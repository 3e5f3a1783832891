/*
 * Message type carrying one SyncObject being added; the field defaults to null.
 */
namespace ProtoBuf.Net {
  public class MsgSyncObjAdd : Msg {
    public SyncObject m_addObj = null;
  }
}
