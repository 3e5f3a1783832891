/*
 * Shows a reward popup. Show stores the reward list, an optional text, two button labels, their
 * callbacks and hide flags, then cycles visibility so that OnShow applies them. OnShow sets the
 * text and buttons, fills a pool of icon cells cloned from a template, hides them, and starts a
 * 0.2 second timer that reveals one cell per tick with an effect. When every cell is shown, the
 * timer stops and the effects are removed. Hiding the window stops the timer and removes the
 * effects for the whole pool. Either button runs its callback and then hides the window.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndDisplayAward : WndBase
{
    private Text _txtExp;
    private Text _txtBtn1Name;
    private Text _txtBtn2Name;
    private ButtonHelper _btnConfirm;
    private ButtonHelper _btnOther;
    private GridLayoutGroup _rewardLayout;
    private GameObject _rewardTemplate;
    private UIEffectHelper _uiEffectHelper;
    private UIComModel _uiModel;
    private GameObject _displayPanel;
    private GameObject _goBtn1;
    private GameObject _goBtn2;
    private Timer _showTimer;
    private int _showingIndex;

    private List<DungeonItemInfo> _rewardVoList;
    private List<IconHelper> _rewardList;

    private string _exp;
    private Action _btn1Callback;
    private Action _btn2Callback;
    private string _btn1Name;
    private string _btn2Name;
    private bool _hideBtn1;
    private bool _hideBtn2;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg2/mask");
        _uiEffectHelper = new UIEffectHelper();
        _displayPanel = _go.Search("modelDisplay");
        GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        // The close button only hides the window and runs neither button callback.
        UIUtil.SetClickFunc(closeBtn, go => { IsVisible = false; });

        _goBtn1 = GetGameObject("btnGrid/btnOk");
        _goBtn2 = GetGameObject("btnGrid/btnOther");

        _txtExp = _go.Search<Text>("Text");
        _txtBtn1Name = _go.Search<Text>("btnGrid/btnOk/Text");
        _txtBtn2Name = _go.Search<Text>("btnGrid/btnOther/Text");

        _btnConfirm = new ButtonHelper(_go.Search("btnGrid/btnOk"));
        _btnConfirm.SetClickEvent(() =>
        {
            if (_btn1Callback != null)
            {
                _btn1Callback();
            }
            IsVisible = false;
        });

        _btnOther = new ButtonHelper(_go.Search("btnGrid/btnOther"));
        _btnOther.SetClickEvent(() =>
        {
            if (_btn2Callback != null)
            {
                _btn2Callback();
            }
            IsVisible = false;
        });

        _rewardLayout = _go.Search<GridLayoutGroup>("rewardLayout");
        _rewardTemplate = _go.Search("rewardLayout/item");
        _rewardList = new List<IconHelper>(50);

        _showingIndex = 0;
        _showTimer = new Timer();
        // Each tick reveals the cell at _showingIndex and attaches an effect at the path with the
        // same index, which matches the names given to the clones. For example, with 3 rewards,
        // ticks 1 to 3 reveal item0 to item2, and tick 4 stops the timer and removes their
        // effects. An empty list stops on the first tick.
        _showTimer.Set(0.2f, i =>
        {
            int rewardCount = _rewardVoList.Count;
            if (_showingIndex >= rewardCount)
            {
                _showTimer.Stop();
                for (int effIndex = 0; effIndex < rewardCount; ++effIndex)
                {
                    _uiEffectHelper.RemoveEffect("rewardLayout/item" + effIndex);
                }
                return;
            }
            _rewardList[_showingIndex++].SetVisible(true);
            _uiEffectHelper.AddEffect<WndGodSealBoxReward>("ui_gongxihuode_jiangli01", "rewardLayout/item" + (_showingIndex - 1), Vector2.zero);
        }, true);
    }

    private void UpdateGambleInfo()
    {
        // A null or empty text hides the label instead of showing a blank line.
        if (string.IsNullOrEmpty(_exp))
        {
            _txtExp.gameObject.SetActive(false);
        }
        else
        {
            _txtExp.gameObject.SetActive(true);
            _txtExp.text = _exp;
        }

        _txtBtn1Name.text = _btn1Name;
        _txtBtn2Name.text = _btn2Name;

        _goBtn1.SetActive(!_hideBtn1);
        _goBtn2.SetActive(!_hideBtn2);
    }

    private void ShowGambleResult()
    {
        if (_rewardVoList == null)
        {
            return;
        }

        // The reveal is reset so the timer starts again from the first cell.
        _showingIndex = 0;
        int currCount = _rewardList.Count;
        int needCount = _rewardVoList.Count;
        // The pool only grows. With 3 cells and 5 rewards, item3 and item4 are cloned; with 5
        // cells and 2 rewards, nothing is added and the extra cells stay hidden.
        if (currCount < needCount)
        {
            for (int i = 0; i < needCount - currCount; ++i)
            {
                GameObject go = UnityEngine.Object.Instantiate(_rewardTemplate);
                go.name = "item" + (i + currCount);
                _rewardLayout.AddChild(go);
                _rewardList.Add(new IconHelper(go));
            }
        }
        for (int i = 0; i < needCount; i++)
        {
            ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_rewardVoList[i].itemid);

            IconHelper icon = _rewardList[i];
            icon.SetIcon(itemConfig.Icon);
            icon.SetNum(_rewardVoList[i].num.ToString(), 22, "ffffff", "000000C4", TextAnchor.MiddleRight);
            // The number is shown only for counts above 1.
            icon.SetNumVisible(_rewardVoList[i].num > 1);
            icon.SetQuality(itemConfig.Quality);
            // Equipment shows its extra-attribute count as stars, together with its rank. Holy
            // equipment and god marks show their star count, and other items clear the stars and
            // the rank.
            var itemequip = itemConfig as ConfigItemequip;
            if (itemequip != null)
            {
                icon.SetStartNum(itemequip.ExtendAttrNum);
                icon.SetRankVisible(true, itemequip.Rank);
            }
            else if (itemConfig is ConfigItemholyequip)
            {
                var holyequip = itemConfig as ConfigItemholyequip;
                icon.SetStartNum(holyequip.StarNum);
                icon.SetRankVisible(false, 0);
            }
            else if (itemConfig is ConfigItemgodmark)
            {
                var godmark = itemConfig as ConfigItemgodmark;
                icon.SetStartNum(godmark.StarNum);
            }
            else
            {
                icon.SetStartNum(0);
                icon.SetRankVisible(false, 0);
            }
            // itemConfig is declared inside the loop, so each click handler opens the tip for its
            // own item.
            icon.SetClickEvent(go =>
            {
                var item = ItemInfo.Get(itemConfig, 0);
                ViewManager.Get<WndItemTip>().Show(item);
            });
            icon.SetVisible(false);
        }
        // Every pooled cell is hidden, including cells left over from a longer list, so only the
        // timer reveals cells.
        _rewardList.Foreach(v => { v.SetVisible(false); });
        _showTimer.Start(true);
    }

    private void EffectDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
        // Effects are removed for every pooled index, which also covers cells revealed before the
        // window was hidden partway through the reveal.
        for (int i = 0; i < _rewardList.Count; i++)
        {
            _uiEffectHelper.RemoveEffect("rewardLayout/item" + i);
        }
    }

    protected override void RegistEvents()
    {
    }

    public void Show(List<DungeonItemInfo> items, string exp, string btn1Name, string btn2Name, Action btn1Callback = null, Action btn2Callback = null, bool hideBtn1 = false, bool hideBtn2 = false)
    {
        // Hiding first means that a window which is already open is shown again with the new data.
        IsVisible = false;
        _rewardVoList = items;
        _exp = exp;
        _btn1Name = btn1Name;
        _btn2Name = btn2Name;
        _btn1Callback = btn1Callback;
        _btn2Callback = btn2Callback;
        _hideBtn1 = hideBtn1;
        _hideBtn2 = hideBtn2;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateGambleInfo();
        ShowGambleResult();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _showTimer.Stop();
        EffectDispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        // The timer, the button helpers and the pooled cells are owned by this window and are
        // released here, and the pool is emptied before the effects are cleared.
        _showTimer.Dispose();
        _btnConfirm.Dispose();
        _btnOther.Dispose();
        _rewardList.ForeachDispose();
        _rewardList.Clear();
        EffectDispose();
    }
}
