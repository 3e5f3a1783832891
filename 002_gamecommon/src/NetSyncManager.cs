/*
 * Creates the client-side data-sync objects once the main TCP connection reports connected. Each
 * object is created only while null, so they persist across reconnects.
 */
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;
using Core.Net.SyncHandler;

public class NetSyncManager : MonoBehaviour
{
    // 同步数据相关(服务器消息同步到客户端数据)
    SyncObjMgr _syncObjMgr;
    SyncObjListener _syncObjListener;

    void Awake()
    {
        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);
    }

    void OnMsgConnectStateChange(Msg message, BaseConnector connector)
    {
        MsgConnectStateChange msg = message as MsgConnectStateChange;

        if (connector == NetManager.TcpClient)
        {
            if (msg.NewState == BaseConnector.CS_CONNECTED)
            {
                OnClientConnectedSuccess();
            }
        }
    }

    void OnClientConnectedSuccess()
    {
        if (this._syncObjMgr == null)
            this._syncObjMgr = new SyncObjMgr();

        if (this._syncObjListener == null)
        {
            this._syncObjListener = new SyncObjListener();
            // Init runs only once, right after the listener is constructed.
            this._syncObjListener.Init();
        }
    }
}
