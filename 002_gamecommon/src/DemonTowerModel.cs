/*
 * Keeps the player's demon tower floor state and sends the tower requests, all of which carry no
 * fields. Scene events trigger refreshes: the first loaded scene requests info only outside the
 * ready scene, and later scene loads request it only inside it. A skip-floor response asks the
 * player to confirm before the skip request goes out.
 */
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;

public class DemonTowerModel:ModelBase
{
    /// <summary>
    /// Both floors start at 1 and are shown in the score line of WndDemonTower.
    /// </summary>
    public int cur_floor = 1;
    public int max_floor = 1;
    public int fail_count;
    public int buff_count = 0;
    public DemonTowerFloorState cur_floor_state;

    public const int DemonTowerNpcId = 903;
    public const int DemonTowerEnterNpcId = 99;

    public const int BuffDemonTowerId = 51;

    /// <summary>
    /// Precedence is fixed: PASS_NO_GET_REWARD gives 2 whatever fail_count is, so fail_count 3
    /// still yields 2; otherwise the result is 0 with no failures and 1 with any.
    /// </summary>
    public int GetDemonTowerNpcBtnAction
    {
        get
        {
            if (cur_floor_state == DemonTowerFloorState.PASS_NO_GET_REWARD)
            {
                return 2;
            }
            if (fail_count == 0)
            {
                return 0;
            }
            return 1;
        }
    }

    public override void Init()
    {
        MsgRouter.instance.AddMsgListener<MsgDemonTowerSkipFloorResponse>(MsgDemonTowerSkipFloorResponse);
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstEnterScene);
    }

    private void OnFirstEnterScene(object obj)
    {
        if (!SceneControl.IsInDemonTowerReadyScene)
        {
            MsgGetDemonTowerInfoRequest();
        }
    }

    private void OnChangeScene(object obj)
    {
        if (SceneControl.IsInDemonTowerReadyScene)
        {
            MsgGetDemonTowerInfoRequest();
        }
    }

    public void MsgEnterDemonTowerWaitRequest()
    {
        MsgEnterDemonTowerWaitRequest msg = new MsgEnterDemonTowerWaitRequest();
        NetManager.SendMsg(msg);
    }

    public void MsgFightDemonTowerRequest()
    {
        MsgFightDemonTowerRequest msg = new MsgFightDemonTowerRequest();
        NetManager.SendMsg(msg);
    }

    public void MsgGetDemonTowerAwardRequest()
    {
        MsgGetDemonTowerAwardRequest msg = new MsgGetDemonTowerAwardRequest();
        NetManager.SendMsg(msg);
    }

    public void MsgGetDemonTowerInfoRequest()
    {
        MsgGetDemonTowerInfoRequest msg = new MsgGetDemonTowerInfoRequest();
        NetManager.SendMsg(msg);
    }

    public void MsgSkipDemonTowerInfoRequest()
    {
        MsgSkipDemonTowerInfoRequest msg = new MsgSkipDemonTowerInfoRequest();
        NetManager.SendMsg(msg);
    }

    public int GetNpcId(int floor)
    {
        return 0;
    }

    public int GetBoxId(int floor)
    {
        return 0;
    }

    void MsgDemonTowerSkipFloorResponse(ProtoBuf.Net.Msg msg,BaseConnector connector)
    {
        MsgDemonTowerSkipFloorResponse m = msg as MsgDemonTowerSkipFloorResponse;
        // The confirm text formats skip_floor into its language entry; only the confirm callback
        // sends the skip request, and cancel has no callback.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(703),m.skip_floor),()=>
        {
            MsgSkipDemonTowerInfoRequest();
        },null);
    }
}
