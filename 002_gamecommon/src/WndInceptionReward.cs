/*
 * Shows the rewards earned for clearing an Inception floor and closes itself after a 10-second
 * countdown. Callers pass the floor and reward list to Show, which makes the window visible.
 * OnShow then builds the reward cells and starts the countdown, which rewrites the button text
 * every second. The button closes the window at once, and OnHide stops the timer.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndInceptionReward : WndBase
{
    GameObject _awardListGridGo;
    GameObject _awardCellGameObject;
    List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();
    Text _txtBtnDes;
    BRIBETEC.Base.Utils.Timer _timer = new BRIBETEC.Base.Utils.Timer();
    int _leftTime = 10;
    int _floor;
    List<DungeonItemInfo> _rewardInfo;
    Text _descText;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _awardListGridGo = GetGameObject("dropItemGrid");
        _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");
        _awardCellGameObject.SetActive(false);
        _txtBtnDes = GetComponent<Text>("getBtn/Text");
        _descText = GetComponent<Text>("titleText");
        UIButton.Get(GetGameObject("getBtn"))._onClick = GetBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Skips drawing when Show has never supplied reward data.
        if (_rewardInfo != null)
            UpdateView();
    }

    void GetBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    public void BeginTimer()
    {
        // Each start resets to 10 seconds, so reopening the window restarts the full countdown.
        _leftTime = 10;
        _txtBtnDes.text = string.Format(LanguageManager.GetWord(1001228), _leftTime);
        _timer.Stop();
        _timer.Set(1f, (i) =>
        {
            _leftTime--;
            _txtBtnDes.text = string.Format(LanguageManager.GetWord(1001228), _leftTime);
            // At zero the timer stops and the window hides itself, which runs OnHide and calls
            // EndTimer a second time.
            if (_leftTime <= 0)
            {
                EndTimer();
                IsVisible = false;
            }
        });
        _timer.Start(false);
    }

    public void EndTimer()
    {
        _timer.Stop();
        _leftTime = 0;
    }

    public void Show(int floor, List<DungeonItemInfo> info)
    {
        _floor = floor;
        _rewardInfo = info;
        IsVisible = true;
    }

    void UpdateView()
    {
        _descText.text = string.Format(LanguageManager.GetWord(1001229), _floor);
        BeginTimer();
        List<DungeonItemInfo> rewards = _rewardInfo;
        for (int i = 0; i < rewards.Count; i++)
        {
            TemplateItemCell cell = null;
            // Cells are pooled: new ones are cloned from the hidden template only when the pool is
            // shorter than the reward list, and existing ones are reactivated and refilled. For
            // example, with 5 pooled cells and 3 rewards, cells 0–2 are refilled and cells 3–4 are
            // hidden.
            if (_awardCells.Count <= i)
            {
                cell = new TemplateItemCell();
                cell.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
                _awardCells.Add(cell);
            }
            else
            {
                cell = _awardCells[i];
                cell.go.SetActive(true);
            }
            cell.templateId = rewards[i].itemid;
            cell.count = rewards[i].num;
        }

        // 隐藏多余奖励项
        for (int j = rewards.Count; j < _awardCells.Count; j++)
        {
            _awardCells[j].go.SetActive(false);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        EndTimer();
    }

}
