/*
 * Message type carrying one SyncObject being updated; the field defaults to null.
 */
namespace ProtoBuf.Net {
  public class MsgSyncObjUpdate : Msg {
    public SyncObject m_updateObj = null;
  }
}
