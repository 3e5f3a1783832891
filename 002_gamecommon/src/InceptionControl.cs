/*
 * Keeps the inception scene window and rank data in step with the game. Two scene events both run
 * ListenSceneChange, which shows WndInception only inside the inception scene and resets
 * auto-fight there. A rank request goes out through NetManager, and its response is stored in
 * InceptionModel.
 */
using System;
using game_common;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using ProtoBuf;

public class InceptionControl : ControlBase
{
    public override void Init()
    {
        base.Init();
        InitEvent();
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnEnterSameScene,
                          new Action<System.Object>(ListenSceneChange));
        EventManager.Regist(EventEnum.onLoadedHideWndLoading,
                          new Action<System.Object>(ListenSceneChange));

        //接收
        MsgRouter.instance.AddMsgListener<MsgResponseInceptionRank>(OnResponseInceptionRank);
    }

    void ListenSceneChange(System.Object obj)
	{
        bool isTrue = SceneControl.IsInInceptionScene;
        ViewManager.Get<WndInception>().IsVisible = isTrue;

        if (isTrue)
        {
            ControlManager.Get<RoleControl>().SetAutoFight(0,false);
            // Auto-fight is set to 0 at once and to 2 after a one-unit timeout, so the second
            // value is the one left in place.
            TimerManager.SetTimeOut(1, (int i) => {
                ControlManager.Get<RoleControl>().SetAutoFight(2,false);
            });
        } 
	}

	public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

   

    //请求排行榜
   public void RequestInceptionRank()
    {
        MsgRequestInceptionRank msg = new MsgRequestInceptionRank();
        NetManager.SendMsg(msg);
}
   
    void OnResponseInceptionRank(Msg m, BaseConnector connector)
    {
        var msg = m as MsgResponseInceptionRank;
        // Both model setters run before OnInceptionRankUpdate is sent, so listeners read the new
        // ranks and the player's own entry.
        ModelManager.Get<InceptionModel>().SetRankDatas(msg.ranks);
        ModelManager.Get<InceptionModel>().SetMyRankData(msg.mark);
        EventManager.Send(EventEnum.OnInceptionRankUpdate);
    }
}
