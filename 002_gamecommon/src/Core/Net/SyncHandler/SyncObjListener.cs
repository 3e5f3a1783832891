/*
 * Applies batched network object changes to the local SyncObjMgr registry. Init subscribes
 * OnMsgUpdateNetObj to MsgUpdateNetObj through MsgRouter. Each message is then processed as its
 * adders, its updaters and its deleters, in that order, so one batch can create an object and then
 * change or remove it. New objects raise addSyncObj and deletions raise removeSyncObj through
 * EventManager.
 */
using System.IO;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using Game.Common;

namespace Core.Net.SyncHandler {

  public class SyncObjListener {

    public void Init() {
      MsgRouter.instance.AddMsgListener<MsgUpdateNetObj>(OnMsgUpdateNetObj);
    }

    /// <summary>
    /// A uid already in the registry is treated as a delta: the stream is applied in place and the
    /// field callbacks fire. Otherwise the factory builds the object from objtype and it reads the
    /// full stream. It then takes its uid from the adder, not the stream, and is registered. If the
    /// factory returns null, the entry is dropped.
    /// </summary>
    void OnAddSyncObj(NetObjAdder kAdder, BaseConnector connector) {
      SyncObject kObj = SyncObjMgr.singleton.GetSyncObject(kAdder.uid);
      bool bNew = false;
      if (kObj == null) {
        Msg kMsg = MsgFactory.CreateMsg(kAdder.objtype);
        if (kMsg == null) {
          return;
        }
        kObj = kMsg as SyncObject;
        bNew = true;
      }

      if (bNew) {
        MemoryStream kMemoryStream = new MemoryStream(kAdder.stream);
        ProtoReader kReader = new ProtoReader(kMemoryStream, ProtoBuf.Meta.RuntimeTypeModel.Default, null);
        kObj.Read(kReader);
        kMemoryStream.Close();
        kMemoryStream.Dispose();

        kObj.uid = kAdder.uid;
        SyncObjMgr.singleton.AddSyncObject(kObj);
        EventManager.Send(EventEnum.addSyncObj, kObj);
      }
      else {
        kObj.SyncReadFromString(kAdder.stream);
        kObj.DispatchFieldUpdate();
      }

      Log.LogNetObj(kObj, "dispatch: ", connector);
    }

    /// <summary>
    /// Unknown uids are ignored. Unlike an add for a known uid, no DispatchFieldUpdate is called
    /// here.
    /// </summary>
    void OnUpdateSyncObj(NetObjUpdater kUpdater) {
      SyncObject kObj = SyncObjMgr.singleton.GetSyncObject(kUpdater.uid);
      if (kObj == null) {
        return;
      }
      kObj.SyncReadFromString(kUpdater.stream);
    }

    /// <summary>
    /// The event is sent before removal, so listeners can still look the object up. For an unknown
    /// uid the event carries null.
    /// </summary>
    void OnDeleteSyncObj(NetObjDeleter kDeler) {
      EventManager.Send(EventEnum.removeSyncObj, SyncObjMgr.singleton.GetSyncObject(kDeler.uid));
      SyncObjMgr.singleton.RemoveSyncObject(kDeler.uid);
    }

    void OnMsgUpdateNetObj(Msg kMsg, BaseConnector connector) {
      MsgUpdateNetObj kMsgUpdate = kMsg as MsgUpdateNetObj;
      int i;
      for (i = 0; i < kMsgUpdate.adders.Count; ++i) {
          NetObjAdder kAdder = kMsgUpdate.adders[i];
          OnAddSyncObj(kAdder, connector);
      }
      
      for (i = 0; i < kMsgUpdate.updaters.Count; ++i) {
          NetObjUpdater kUpdater = kMsgUpdate.updaters[i];
          OnUpdateSyncObj(kUpdater);
      }
      
      for (i = 0; i < kMsgUpdate.deleters.Count; ++i) {
          NetObjDeleter kDeler = kMsgUpdate.deleters[i];
          OnDeleteSyncObj(kDeler);
      }
    }
  }
}
