/*
 * Holds the player's Christmas tree state from the server: whether the activity is open, the
 * growth value, waterings left, the last watering time and which reward tiers are claimed.
 * Requests go out through NetManager. Each response updates the fields and then raises
 * ChristmasUpdate with INIT, WATER, AWARD or UPDATE, which ChristmasControl handles. The state is
 * requested when the local player is created and cleared on role change.
 */
using System;
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using ProtoBuf.Net;

public class ChristmasModel : ModelBase
{
    /// <summary>
    /// Upper bound used by NumWatered.
    /// </summary>
    public const int NUM_WATER_MAX = 3;
    public const int CHRISTMAS_NPC = 1601;
    public const int INIT = 1;
    public const int WATER = 2;
    public const int UPDATE = 3;
    public const int AWARD = 4;

    private List<int> _awardsGot = new List<int>();

    private bool _isOpen;
    private int _growthValue;
    private int _numRemainWater;
    private ulong _lastWaterTime;

    public override void Init()
    {
        MsgRouter.instance.AddMsgListener<MsgCheckChristmasActivityResponse>(OnMsgCheckChristmasActivityResponse);
        MsgRouter.instance.AddMsgListener<MsgWaterTreeResponse>(OnMsgWaterTreeResponse);
        MsgRouter.instance.AddMsgListener<MsgChristmasAwardResponse>(OnMsgChristmasAwardResponse);
        MsgRouter.instance.AddMsgListener<MsgChristmasGrowthResponse>(OnMsgChristmasGrowthResponse);

        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfCreated);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        _isOpen = false;
        _growthValue = 0;
        _numRemainWater = 0;
        _lastWaterTime = 0;

        _awardsGot.Clear();
    }

    public bool IsOpen
    {
        get
        {
            return _isOpen;
        }
    }

    public int GrowthValue
    {
        get
        {
            return _growthValue;
        }
    }

    public int NumRemainWater
    {
        get
        {
            return _numRemainWater;
        }
    }

    public int NumWatered
    {
        get
        {
            // A remaining count above the maximum reports 0 watered rather than a negative number.
            // Example: 1 remaining gives 2 watered.
            if (_numRemainWater > NUM_WATER_MAX)
            {
                return 0;
            }
            return NUM_WATER_MAX - _numRemainWater;
        }
    }

    /// <summary>
    /// Remaining cooldown out of 300. The elapsed value is the difference from _lastWaterTime
    /// divided by 1000. Example: a difference of 120000 gives 120 passed and 180 left. A stored
    /// time of 0, or more than 300 passed, gives 0.
    /// </summary>
    public float LeftWaterCD
    {
        get
        {
            if (_lastWaterTime > 0)
            {
                float passedServerTime = (ServerTime.seconds - _lastWaterTime) / 1000;
                if (passedServerTime <= 300f)
                {
                    return 300f - passedServerTime;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Checks run in order: open, waterings left, then cooldown. The first failure returns false
    /// and, with showTip, shows only its own message.
    /// </summary>
    public bool CheckCanWater(bool showTip)
    {
        if (!_isOpen)
        {
            if (showTip)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000486));
            }
            return false;
        }
        if (_numRemainWater <= 0)
        {
            if (showTip)
            {
                QuickTips.ShowMsg(50007);
            }
            return false;
        }
        float leftCD = LeftWaterCD;
        if (leftCD > 0)
        {
            if (showTip)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(50008, Util.FormatTime(leftCD, TimeFormatType.Min_Sec)));
            }
            return false;
        }
        return true;
    }

    public bool CheckCanGetAward(int index)
    {
        // index must be valid for GrowthValues. A tier is claimable when it is not yet claimed and
        // growth has reached its threshold.
        return !_awardsGot.Contains(index) && !(GrowthValue < ChristmasControl.GrowthValues[index]);
    }

    public bool HasGot(int index)
    {
        return _awardsGot.Contains(index);
    }

    private void OnSelfCreated(object obj)
    {
        ReqCheckActivity();
    }

    public void ReqCheckActivity()
    {
        MsgCheckChristmasActivityRequest msg = new MsgCheckChristmasActivityRequest();
        NetManager.SendMsg(msg);
    }

    public void OnMsgCheckChristmasActivityResponse(Msg m, BaseConnector connector)
    {
        MsgCheckChristmasActivityResponse msg = m as MsgCheckChristmasActivityResponse;
        _awardsGot.Clear();
        // The activity counts as open when isopen is 0.
        _isOpen = 0 == msg.isopen;
        if (msg.info != null)
        {
            ChristmasInfo info = msg.info;
            _growthValue = info.growth;
            _numRemainWater = info.remain_times;
            // The server time is multiplied by 1000 before storing, which matches the division in
            // LeftWaterCD.
            _lastWaterTime = (ulong)info.time * 1000;

            if (info.awards != null)
            {
                // Positions with a positive entry are recorded as claimed indexes. The list is
                // rebuilt from scratch on each response.
                for (int i = 0; i < info.awards.Count; i++)
                {
                    if (info.awards[i] > 0)
                    {
                        _awardsGot.Add(i);
                    }
                }
            }
        }
        EventManager.Send(EventEnum.ChristmasUpdate, INIT);
    }

    public void ReqWaterTree()
    {
        // The watering time is recorded as the request goes out, so the cooldown starts before the
        // server answers.
        _lastWaterTime = ServerTime.seconds;
        MsgWaterTreeRequest msg = new MsgWaterTreeRequest();
        NetManager.SendMsg(msg);
    }

    public void OnMsgWaterTreeResponse(Msg m, BaseConnector connector)
    {
        MsgWaterTreeResponse msg = m as MsgWaterTreeResponse;
        if (msg.result != 0)       // 0 成功
        {
            return;
        }
        // Clamped at 0 so repeated successes never drive the count negative.
        _numRemainWater--;
        if (_numRemainWater < 0)
        {
            _numRemainWater = 0;
        }
        _growthValue = msg.growth;
        EventManager.Send(EventEnum.ChristmasUpdate, WATER);
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <param name="index">领取的奖励下标</param>
    public void ReqGetAward(int index)
    {
        MsgChristmasAwardRequest msg = new MsgChristmasAwardRequest();
        msg.index = index;
        NetManager.SendMsg(msg);
    }

    public void OnMsgChristmasAwardResponse(Msg m, BaseConnector connector)
    {
        MsgChristmasAwardResponse msg = m as MsgChristmasAwardResponse;
        // A repeated success for an index already claimed is ignored and raises no event.
        if (msg.result == 0 && !_awardsGot.Contains(msg.index))
        {
            _awardsGot.Add(msg.index);
            EventManager.Send(EventEnum.ChristmasUpdate, AWARD);
        }
    }

    private void OnMsgChristmasGrowthResponse(Msg m, BaseConnector connector)
    {
        MsgChristmasGrowthResponse msg = m as MsgChristmasGrowthResponse;
        // Growth pushed from the server replaces the local value.
        _growthValue = msg.growth;
        EventManager.Send(EventEnum.ChristmasUpdate, UPDATE);
    }
}
