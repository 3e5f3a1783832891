/*
 * Drives one auction row. UpdateView fills the row from an AuctionItem and its
 * ConfigStallauctionconfig entry, then starts two one-second countdowns: one for the bid cooldown,
 * shown on the bid button text, and one for the auction end, shown on the time label. The timer
 * ids are kept in fields so that a later UpdateView or UnRegistTimer can stop them, and so the
 * shared tick callback can tell which one ran out. Every row subscribes to the bid-success event
 * and ignores items with another key. Bid and buy-out clicks check the player's money locally
 * before sending requests through AuctionModel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 拍卖行列表中的单个拍品
/// </summary>
public class AuctionViewItem
{
    private AuctionModel _model;
    private game_common.net_msg.AuctionItem _info;
    private ConfigStallauctionconfig _stallConfig;
    private TemplateItemCell _cell;
    private Text _itemName;
    private Text _time;
    private Image _curPriceImg;
    private Text _curPrice;
    private Image _maxPriceImg;
    private Text _maxPrice;
    /// <summary>
    /// Id of the auction-end countdown, or -1 when none runs.
    /// </summary>
    private int _timerId;
    /// <summary>
    /// Id of the bid-cooldown countdown, or -1 when none runs.
    /// </summary>
    private int _coolDownId;
    private Text _curBtnText;
    private GameObject _curBtnGo;
    private GameObject _specialImgGo;
    private GameObject _go;

    public GameObject go
    {
        get { return _go; }
    }

    public AuctionViewItem(GameObject go)
    {
        _go = go;
        _model = ModelManager.Get<AuctionModel>();
        InitUI();
    }

    public void OnDispose()
    {
        UIButton.Get(UGUITools.Find(_go, "currentBtn"))._onClick = null;
        UIButton.Get(UGUITools.Find(_go, "maxBtn"))._onClick = null;
        EventManager.UnRegist(EventEnum.OnAuctionItemBidSuccess, OnAuctionItemBidSuccess);
        UnRegistTimer();
    }

    /// <summary>
    /// Stops both countdowns and marks them idle; AuctionView calls this before reusing rows.
    /// </summary>
    public void UnRegistTimer()
    {
        TimerManager.UnRegist(_coolDownId);
        TimerManager.UnRegist(_timerId);
        _coolDownId = -1;
        _timerId = -1;
    }

    public void UpdateView(game_common.net_msg.AuctionItem info)
    {
        _info = info;
        _cell.templateId = info.itemid;
        _cell.count = info.num;
        ConfigStallauctionconfig config = ConfigManager.GetConfig<ConfigStallauctionconfig>(info.itemid);
        _stallConfig = config;
        MoneyUtil.GetMoneyIconSprite(_curPriceImg, config.MoneyType, false);
        MoneyUtil.GetMoneyIconSprite(_maxPriceImg, config.MoneyType, false);
        _itemName.text = config.Name;
        _curPrice.text = info.price.ToString();
        _maxPrice.text = config.MaxPrice.ToString();

        // 出价冷却
        int coolTime = (int)info.cool_time;
        int coolLeft = (int)Util.GetLeftTime(coolTime);
        // While a cooldown remains, the bid button shows a minute:second countdown instead of its
        // label. The old timer is stopped first so a refreshed row never runs two.
        if (coolLeft > 0)
        {
            TimerManager.UnRegist(_coolDownId);
            _coolDownId = CountDownOpenTime(coolTime, _curBtnText, TimeFormatType.Min_Sec, "{0}:{1}");
        }
        else
        {
            TimerManager.UnRegist(_coolDownId);
            _coolDownId = -1;
            _curBtnText.text = LanguageManager.GetWord(1002195);
        }

        // 拍卖剩余时间
        int endTime = info.endtime;
        int endLeft = (int)Util.GetLeftTime(endTime);
        // An auction already past its end hides the row at once.
        if (endLeft > 0)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = CountDownOpenTime(endTime, _time, TimeFormatType.Hour_Min_Sec, "{0}:{1}:{2}");
        }
        else
        {
            _time.text = "0:0:0";
            _go.SetActive(false);
        }

        // 自己是当前出价者时不能再出价
        _curBtnGo.SetActive((int)info.auction_player_id != RoleControl.SelfData.SyncData.playerid);
    }

    private void InitUI()
    {
        _cell = new TemplateItemCell();
        _cell.go = UGUITools.Find(_go, "itemCell");
        _itemName = UGUITools.GetComponent<Text>(_go, "name");
        _time = UGUITools.GetComponent<Text>(_go, "time");
        _curPriceImg = UGUITools.GetComponent<Image>(_go, "current/moneyIcon");
        _curPrice = UGUITools.GetComponent<Text>(_go, "current/price");
        _maxPriceImg = UGUITools.GetComponent<Image>(_go, "max/moneyIcon");
        _maxPrice = UGUITools.GetComponent<Text>(_go, "max/price");
        _curBtnGo = UGUITools.Find(_go, "currentBtn");
        _curBtnText = UGUITools.GetComponent<Text>(_go, "currentBtn/Text");
        _specialImgGo = UGUITools.Find(_go, "itemCell/needed");
        _specialImgGo.SetActive(false);

        UIButton.Get(UGUITools.Find(_go, "currentBtn"))._onClick = CurrentBtnClicked;
        UIButton.Get(UGUITools.Find(_go, "maxBtn"))._onClick = MaxBtnClicked;
        // Each row subscribes here, and OnDispose is where it unsubscribes.
        EventManager.Regist(EventEnum.OnAuctionItemBidSuccess, OnAuctionItemBidSuccess);
    }

    /// <summary>
    /// Reads the remaining seconds once, then counts them down locally on a repeating one-second
    /// timer with an effectively unlimited count. For example, 3 seconds left shows 2 and then 1 on
    /// the first two ticks, and the third tick stops the timer. On expiry the id is matched against
    /// the two fields: the cooldown restores the bid label and the end timer hides the row. Returns
    /// -1 without starting a timer when no time is left.
    /// </summary>
    private int CountDownOpenTime(int timeStamp, Text t, TimeFormatType type, string format)
    {
        int timerId = -1;
        int countDown = (int)Util.GetLeftTime(timeStamp);
        if (countDown > 0)
        {
            timerId = TimerManager.Regist(1f, (int id) =>
            {
                countDown--;
                if (countDown <= 0)
                {
                    TimerManager.UnRegist(id);
                    if (id == _coolDownId)
                    {
                        _curBtnText.text = LanguageManager.GetWord(1002195);
                        _coolDownId = -1;
                        return;
                    }
                    if (id == _timerId)
                    {
                        _go.SetActive(false);
                        _timerId = -1;
                    }
                    return;
                }
                t.text = Util.FormatTime(countDown, type, format);
            }, int.MaxValue);
        }
        return timerId;
    }

    private void CurrentBtnClicked(GameObject go)
    {
        // Bidding is refused while the cooldown runs.
        int coolLeft = (int)Util.GetLeftTime((int)_info.cool_time);
        if (coolLeft > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002196));
            return;
        }

        // A bid needs the current price plus the config step; for example, price 500 and AddPrice
        // 50 require 550 of the config's money type.
        if (MoneyUtil.CheckIsEnough(_stallConfig.MoneyType, _info.price + _stallConfig.AddPrice))
        {
            _model.MsgRequestBidAuctionItem(_info);
        }
        else
        {
            MoneyUtil.ShowNotEnoughTip(_stallConfig.MoneyType);
        }
    }

    private void MaxBtnClicked(GameObject go)
    {
        // Buy-out needs the full MaxPrice up front and a confirmation before the buy request is
        // sent by item key.
        if (!MoneyUtil.CheckIsEnough(_stallConfig.MoneyType, _stallConfig.MaxPrice))
        {
            MoneyUtil.ShowNotEnoughTip(_stallConfig.MoneyType);
            return;
        }

        string title = LanguageManager.GetWord(16053);
        string content = LanguageManager.GetWord(16052, new object[] { _stallConfig.MaxPrice });
        WndCommonConfirm.ShowConfirm(title, content, () =>
        {
            _model.MsgRequestBuyAuctionItem(_info.key);
        }, null, 0, 0, ConfirmTickType.Cancel);
    }

    private void OnAuctionItemBidSuccess(object obj)
    {
        game_common.net_msg.AuctionItem temp = obj as game_common.net_msg.AuctionItem;
        if (temp.key != _info.key)
            return;

        // A bid that reaches MaxPrice ends the auction, so the row is hidden instead of refreshed.
        if (temp.price >= _stallConfig.MaxPrice)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002197));
            _go.SetActive(false);
            return;
        }
        QuickTips.ShowMsg(LanguageManager.GetWord(1002198));
        UpdateView(temp);
    }
}
