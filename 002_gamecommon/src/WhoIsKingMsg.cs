/*
 * Sends the king-battle requests to the server and turns each reply into updates of the shared
 * WhoIsKingModel, followed by an event that panels listen for. Panels call the Req methods, and
 * the router later invokes the matching Listen handler. Each handler writes the model before
 * raising its event, so listeners read the new data. The fight-result reply also opens the result
 * window. Inside the match scene, that window is closed on a timer and battle info is requested
 * again.
 */
using ProtoBuf.Net;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using game_common.net_msg;

public class WhoIsKingMsg : ModelBase
{
    private WhoIsKingModel _whoIsKingModel;

    public override void Init()
    {
        base.Init();
        RegistEvents();
        _whoIsKingModel = ModelManager.Get<WhoIsKingModel>();
    }

    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgKingBattleRank>(ListenKingBattleRank);
        MsgRouter.instance.AddMsgListener<MsgRespKingBattleInfo>(ListenKingBattleInfo);
        MsgRouter.instance.AddMsgListener<MsgKingBattleBoxInfo>(ListenKingBattleBoxInfo);
        MsgRouter.instance.AddMsgListener<MsgKingBattleRespBox>(ListenKingBattleBoxGet);
        MsgRouter.instance.AddMsgListener<MsgKingBattleFightResult>(ListenKingBattleOver);
        MsgRouter.instance.AddMsgListener<MsgRespKingBattleTime>(ListenKingBattleTime);
    }

    public void ReqJoinKingBattle()
    {
        var msg = new MsgKingBattleJoin();
        NetManager.SendMsg(msg);
    }

    public void ReqKingBattleRank()
    {
        var msg = new MsgReqKingBattleRank();
        NetManager.SendMsg(msg);
    }

    private void ListenKingBattleRank(Msg msg, BaseConnector connector)
    {
        var vo = (MsgKingBattleRank)msg;
        _whoIsKingModel.RankHelper.Update(vo.ranks);
        EventManager.Send(EventEnum.OnWhoIsKingRankInfoUpdate, null);
    }

    public void ReqKingBattleInfo()
    {
        var msg = new MsgReqKingBattleInfo();
        NetManager.SendMsg(msg);
    }

    private void ListenKingBattleInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgRespKingBattleInfo)msg;
        var boi = _whoIsKingModel.BattleInfoVo;
        boi.Point = vo.point;
        boi.ComboWin = vo.streak;
        boi.BattleTimes = vo.times;
        boi.WinTimes = vo.win_times;
        boi.Rank = vo.rank;
        boi.MatchTime = vo.next_match_time;
        // The self row of the rank list is kept in step with the battle info, which is why the
        // rank update event is raised as well.
        _whoIsKingModel.RankHelper.SelfRankVo.Update(vo.rank, vo.point);
        EventManager.Send(EventEnum.OnWhoIsKingBattleInfoUpdate, null);
        EventManager.Send(EventEnum.OnWhoIsKingRankInfoUpdate, null);
    }

    public void ReqKingBattleBoxInfo()
    {
        var msg = new MsgReqKingBattleBoxInfo();
        NetManager.SendMsg(msg);
    }

    private void ListenKingBattleBoxInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgKingBattleBoxInfo)msg;
        _whoIsKingModel.RewardHelper.Update(vo.boxs);
        EventManager.Send(EventEnum.OnWhoIsKingRewardInfoUpdate, null);
    }

    public void ReqKingBattleBoxGet(int id)
    {
        var msg = new MsgKingBattleGetBox() { box_id = id };
        NetManager.SendMsg(msg);
    }

    private void ListenKingBattleBoxGet(Msg msg, BaseConnector connector)
    {
        var vo = (MsgKingBattleRespBox)msg;
        _whoIsKingModel.RewardHelper.RewardTook(vo.box_id);
        EventManager.Send(EventEnum.OnWhoIsKingRewardInfoUpdate, null);
    }

    public void ReqKingBattleLeave()
    {
        var msg = new MsgLeaveKingBattle();
        NetManager.SendMsg(msg);
    }

    private void ListenKingBattleOver(Msg msg, BaseConnector connector)
    {
        var vo = (MsgKingBattleFightResult)msg;
        // 先保存战斗结果，用于结算面板信息展示
        var list = new System.Collections.Generic.List<WhoIsKingBattleResultRewardVo>();
        // The first row is the point change, with its item id read from one of two constant
        // configs picked by result (result 1 selects the first). The award rows follow it.
        list.Add(new WhoIsKingBattleResultRewardVo((int)(ConfigManager.GetConfig<ConfigConstconfig>(vo.result == 1 ? 170003 : 170004).ConstValueEx), vo.point));
        list.AddRange(vo.awards.Select(v => new WhoIsKingBattleResultRewardVo(v.id, v.num)));
        // The formatted text receives the streak and the streak multiplied by the 170005 constant
        // and by 100.
        UIManager.Instance.ShowWnd<WndWhoIsKingResult>(vo.result == 1, list, string.Format(LanguageManager.GetWord(1002292), vo.streak, (vo.streak * ConfigManager.GetConfig<ConfigConstconfig>(170005).ConstValue * 100)));
        if (SceneControl.IsInWhoIsKingMatchScene)
        {
            // Inside the match scene, the window hides after the configured delay and battle info
            // is requested again so the model holds the post-fight values. Outside that scene the
            // window is left open.
            Timer.StartTimeOut((int)ConfigManager.GetConfig<ConfigConstconfig>(170019).ConstValue, i => { UIManager.Instance.HideWnd<WndWhoIsKingResult>(); });
            this.ReqKingBattleInfo();
        }
    }

    public void ReqKingBattleStartTime()
    {
        var msg = new MsgReqKingBattleTime();
        NetManager.SendMsg(msg);
    }

    private void ListenKingBattleTime(Msg msg, BaseConnector connector)
    {
        var vo = (MsgRespKingBattleTime)msg;
        // The waiting window opens only while the start time is still ahead and the window is not
        // already visible, so repeated replies do not reopen it.
        if (Util.GetServerTime() < vo.time && !ViewManager.Get<WndBattleWaiting>().IsVisible)
            UIManager.Instance.ShowWnd<WndBattleWaiting>(vo.time);
    }
}
