/*
 * Message type carrying one SyncObject being deleted; the field defaults to null.
 */
namespace ProtoBuf.Net {
  public class MsgSyncObjDel : Msg {
    public SyncObject m_delObj = null;
  }
}
