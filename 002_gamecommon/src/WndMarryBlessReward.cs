/*
 * Reveals a list of fruit rewards one at a time. Show stores the list and turns visibility off and
 * on, so the window goes through OnShow with the new list. ShowGambleResult grows a pool of icon
 * cells by cloning a template, fills and hides them, then starts a repeating 0.2-second timer.
 * Each tick reveals the next cell with an effect. Once all cells are shown, the timer stops and
 * the effects are removed. Hiding stops the timer, removes effects and the model display, and
 * clears MarryMainModel.listFruitRewards.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.UI;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRIBETEC.Base.Utils;

public class WndMarryBlessReward : WndBase
{
    List<PanelBase> _panelList;
    ButtonHelper _btnConfirm;
    GridLayoutGroup _rewardLayout;
    GameObject _rewardTemplate;
  
    UIEffectHelper _uiEffectHelper;

    UIComModel _uiModel;
    GameObject _displayPanel;

    Timer _showTimer;

    int _showingIndex;

    List<FruitItem> _rewardVoList;//当前展示的道具列表

    List<IconHelper> _rewardList;//道具格子

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("bg2/mask");

        _uiEffectHelper = new UIEffectHelper();
        _displayPanel = _go.Search("modelDisplay");

        GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (GameObject go) =>
        {
            IsVisible = false;
        });

        _btnConfirm = new ButtonHelper(_go.Search("btnOk"));
        _btnConfirm.SetClickEvent(new UnityAction(() =>
        {
            IsVisible = false;
        }));

        _rewardLayout = _go.Search<GridLayoutGroup>("rewardLayout");
        _rewardTemplate = _go.Search("rewardLayout/item");

        // A capacity of 10 is only an initial size; ShowGambleResult adds cells whenever a list is
        // longer.
        _rewardList = new List<IconHelper>(10);

        _showingIndex = 0;
        _showTimer = new Timer();
        // With 3 rewards, ticks one to three reveal item0, item1 and item2. The fourth tick finds
        // _showingIndex equal to the count, stops the timer and removes the three effects.
        _showTimer.Set(0.2f, (i) =>
        {
            int rewardCount = _rewardVoList.Count;
            if (_showingIndex >= rewardCount)
            {
                _showTimer.Stop();
                for (int j = 0; j < rewardCount; j++)
                {
                    _uiEffectHelper.RemoveEffect("rewardLayout/item" + j);
                }
                return;
            }

            _rewardList[_showingIndex++].SetVisible(true);
            // The effect path uses the same "item" plus index name given to each clone, which is
            // how RemoveEffect finds it later.
            _uiEffectHelper.AddEffect<WndGambleReward>("ui_gongxihuode_jiangli01", "rewardLayout/item" + (_showingIndex - 1), Vector2.zero);
        },true);
    }

    private void ShowGambleResult()
    {
        _showingIndex = 0;

        int rewardCount = _rewardList.Count;
        int newRewardCount = _rewardVoList.Count;

        // Cells are only ever added, so a pool grown for a longer earlier list keeps its extra
        // cells.
        if (rewardCount < newRewardCount)
        {
            int addCount = newRewardCount - rewardCount;
            for (int i = 0; i < addCount; i++)
            {
                GameObject rewardItemGo = UnityEngine.Object.Instantiate(_rewardTemplate);
                // Clones are numbered after the existing cells; the template itself, named "item",
                // is never part of _rewardList.
                rewardItemGo.name = "item" + (i + rewardCount);
                _rewardLayout.AddChild(rewardItemGo, true);

                _rewardList.Add(new IconHelper(rewardItemGo, false));
            }
        }

        for (int i = 0; i < newRewardCount; i++)
        {
            // Every item_id is expected to have a ConfigItemBase entry; a missing one makes the
            // next lines throw.
            ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>((int)_rewardVoList[i].item_id);

            IconHelper rewardItemIconHelper = _rewardList[i];
            rewardItemIconHelper.SetIcon(cfg.Icon);
            rewardItemIconHelper.SetQuality(cfg.Quality);
            rewardItemIconHelper.SetNum(_rewardVoList[i].num.ToString());
            // The number badge is shown only for stacks larger than one.
            rewardItemIconHelper.SetNumVisible(_rewardVoList[i].num > 1);
            rewardItemIconHelper.SetVisible(false);
        }

        // Every pooled cell is hidden, including any beyond the current list, so leftover cells
        // from a longer list stay hidden.
        _rewardList.Foreach(v => { v.SetVisible(false); });

        _showTimer.Start();
    }

    private void UpdateEffect()
    {
        _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(820, 170, new Vector3(0, 0, 0));
        _uiModel.CreateModel(string.Format("{0}{1}", "sfx/prefabs/", "ui_gongxihuode_flash01"), 15, true, 0.025f, false, () =>
        {

        }, 0f, 0f, UIComModel.AnimationType.OnlyShow, true);
    }

    private void EffectDispose()
    {
        if (_uiModel != null)
            _uiModel.Dispose();
        _uiModel = null;

        for (int i = 0; i < _rewardList.Count; i++)
        {
            _uiEffectHelper.RemoveEffect("rewardLayout/item" + i);
        }
    }

    protected override void RegistEvents()
    {
       
    }

    public void Show(List<FruitItem> items)
    {
        // Turning visibility off first means a window that is already open hides and shows again
        // with the new list.
        IsVisible = false;
        _rewardVoList = items;
        IsVisible = true;
    }

    void Clear()
    {
        ModelManager.Get<MarryMainModel>().listFruitRewards.Clear();
    }

    protected override void OnShow()
    {
        base.OnShow();

        ShowGambleResult();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _showTimer.Stop();
        EffectDispose();
        // Clearing the model's list runs after the timer has stopped and the effects have been
        // removed.
        Clear();
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _showTimer.Dispose();
        _btnConfirm.Dispose();

        _rewardList.ForeachDispose();
        _rewardList.Clear();

        // Dispose also removes the effects and the model display, covering a window disposed
        // without being hidden first.
        EffectDispose();
    }
}
