/*
 * Victory popup for a challenge that lists the reward items. Show stores the reward list and the
 * callback and makes the window visible. OnShow lays out one pooled item cell per reward and
 * registers for scene changes, which hide the window. Tapping the mask leaves the copy through
 * DungeonModel, runs the callback and hides.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class WndChallengeSuccess : WndBase
{
    #region Members

    private Action _callBack;

    /// <summary>
    /// Pool of cells reused across shows. Cells are only ever added, never removed; the ones not
    /// needed are deactivated instead.
    /// </summary>
    private List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();
    private GameObject _awardListGridGo;
    private GameObject _awardCellGameObject;
    private List<SingleChallengeReward> _rewardItemInfoList = new List<SingleChallengeReward>();

    #endregion // Members

    #region Life Cycle

    public override void Init()
    {
        base.Init();
    }

    public void Show(int copyId, List<SingleChallengeReward> rewardItemInfoList, Action callback)
    {
        // The list is assigned before IsVisible is set, so it is ready for UpdateView when OnShow
        // runs.
        this._rewardItemInfoList = rewardItemInfoList;
        this.IsVisible = true;
        this._callBack = callback;
    }
    #endregion // Life Cycle

    #region Event Handler

    protected override void InitUI()
    {
        base.InitUI();

        _awardListGridGo = GetGameObject("dropItemGrid");
        _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");

        UIEventListener.Get(GetGameObject("mask"))._onClick = LeaveBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
        EventManager.Regist(EventEnum.onChangeScene, OnChangeScene);
    }

    private void OnChangeScene(object obj)
    {
        IsVisible = false;
    }


    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.onChangeScene, OnChangeScene);
    }


    #endregion // Event Handler

    #region Private Functions


    private void UpdateView()
    {
        // A null list returns early and leaves the cells from the previous show as they were.
        if (_rewardItemInfoList == null)
        {
            return;
        }
        for (int i = 0; i < _rewardItemInfoList.Count; i++)
        {
            TemplateItemCell item = null;
            // A new cell is cloned from the template under the grid only when the pool holds fewer
            // than i+1 cells; otherwise the existing cell is reactivated. Example: 3 rewards with
            // 5 pooled cells reuse cells 0 to 2, and the next loop hides cells 3 and 4.
            if (_awardCells.Count <= i)
            {
                item = new TemplateItemCell();
                item.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
                _awardCells.Add(item);
            }
            else
            {
                item = _awardCells[i];
                item.go.SetActive(true);
            }
            item.templateId = _rewardItemInfoList[i].item_id;
            item.count = _rewardItemInfoList[i].num;
        }
        for (int i = _rewardItemInfoList.Count; i < _awardCells.Count; i++)
        {
            _awardCells[i].go.SetActive(false);
        }
    }

    private void LeaveBtnClickHandler(GameObject go)
    {
        ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        if (_callBack != null)
        {
            _callBack();
        }
        IsVisible = false;
    }

    #endregion // Private Functions
}
