/*
 * Hosts a rune-stone purchase window with two sub-panels, a buy panel and a results panel, and
 * keeps exactly one of them active, each with its own background. Opening the window resets it to
 * the buy panel; ShowGetPanel switches to the results with the drawn ids, and ShowBuyPanel
 * switches back. Event handlers are registered in OnShow and removed in OnHide, so the money, item
 * counts and daily draw counter refresh only while the window is open. The close button and the
 * results panel's confirm button both return from the results to the buy panel, and the close
 * button on the buy panel leaves for another window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WndWingStoneBuy : WndBase
{
    private Button _closeBtn;
    private WingStoneBuyPanel _buyPanel;
    private WingStoneGetPanel _getPanel;
    private GameObject _buyBg;
    private GameObject _getBg;
    private Text _ownMoneyText0;
    private Image _ownMoneyIcon0;
    private Text _ownMoneyText;
    private Image _ownMoneyIcon;
    private Button _addMoneyBtn;
    private Text _ownMoneyText2;
    private Image _ownMoneyIcon2;
    private Button _addMoneyBtn2;
    private GameObject _moneyPanel;
    public Button _sureBtnInGetPanel;
    private Text _countText;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _closeBtn = Search<Button>(_go, "closeBtn");
        // Behaviour depends on which panel is active: on the buy panel it hides this window and
        // opens WndShanHaiZhi, and on the results panel it steps back to the buy panel.
        _closeBtn.onClick.AddListener(delegate ()
        {
            if (_buyPanel.isActive)
            {
                IsVisible = false;
                UIManager.Instance.ShowWnd<WndShanHaiZhi>();
            }
            else if (_getPanel.isActive)
            {
                _buyPanel.isActive = true;
                Util.SetActiveExt(_buyBg, true);
                _getPanel.isActive = false;
                Util.SetActiveExt(_getBg, false);
            }
        });

        GameObject content = Search(_go, "content");
        _buyPanel = new WingStoneBuyPanel(content);

        _buyBg = UGUITools.Find(_go, "CommonWnd/fullBg");

        GameObject getPanel = Search(_go, "getPanel");
        _getPanel = new WingStoneGetPanel(getPanel);
        _getBg = UGUITools.Find(_go, "CommonWnd/Bg");

        _moneyPanel = Search(_go, "moneyPanel");

        // Both panels and backgrounds start inactive; OnShow picks the buy panel once the window
        // is shown.
        _buyPanel.isActive = false;
        _getPanel.isActive = false;
        Util.SetActiveExt(_buyBg, false);
        Util.SetActiveExt(_getBg, false);

        _ownMoneyText0 = UGUITools.GetComponent<Text>(_moneyPanel, "ownPanel0/ownNum");
        _ownMoneyIcon0 = UGUITools.GetComponent<Image>(_moneyPanel, "ownPanel0/ownIcon");
        UGUITools.SetImageSprite(_ownMoneyIcon0, "ui/itemicon_qingyuquan");

        _ownMoneyText = UGUITools.GetComponent<Text>(_moneyPanel, "ownPanel/ownNum");
        _ownMoneyIcon = UGUITools.GetComponent<Image>(_moneyPanel, "ownPanel/ownIcon");
        UGUITools.SetImageSprite(_ownMoneyIcon, "ui/itemicon_ziyuquan");

        _addMoneyBtn = UGUITools.GetComponent<Button>(_moneyPanel, "ownPanel/addBtn");
        _addMoneyBtn.onClick.AddListener(delegate ()
        {
            ViewManager.Get<WndQuickMoneyExchange>().Show(19, new List<int> { 1 });
        });

        _ownMoneyText2 = UGUITools.GetComponent<Text>(_moneyPanel, "ownPanel2/ownNum");
        _ownMoneyIcon2 = UGUITools.GetComponent<Image>(_moneyPanel, "ownPanel2/ownIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon2, 1);
        _addMoneyBtn2 = UGUITools.GetComponent<Button>(_moneyPanel, "ownPanel2/addBtn");
        _addMoneyBtn2.onClick.AddListener(delegate ()
        {
            BuyUtil.GuildToGetCoin(1);
        });

        // Same button the results panel holds as its confirm button; this listener performs the
        // return to the buy panel.
        _sureBtnInGetPanel = UGUITools.GetComponent<Button>(getPanel, "operPanel/Button2");
        _sureBtnInGetPanel.onClick.AddListener(delegate ()
        {
            if (_getPanel.isActive)
            {
                _buyPanel.isActive = true;
                Util.SetActiveExt(_buyBg, true);
                _getPanel.isActive = false;
                Util.SetActiveExt(_getBg, false);
            }
        });
        _countText = UGUITools.GetComponent<Text>(_go, "leftNum");
        _countText.text = string.Empty;
    }

    private void OnBuyDataUpdate(object obj)
    {
        _buyPanel.UpdateDatas();
    }

    private void OnWndOpen(object obj)
    {
        WndBase wnd = (WndBase)obj;
        // While a quick exchange or money window is open over the results, the result items are
        // hidden; OnWndClose shows them again.
        if (wnd is WndQuickMoneyExchange || wnd is WndMoneyChange)
        {
            if(_getPanel.isActive)
                _getPanel.SetItemsVisible(false);
        }
    }

    private void OnWndClose(object obj)
    {
        WndBase wnd = (WndBase)obj;
        if (wnd is WndQuickMoneyExchange || wnd is WndMoneyChange)
        {
            if (_getPanel.isActive)
                _getPanel.SetItemsVisible(true);
        }
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.WingStoneBuyDataUpdate, OnBuyDataUpdate);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoneyNum);
        EventManager.Regist(EventEnum.bagUpdate, UpdateGoodNum);
        // bagUpdate drives two handlers, the owned-item labels and the buy panel's data, since bag
        // changes affect both.
        EventManager.Regist(EventEnum.bagUpdate, OnBuyDataUpdate);
        EventManager.Regist(EventEnum.onWndOpen, OnWndOpen);
        EventManager.Regist(EventEnum.onWndClose, OnWndClose);
        EventManager.Regist(EventEnum.WingStoneBuyNumUpdate, UpdateCountNum);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.WingStoneBuyDataUpdate, OnBuyDataUpdate);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoneyNum);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateGoodNum);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBuyDataUpdate);
        EventManager.UnRegist(EventEnum.onWndOpen, OnWndOpen);
        EventManager.UnRegist(EventEnum.onWndClose, OnWndClose);
        EventManager.UnRegist(EventEnum.WingStoneBuyNumUpdate, UpdateCountNum);
    }

    public void UpdateMoneyNum(object obj)
    {
        _ownMoneyText2.text = ModelManager.Get<BagModel>().OwnMoney(1).ToString();
    }

    public void UpdateGoodNum(object obj)
    {
        int ownNum0 = BagModel.NumOwn(142081);
        _ownMoneyText0.text = ownNum0.ToString();

        int ownNum = BagModel.NumOwn(142082);
        _ownMoneyText.text = ownNum.ToString();
    }

    public void UpdateCountNum(object obj)
    {
        DateTime utcNow = DateTime.UtcNow;
        // Key changes every UTC day: day 45 of year Y gives Y*1000+45. Together with the player
        // id, this makes the counter per player and per day, starting at 0 when no value is
        // stored.
        int timeKey = utcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
        string _saveKeyStr = string.Format("{0}_{1}_todayBuyWingStoneNum", RoleControl.SelfPlayerID, timeKey);
        int todayBuyNum = PlayerPrefs.GetInt(_saveKeyStr, 0);
        // The configured maximum is a double and is truncated to an int for display.
        double countMax = ConfigManager.GetConfig<ConfigConstconfig>(4054).ConstValue;
        _countText.text = string.Format("今日已抽取次数:{0}/{1}", todayBuyNum, (int)countMax);
    }

    /// <summary>
    /// IsVisible is set first and the panel flags after it, so these flags stay the final state
    /// even if showing the window runs OnShow's buy-panel default. The ids are stored before the
    /// results panel is activated.
    /// </summary>
    public void ShowGetPanel(List<int> ids)
    {
        IsVisible = true;
        _buyPanel.isActive = false;
        Util.SetActiveExt(_buyBg, false);
        _getPanel.SetDataList(ids);
        _getPanel.isActive = true;
        Util.SetActiveExt(_getBg, true);
    }

    public void ShowBuyPanel()
    {
        IsVisible = true;
        _buyPanel.isActive = true;
        Util.SetActiveExt(_buyBg, true);
        _getPanel.isActive = false;
        Util.SetActiveExt(_getBg, false);
    }

    protected override void OnShow()
    {
        // Listeners are added before the initial refresh, and the three Update calls fill the
        // labels with current values instead of waiting for the first event.
        AddListener();
        UpdateMoneyNum(null);
        UpdateGoodNum(null);
        UpdateCountNum(null);

        _buyPanel.isActive = true;
        Util.SetActiveExt(_buyBg, true);
        _getPanel.isActive = false;
        Util.SetActiveExt(_getBg, false);
    }

    protected override void OnHide()
    {
        // Listeners are removed first so no event updates the labels of a hidden window.
        RemoveListener();
        base.OnHide();

        _buyPanel.isActive = false;
        _getPanel.isActive = false;
        Util.SetActiveExt(_buyBg, false);
        Util.SetActiveExt(_getBg, false);
    }

    private void Close()
    {
        IsVisible = false;
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
