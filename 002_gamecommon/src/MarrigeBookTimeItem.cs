/*
 * Draws one wedding time slot row and decides whether it can be booked. SetData stores the slot
 * config and its ID, then works out a BookState. A slot booked in MarryModel is My when either
 * partner is the local player, and Other when it is not. An unbooked slot is Can if its start lies
 * later today, and Gone if it does not. Each state sets its own label, text colours and the bgHui
 * overlay. Clicks only go through to the base view in the Can state.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using BRIBETEC.Base.Utils;

/// <summary>
/// None exists only until the first SetData call, and the click handler treats it like any state
/// that is not Can.
/// </summary>
public enum BookState
{
    None,
    Can,
    Gone,
    My,
    Other,
}

public class MarrigeBookTimeItem : BaseItemView
{
    /// <summary>
    /// Holds the ConfigWeddingdate ID, which the booking window reads back as its selected key.
    /// </summary>
    private int _curKey;
    public int curKey { get { return _curKey; } }

    private ConfigWeddingdate curData;
    public BookState curState = BookState.None;
    private Text _textTime;
    private Text _textState;
    private GameObject _goBgHui;

    public MarrigeBookTimeItem(GameObject go)
        : base(go)
    {
        InitView();
        _textTime = this.GetComponent<Text>("textTime");
        _textState = this.GetComponent<Text>("textState");
        _goBgHui = GetGameObject("bgHui");
    }

    protected override void ItemViewClickHandler(GameObject go)
    {
        // Only open, unbooked future slots pass the click on, so the list can only be selected on
        // those rows.
        if (curState == BookState.Can)
        {
            base.ItemViewClickHandler(go);
        }
    }

    public void SetData(ConfigWeddingdate data)
    {
        curData = data;
        _curKey = data.ID;
        // UpdateState reads curData, so it must run after the assignment above.
        UpdateState();
        _textTime.text = string.Format("{0}-{1}",
            Util.FormatTime(curData.starttime, TimeFormatType.Hour_Min_EX),
            Util.FormatTime(curData.endtime, TimeFormatType.Hour_Min_EX));
    }

    private void UpdateState()
    {
        // starttime is compared against the seconds elapsed since the server's midnight, so it is
        // a time of day in seconds. For example, starttime 36000 is 10:00. At 09:30, 34200 seconds
        // have passed, so the slot is still Can.
        var serverTimeInt = curData.starttime;
        var nowDateTime = Util.GetServerDataTime();
        var todayZeroDateTime = Util.CovertDateTimeInt(new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day));
        var nowSecond = Util.GetServerTime();

        var bookData = ModelManager.Get<MarryModel>().GetMarrigeBookData(_curKey);
        // A booking takes priority over time: a booked slot shows My or Other even after its start
        // has passed.
        if (bookData != null)//已预约
        {
            if (bookData.player_a == RoleModel.PlayerId || bookData.player_b == RoleModel.PlayerId)//我的预约
            {
                _textState.text = LanguageManager.GetWord(1001360);
                _goBgHui.SetActive(false);
                curState = BookState.My;

                _textTime.color = ColorUtil.HtmlColorToUnityColor("#853d06");
                _textState.color = ColorUtil.HtmlColorToUnityColor("#47a61d");
            }
            else //已被预约
            {
                _textState.text = LanguageManager.GetWord(1001361);
                _goBgHui.SetActive(true);
                curState = BookState.Other;

                _textTime.color = ColorUtil.HtmlColorToUnityColor("#8a8a8a");
                _textState.color = ColorUtil.HtmlColorToUnityColor("#ef2828");
            }
        }
        else  //未预约
        {
            // The comparison is strict, so a slot whose start equals the current second already
            // counts as Gone.
            if (serverTimeInt > (nowSecond - todayZeroDateTime))
            {
                _textState.text = LanguageManager.GetWord(1001362);
                _goBgHui.SetActive(false);
                curState = BookState.Can;

                _textTime.color = ColorUtil.HtmlColorToUnityColor("#853d06");
                _textState.color = ColorUtil.HtmlColorToUnityColor("#853d06");
            }
            else //已过期
            {
                _textState.text = LanguageManager.GetWord(1001363);
                _goBgHui.SetActive(true);
                curState = BookState.Gone;

                _textTime.color = ColorUtil.HtmlColorToUnityColor("#8a8a8a");
                _textState.color = ColorUtil.HtmlColorToUnityColor("#8a8a8a");
            }
        }
    }
}
