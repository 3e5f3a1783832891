/*
 * Sends the wing-related requests to the server: buying runes, strengthening the wing or an
 * attribute with items, unlocking, equipping and toggling the wing display. It also handles the
 * rune purchase reply. Init must run before any reply can be handled, because it registers the
 * reply listener with MsgRouter. Each reply shows the received rune ids in the stone purchase
 * window and bumps a per-player, per-UTC-day purchase count kept in PlayerPrefs. It then
 * broadcasts WingStoneBuyNumUpdate so listeners can read that count again.
 */
using System;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;
using BRIBETEC.UI;

public class WingControl : ControlBase
{
    private WingModel m_wingModel = ModelManager.Get<WingModel>();

    public override void Init()
    {
        base.Init();

        // Without this call, MsgResponseBuyRune replies never reach AddListenerBuyRun.
        RegistListener();
    }

    public override void Update()
    {

    }

    public override void ClearOnChangeRole()
    {

    }

    /// <summary>
    /// 注册监听
    /// </summary>
    public void RegistListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseBuyRune>(AddListenerBuyRun);
    }
    /// <summary>
    /// 请求购买符文
    /// </summary>
    /// <param name="buyRuneId"></param>
    public void RequestBuyRune(int buyRuneId)
    {

        NetManager.SendMsg(new MsgRequestBuyRune
        {
            rune_buy_id = buyRuneId
        });

    }


    /// <summary>
    /// 返回购买符文结果
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    private void AddListenerBuyRun(Msg msg, BaseConnector connector)
    {
        var msgRuneList = msg as MsgResponseBuyRune;
        // A reply that is not a MsgResponseBuyRune skips the window update but still counts as a
        // purchase below.
        if (msgRuneList != null)
        {
            ViewManager.Get<WndWingStoneBuy>().ShowGetPanel(msgRuneList.rune_id_list);
        }

        // The day key is the UTC year times 1000 plus the day of year (1–366), so it changes once
        // per UTC day and never repeats across years; for example, day 45 of year Y gives
        // Y*1000+45.
        var year = DateTime.UtcNow.Year*1000 + DateTime.UtcNow.DayOfYear;
        var prefsName = string.Format("{0}_{1}_todayBuyWingStoneNum", RoleControl.SelfPlayerID, year);

        // A missing key for today reads as 0, so the first reply of the day stores 1 under the key
        // for the current player and day.
        var todayBuyNum = PlayerPrefs.GetInt(prefsName, 0);
        PlayerPrefs.SetInt(prefsName, todayBuyNum + 1);

        EventManager.Send(EventEnum.WingStoneBuyNumUpdate, null);
    }

    /// <summary>
    /// 请求使用翅膀粉尘
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="cnt"></param>
    public void RequestStrengWing(int itemId,int cnt =1)
    {

        // cnt defaults to 1 and is sent as use_times.
        NetManager.SendMsg(new MsgRequestStrengthWing
        {
            item_id = itemId,
            use_times = cnt
        });

    }

    /// <summary>
    /// 请求解锁
    /// </summary>
    public void RequestWingUnlock(int id)
    {
        NetManager.SendMsg(new MsgRequestWingUnlock()
        {
            id = id,
        });
    }

    /// <summary>
    /// 请求强化属性
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="cnt"></param>
    public void RequestStrengAttr(int itemId, int cnt = 1)
    {
        NetManager.SendMsg(new MsgRequestStrengthAttr
        {
            item_id = itemId,
            use_times = cnt
        });
    }

    /// <summary>
    /// 请求使用翅膀
    /// </summary>
    /// <param name="wingId"></param>
    public void RequestUsingWing(int wingId)
    {
        NetManager.SendMsg(new MsgRequestUsingWing
        {
            wing_id = wingId
        });
    }


    /// <summary>
    /// 请求改变翅膀显示状态
    /// </summary>
    public void RequestChangeWingShowState()
    {
        var msg = new MsgRequestChangeWingShowState();
        NetManager.SendMsg(msg);
    }

}
