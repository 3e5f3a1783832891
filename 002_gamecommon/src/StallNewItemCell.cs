/*
 * Binds one market listing row: item name, total and per-unit price, a suffix for code-marked
 * listings, equipment rank and score, and a countdown to the listing's opening time. UpdateView
 * stores the listing and restarts the countdown. OnHide stops the countdown, and both use the
 * shared _timerId. Clicking the row sends OnStallNewItemCellClicked with the cell itself, and
 * StallNewItemView uses that to track the selection. The inner StallNewTemplateItem handles the
 * icon, border and detail requests.
 */
using game_common.net_msg;
using UnityEngine.UI;
using UnityEngine;
using System;

public class StallNewItemCell
{
    private Text _name;
    private Text _desc;
    private Text _time;
    private Text _section;
    private Text _price;
    private Text _price1;
    private Text _price2;

    /// <summary>
    /// This is the id of the running countdown timer. It is kept so that a rebind or OnHide can
    /// stop it.
    /// </summary>
    private int _timerId;

    private bool _isHaveCode;

    private StallNewTemplateItem _cell;
    private GameObject _neededGo;

    private GameObject _selectGo;
    private GameObject _go;

    public StallItemSyncObj syncStruct { get; private set; }

    /// <summary>
    /// This is a setter only. It toggles the highlight object found under bg/select.
    /// </summary>
    public bool isSelect { set { _selectGo.SetActive(value); } }

    public GameObject go { get { return _go; } }
    public int num
    {
        set { _cell.count = value; }
    }
    public StallNewItemCell(GameObject go)
    {
        _go = go;
        InitUI();
    }

    public void OnDispose()
    {
        _cell.OnDesroy();
    }

    public void OnHide()
    {
        TimerManager.UnRegist(_timerId);
    }

    /// <summary>
    /// syncStruct is stored before the config lookup. If no item config exists for the id, the
    /// method returns with syncStruct updated while the texts, icon and any running countdown stay
    /// as they were.
    /// </summary>
    public void UpdateView(StallItemSyncObj sync)
    {
        syncStruct = sync;
        int templateId = sync.itemid;
        ConfigStallnewconfig stallNewCfg = ConfigManager.GetConfig<ConfigStallnewconfig>(templateId);

        ConfigItemBase itemInfo = ConfigManager.GetConfig<ConfigItemBase>(templateId);
        if (itemInfo == null)
        {
            return;
        }
        _cell.templateId = templateId;
        _cell.syncStruct = sync;
        _cell.count = sync.num;
        _cell.SetBorder(sync.quality);
        _name.text = itemInfo.ItemName;
        _price.text = sync.price.ToString();
        _neededGo.SetActive(sync.is_rate == 1);
        // A non-zero code marks a listing that StallNewItemView buys only after a number is
        // entered on the keyboard.
        _isHaveCode = (sync.code != 0);
        if (_isHaveCode)
        {
            _name.text = itemInfo.ItemName + LanguageManager.GetWord(1002229);
        }
        // When the row has no desc text, the section text and the two price texts under the money
        // icons are left untouched.
        if (_desc != null)
        {
            _desc.text = "";
            _section.text = "";
            ItemEnum itemType = (ItemEnum)itemInfo.Type;
            ConfigItemequip cfg = ConfigManager.GetConfig<ConfigItemequip>(templateId);
            if (itemType == ItemEnum.Equip && cfg != null)
            {
                _section.text = cfg.Rank.ToString();
                _desc.text = string.Format(LanguageManager.GetWord(1002230), cfg.EquipScore);
            }
            // The per-unit price is rounded up. For example, a price of 100 for 3 items gives
            // 33.33, which shows as 34.
            _price1.text = Math.Ceiling(sync.price / (float)sync.num).ToString();
            _price2.text = sync.price.ToString();
        }
        // Each refresh stops the previous timer before registering a new one; the id is kept for
        // OnHide.
        TimerManager.UnRegist(_timerId);
        CountDownOpenTime(sync);
    }
    
    private void InitUI()
    {
        _name = _go.GetComponent<Text>("infoGo/name");
        _desc = _go.GetComponent<Text>("infoGo/desc");
        _time = _go.GetComponent<Text>("infoGo/time");
        _section = _go.GetComponent<Text>("section");
        _price = _go.GetComponent<Text>("infoGo/price");
        _price1 = _go.GetComponent<Text>("moneyIcon/price");
        _price2 = _go.GetComponent<Text>("moneyIcon2/price");
        _cell = new StallNewTemplateItem();
        _cell.go = _go.Find("itemCell");
        _selectGo = _go.Find("bg/select");
        if (_selectGo != null)
        {
            _selectGo.SetActive(false);
        }
        _neededGo = _go.Find("itemCell/needed");
        _neededGo.SetActive(false);
        UIEventListener.Get(_go)._onClick = OnSelfClicked;
    }

    /// <summary>
    /// The countdown is the number of seconds from server time to open_time, and a timer is started
    /// only when that value is positive. Each callback subtracts one. For example, open_time 1000
    /// at server time 940 gives 60, so the text is updated 59 times and the 60th call shows a tip,
    /// stops the timer and hides the row.
    /// </summary>
    private void CountDownOpenTime(StallItemSyncObj sync)
    {
        int openTime = (int)sync.open_time;
        int serverTime = Util.GetServerTime();
        int countDown = openTime - serverTime;
        if (countDown > 0)
        {
            // The lambda captures its own countDown, so every registration counts down separately.
            _timerId = TimerManager.Regist(1, (int timerId )=>
            {
                countDown--;
                if (countDown <= 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002231));
                    TimerManager.UnRegist(timerId);
                    _go.SetActive(false);
                    return;
                }
                
                _time.text =  Util.FormatTime(countDown, TimeFormatType.Hour_Min,LanguageManager.GetWord(1002232));
            },int.MaxValue);
        }
    }
    
    private void OnSelfClicked(GameObject go)
    {
        EventManager.Send(EventEnum.OnStallNewItemCellClicked, this);
    }
}
