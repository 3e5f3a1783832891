/*
 * Runs the cumulative-recharge tab: a vertical list of pay tasks of type 2, sorted by claim state,
 * and a countdown to the end of the event. `Show` registers for `OnPayEventChange` so that every
 * pay change rebuilds the list. It also starts the countdown or closes `WndMoneyChange` at once,
 * stores today's day stamp per player, fires the pay event and clears the main red point when
 * nothing is claimable. When the countdown reaches zero, the money change window is closed. `Hide`
 * unregisters and stops the timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class TotalRechargePanel
{
    private GameObject _gameObject;
    private bool _isVisible = false;
    private PayModel _payModel;

    private GameObject _totalRechargePanel;
    private GameObject _scrollRoot;
    private GameObject _itemTemplateGo;
    private UIScrollView _scrollView;
    private Text _totalRechargeLefeTimeText;

    // 剩余时间 单位秒
    private int _leftTime = 0;

    /// <summary>
    /// One timer is reused; `BeginTimer` stops it before setting a new callback.
    /// </summary>
    private Timer _timer = new Timer();

    public TotalRechargePanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _payModel = ModelManager.Get<PayModel>();
        InitView();
    }

    private void InitView()
    {
        _scrollRoot = GetGameObject("scrollView");
        _itemTemplateGo = GetGameObject("scrollView/item");
        _scrollView = new UIScrollView(_scrollRoot, _itemTemplateGo, "TotalRechargeItem", 822, 500);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetSpacing(0, 10);

        _totalRechargeLefeTimeText = GetComponent<Text>("leftTime");
        _totalRechargeLefeTimeText.text = string.Empty;
    }

    private void initLeftTime()
    {
        _leftTime = ModelManager.Get<RewardModel>().GetTotalRechargeLeftTime();
        // A remaining time of zero or less closes the money change window straight away instead of
        // counting down.
        if (_leftTime > 0)
        {
            BeginTimer(_leftTime);
        }
        else
        {
            UIManager.Instance.HideWnd<WndMoneyChange>();
        }
    }

    /// <summary>
    /// The unused object parameter lets this method serve as the event handler.
    /// </summary>
    private void UpdateTotalRechargePanel(object obj = null)
    {
        List<ConfigPaytask> datas = ModelManager.Get<PayModel>().GetPayTaskDatasByType(2);
        // Claimable tasks (-1) come first, unfinished ones (0) next and received ones (1) last,
        // with ties broken by ascending ID. For example, ID 5 received, ID 3 claimable, ID 4
        // unfinished and ID 2 unfinished sort as 3, 2, 4, 5.
        datas.Sort((a, b) => {
            int sortValueA = SortValue(a.ID);
            int sortValueB = SortValue(b.ID);
            if (sortValueA == sortValueB)
            {
                return a.ID.CompareTo(b.ID);
            }
            else
            {
                return sortValueA.CompareTo(sortValueB);
            }
        });

        // The scroll view takes an object list, so the configs are cast before they are handed
        // over.
        _scrollView.SetDatas(datas.Cast<object>().ToList<object>(), false, false);
    }

    private int SortValue(int id)
    {
        int sortValue = 0;
        var data = _payModel.GetTotalRechargeDataById(id);
        // A missing record, or one with id 0, counts as not yet reached.
        if (data != null && data.id != 0)
        {
            if (!data.received)
            {
                // 可以领取的
                sortValue = -1;
            }
            else
            {
                // 已经领取的
                sortValue = 1;
            }
        }
        else
        {
            // 未达成
            sortValue = 0;
        }
        return sortValue;
    }

    #region Event

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnPayEventChange, UpdateTotalRechargePanel);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnPayEventChange, UpdateTotalRechargePanel);
    }
    #endregion
    #region Timer

    public void BeginTimer(int leftSecond)
    {
        _leftTime = leftSecond;
        // Shows the starting value at once, before the first tick.
        _totalRechargeLefeTimeText.text = Util.FormatTime(_leftTime, TimeFormatType.Day_Hour_Min_Sec
             , LanguageManager.GetWord(1000490));

        _timer.Stop();
        // The callback is set with interval 1, and each call subtracts one second. Starting from
        // 3, the label reads 3, 2, 1, 0; at 0 the timer stops and the window closes.
        _timer.Set(1, (i) => {
            _leftTime -= 1;
            _totalRechargeLefeTimeText.text = Util.FormatTime(_leftTime, TimeFormatType.Day_Hour_Min_Sec
                 , LanguageManager.GetWord(1000490));
            if (_leftTime <= 0)
            {
                EndTimer();
                UIManager.Instance.HideWnd<WndMoneyChange>();
            }
        }, true);
        _timer.Start();
    }

    public void EndTimer()
    {
        _timer.Stop();
        // Resets the count but leaves the last label text in place.
        _leftTime = 0;
    }
    #endregion
    public void Show()
    {
        AddEvent();
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        _isVisible = true;
        UpdateTotalRechargePanel();
        initLeftTime();
        // The key is scoped to the current player ID, so each character keeps its own stamp.
        string TotalRechargePanelKey = string.Format("{0}_TotalRecharge", RoleControl.SelfPlayerID);
        int itemDay = PlayerPrefs.GetInt(TotalRechargePanelKey, 0);
        // Encodes the UTC date as year times 1000 plus day of year; day 45 of year Y gives
        // Y*1000+45. Day of year never reaches 1000, so the values order correctly across years.
        int now = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear; ;
        // Writes only when the stored stamp is older, which records that the tab was opened today.
        if (itemDay < now)
        {
            PlayerPrefs.SetInt(TotalRechargePanelKey, now);
        }
        // Since `AddEvent` ran first, this also rebuilds this panel's list, along with any other
        // listeners.
        EventManager.Send(EventEnum.OnPayEventChange);
        bool hasRedPoint = ModelManager.Get<RewardModel>().IsCanGetTotalRechargeReward();
        if (!hasRedPoint)
        {
            // The main UI red point for `WndMoneyChange` is removed only when no reward can be
            // collected.
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndMoneyChange");
        }
    }

    public void Hide()
    {
        RemoveEvent();
        EndTimer();
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        _isVisible = false;
    }
    /// <summary>
    /// Unregisters the pay event handler.
    /// </summary>
    public void Dispose()
    {
        RemoveEvent();
    }

    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
