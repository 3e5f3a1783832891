/*
 * Passes offline messages from the server to OfflineModel and decides which offline popups to
 * show. On the scene-loaded event it requests the offline time. Each time reply updates the model
 * and may raise a low-remaining-time notice. A full data reply updates the model and arms
 * _shouldShow, so a later scene-loaded event can open the result window. The notice is checked at
 * most once per role session, and the buy prompt is kept to one per UTC day through a per-player
 * PlayerPrefs key.
 */
using System;
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;
using game_common;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Linq;
/// <summary>
/// 离线数据的请求和接收
/// </summary>
public class OfflineMsg : ModelBase
{

    /// <summary>
    /// Threshold in hours, read from constant config once when the class is first used.
    /// </summary>
    public static int OfflineNoticeHour = (int)ConfigManager.GetConfig<ConfigConstconfig>(250013).ConstValue;

    OfflineModel _offlineModel;

    /// <summary>
    /// Set by a full data reply; cleared once the result window opens or the notice check runs.
    /// </summary>
    bool _shouldShow;
    bool _hasNotice;

    public override void Init()
    {
        base.Init();
        RegistEvents();
        _offlineModel = ModelManager.Get<OfflineModel>();
    }

    void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseOfflineData>(ListenOfflineResult);
        MsgRouter.instance.AddMsgListener<MsgResponseOfflineTime>(ListenOfflineTime);
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, ListenFirstEnterScene);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _hasNotice = false;
    }

    void CheckOfflineTimeNotice()
    {
        int hour = OfflineNoticeHour;
        // Fires when remaining offline time is at or below the threshold; a threshold of 2 allows
        // up to 7200 seconds. _hasNotice is set before the daily check, so even a skipped day
        // blocks further checks until the role changes.
        if (!_hasNotice && _offlineModel.OfflineRestTime <= hour * 3600)
        {
            _shouldShow = false;
            _hasNotice = true;

            string key = RoleControl.SelfPlayerID + "_useOfflineCard";
            int lastDay = PlayerPrefs.GetInt(key, 0);
            // Day stamp is Year*1000+DayOfYear; DayOfYear never exceeds 366, so stamps keep rising
            // across years.
            int nowDay = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
            if (lastDay >= nowDay)
                return;
            var cs = ConfigManager.GetConfigs<ConfigItemconsume>().Cast<ConfigItemconsume>().Where(v => v.Type == 20).ToList();
            // If the player owns a consumable of type 20, the quick-use window opens instead, and
            // the method returns before the day stamp is written.
            var cf = cs.FirstOrDefault(v => BagModel.NumOwn(v.ID) > 0);
            if (cf != null)
            {
                var itemData = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag).GetItemByItemID((uint)cf.ID);
                ViewManager.Get<WndQuickUseItem>().Show(itemData);
                return;
            }
            else
                ViewManager.Get<WndNoticeBuyItem>().Show(710001,string.Format(LanguageManager.GetWord(1001649), hour), (i)=> {
                    //jump to store
                    var storeCallback = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(250005).ConstList, ',');
                    UIManager.Instance.GetWndIntance<WndStore>().Show(storeCallback[0], storeCallback[1], storeCallback[2], storeCallback[3]);
                } ,LanguageManager.GetWord(1001650),"购买");

            lastDay = PlayerPrefs.GetInt(key, 0);
            nowDay = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
            if (lastDay < nowDay)
                PlayerPrefs.SetInt(key, nowDay);
        }
    }

    void ListenFirstEnterScene(object obj)
    {
        ReqOfflineData();
        if (!_shouldShow)
            return;
        if (_offlineModel.Exp > 0)//?>0有增加的离线收益时,需要显示离线收益状态
        {
            _shouldShow = false;
            UIManager.Instance.ShowWnd<WndOfflineResult>();
        }
        CheckOfflineTimeNotice();
    }

    public void ReqChangeAutoEatState()
    {
        NetManager.SendMsg(new MsgChangeAutoEatState());
    }

    public void ReqOfflineData()
    {
        ReqOfflineTime();
    }

    void ListenOfflineResult(Msg msg, BaseConnector connector)
    {
        _offlineModel.UpdateOffline(msg as MsgResponseOfflineData);
        EventManager.Send(EventEnum.OnOfflineInfoUpdate);
        _shouldShow = true;
    }

    public void ReqOfflineTime()
    {
        NetManager.SendMsg(new MsgRequesteOfflineTime());
    }

    void ListenOfflineTime(Msg msg, BaseConnector connector)
    {
        MsgResponseOfflineTime m = msg as MsgResponseOfflineTime;
        _offlineModel.UpdateOffline(m);
        CheckOfflineTimeNotice();
        EventManager.Send(EventEnum.OnOfflineInfoUpdate);
    }
}
