/*
 * Shows the rewards of an opened seal box. Show stores the item list and experience, then sets
 * IsVisible to false and back to true; OnShow writes the experience text and rebuilds the icons.
 * Icons are cloned from a template as needed, kept for reuse and all start hidden. A repeating
 * 0.2-second timer then reveals one icon per tick with a UI effect, and stops and removes the
 * effects once every icon is shown.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndGodSealBoxReward : WndBase
{
    private Text _txtExp;
    private ButtonHelper _btnConfirm;
    private GridLayoutGroup _rewardLayout;
    private GameObject _rewardTemplate;
    private UIEffectHelper _uiEffectHelper;
    private UIComModel _uiModel;
    private GameObject _displayPanel;
    private Timer _showTimer;
    private int _showingIndex;

    private List<DungeonItemInfo> _rewardVoList;
    private List<IconHelper> _rewardList;
    private int _exp;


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
        var commonCloseBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        commonCloseBtn.RaycastEnabled();
        commonCloseBtn.SetClickFunc(go =>
        {
            IsVisible = false;
        });
        _txtExp = _go.Search<Text>("exp");
        _btnConfirm = new ButtonHelper(_go.Search("btnOk"));
            _btnConfirm.SetClickEvent(() => { IsVisible = false; });

        _rewardLayout = _go.Search<GridLayoutGroup>("rewardLayout");
        _rewardTemplate = _go.Search("rewardLayout/item");

        // 50 only presizes the list; ShowGambleResult clones more icons on demand.
        _rewardList = new List<IconHelper>(50);

        _showingIndex = 0;
        _showTimer = new Timer();
        // Example with 3 rewards: ticks one to three reveal items 0 to 2, and tick four finds
        // index 3 >= 3, stops the timer and removes the effects.
        _showTimer.Set(0.2F, i =>
        {
            int allCounts = _rewardVoList.Count;
            if (_showingIndex >= allCounts)
            {
                _showTimer.Stop();
                for (int iEffectIndex = 0; iEffectIndex < allCounts; iEffectIndex++)
                    _uiEffectHelper.RemoveEffect("rewardLayout/item" + iEffectIndex);
                return;
            }

            _rewardList[_showingIndex++].SetVisible(true);

        // The index was post-incremented above, so _showingIndex - 1 is the icon just revealed,
        // matching the keys used for removal.
        _uiEffectHelper.AddEffect<WndGodSealBoxReward>(
           "ui_gongxihuode_jiangli01",
           "rewardLayout/item" + (_showingIndex - 1),
           Vector2.zero);
        });
    }

    void UpdateGambleInfo()
    {
        _txtExp.text = _exp.ToString();
    }

    void ShowGambleResult()
    {
        if (_rewardVoList == null)
            return;

        _showingIndex = 0;

        // init reward list
        var count = _rewardList.Count;
        var newcount = _rewardVoList.Count;
        if (count < newcount)
        {
            // Only the shortfall is cloned, named by list position so the names line up with the
            // effect keys. With 2 existing icons and 5 rewards, item2, item3 and item4 are
            // created.
            for (int i = 0; i < newcount - count; i++)
            {
                var go = GameObject.Instantiate(_rewardTemplate);
                go.name = "item" + (i + count);
                _rewardLayout.AddChild(go);
                _rewardList.Add(new IconHelper(go));
            }
        }

        for (int i = 0; i < newcount; i++)
        {
            // Each reward item ID needs an item config, because cfg is used directly.
            var cfg = ConfigManager.GetConfig<ConfigItemBase>(_rewardVoList[i].itemid);
            var item = _rewardList[i];
            item.SetIcon(cfg.Icon);
            item.SetNum(
                _rewardVoList[i].num.ToString(),
                22, "ffffff", "000000C4", TextAnchor.MiddleRight);
            // The count label shows only for stacks above 1.
            item.SetNumVisible(_rewardVoList[i].num > 1);
            // Equipment shows stars from ExtendAttrNum plus its rank. Holy equipment and godmark
            // items show StarNum. Any other item shows no stars and no rank.
            if (cfg is ConfigItemequip)
            {
                var itemEquip = cfg as ConfigItemequip;
                item.SetStartNum(itemEquip.ExtendAttrNum);
                item.SetRankVisible(true, itemEquip.Rank);
            }
            else if (cfg is ConfigItemholyequip)
            {
                var itemHoly = cfg as ConfigItemholyequip;
                item.SetStartNum(itemHoly.StarNum);
                item.SetRankVisible(false);
            }
            else if (cfg is ConfigItemgodmark)
            {
                var itemGod = cfg as ConfigItemgodmark;
                item.SetStartNum(itemGod.StarNum);
            }
            else
            {
                item.SetStartNum(0);
                item.SetRankVisible(false);
            }
            item.SetClickEvent(go =>
            {
                var itemInfo = ItemInfo.Get(cfg, 0);
                ViewManager.Get<WndItemTip>().Show(itemInfo);
            });
            item.SetVisible(false);
        }

        // This also hides pooled icons left over from a longer earlier list, so only the timer
        // brings rewards into view.
        _rewardList.Foreach(v => v.SetVisible(false));

        _showTimer.Start();
    }

    void EffectDispose()
    {
        if (_uiModel != null)
            _uiModel.Dispose();

        _uiModel = null;
      
        // Keys are removed for every pooled icon, not just the current rewards.
        for (int i = 0; i < _rewardList.Count; i++)
            _uiEffectHelper.RemoveEffect("rewardLayout/item" + i);

    }

    protected override void RegistEvents()
    {
    }

    public void Show(List<DungeonItemInfo> items, int exp)
    {
        IsVisible = false;

        _rewardVoList = items;
        _exp = exp;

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

        // Stopping the timer first keeps later ticks from revealing icons or adding effects after
        // the cleanup.
        _showTimer.Stop();
        EffectDispose();
    }

    public override void Dispose()
    {
        base.Dispose();

        _showTimer.Dispose();
        _btnConfirm.Dispose();
        _rewardList.ForeachDispose();
        _rewardList.Clear();
        EffectDispose();
    }
}
