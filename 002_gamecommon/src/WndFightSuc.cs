/*
 * Shows the victory window for a tower floor. It draws the reward list into a pool of item cells,
 * then runs a countdown that either starts the next floor or leaves the dungeon on its own.
 * Whether a next floor exists is decided by comparing the cleared ID plus one with _totalChapter,
 * which is 160 unless a constant config replaces it in Init. On the last floor the continue button
 * is grayed, the countdown text moves to the left position and a finish message is shown. Show
 * must set the config and rewards before the window opens, because OnShow redraws from them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class WndFightSuc : WndBase
{

    /// <summary>
    /// Cells are pooled across shows and the pool only grows. Cells beyond the current reward count
    /// are hidden rather than destroyed.
    /// </summary>
    private List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();
    private List<RewardItem> _rewardItemInfoList = new List<RewardItem>();
    private Text _txtCopyName;
    private Text _txtCD;
    private GameObject _awardListGridGo;
    private GameObject _awardCellGameObject;
    private ConfigTowerdemon _towerCfg;

    private TowerDemonModel _towerDemonModel;
    private RoleModel _roleModel;

    //剩余的位置
    private Vector2 _leftPos = new Vector2(-150, -130);
    //变到的位置
    private Vector2 _rightPos = new Vector2(119, -130);
    private GameObject _fightBtnGo;
    private int _totalChapter = 160;//总关卡数
    private Text _txtFinishAllCopy;

    private int _timerId;

    public override void Init()
    {
        base.Init();
        _towerDemonModel = ModelManager.Get<TowerDemonModel>();
        _roleModel = ModelManager.Get<RoleModel>();
        var staticCfg = ConfigManager.GetConfig<ConfigConstconfig>(51006);
        if (staticCfg != null)
        {
            _totalChapter = (int) staticCfg.ConstValue;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtCopyName = GetComponent<Text>("txtCopyName");
        _txtCD = GetComponent<Text>("txtCD");
        _txtFinishAllCopy = GetComponent<Text>("txtFinishAllCopy");
        _awardListGridGo = GetGameObject("dropItemGrid");
        _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");
        // The template cell stays hidden and serves only as the source that UGUITools.AddChild
        // clones for each new reward cell.
        _awardCellGameObject.SetActive(false);

        UIButton.Get(GetGameObject("leaveBtn"))._onClick = LeaveBtnClickHandler;
        _fightBtnGo = GetGameObject("continueFightBtn");
        UIButton.Get(_fightBtnGo)._onClick = ContinueFightBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public void Show(int copyId, List<RewardItem> rewardItemInfoList)
    {
        _towerCfg = ConfigManager.GetConfig<ConfigTowerdemon>(copyId);
        _rewardItemInfoList = rewardItemInfoList;
        IsVisible = true;
    }

    private void UpdateView()
    {
        //奖励
        for (int i = 0; i < _rewardItemInfoList.Count; i++)
        {
            TemplateItemCell awardItemCell = null;
            // A new cell is cloned only when the pool is shorter than the reward list. For
            // example, after a show with 5 rewards, a show with 3 reuses cells 0 to 2, and the
            // loop below hides cells 3 and 4.
            if (_awardCells.Count <= i)
            {
                awardItemCell = new TemplateItemCell();
                awardItemCell.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
                _awardCells.Add(awardItemCell);
            }
            else
            {
                awardItemCell = _awardCells[i];
                awardItemCell.go.SetActive(true);
            }
            awardItemCell.templateId = _rewardItemInfoList[i].itemid;
            awardItemCell.count = _rewardItemInfoList[i].num;
        }
        for (int i = _rewardItemInfoList.Count; i < _awardCells.Count; i++)
        {
            _awardCells[i].go.SetActive(false);
        }

        _txtCopyName.text = LanguageManager.GetWord(715, _towerCfg.ChapterName, _towerCfg.MonsterName);
        var powerCfg = ConfigManager.GetConfig<ConfigConstconfig>(51004);
        int time = (int) powerCfg.ConstValue;
        // With _totalChapter 160, clearing floor 159 gives 160 and allows continuing, while
        // clearing floor 160 gives 161 and selects the last-floor layout.
        var nextTowerId = _towerCfg.ID + 1;
        //根据是不是最大关卡设置按钮状态
        if (nextTowerId <= _totalChapter)
        {
            this._txtCD.rectTransform.anchoredPosition = _rightPos;
            UGUITools.SetGray(_fightBtnGo, false);
            _txtFinishAllCopy.gameObject.SetActive(false);
        }
        else
        {
            this._txtCD.rectTransform.anchoredPosition = _leftPos;
            UGUITools.SetGray(_fightBtnGo, true);
            _txtFinishAllCopy.gameObject.SetActive(true);
        }

        _txtCD.text = LanguageManager.GetWord(713, time);
        // Each tick decrements the captured time and picks the text for the next-floor or
        // last-floor case. At zero the callback stops itself and either requests the next floor or
        // leaves the dungeon, then closes the window.
        _timerId = TimerManager.Regist(1, id =>
        {
            time--;

            if (nextTowerId <= _totalChapter)
            {
                _txtCD.text = LanguageManager.GetWord(713, time);
            }
            else
            {
                _txtCD.text = LanguageManager.GetWord(717, time);

            }
            if (time <= 0)
            {
                TimerManager.UnRegist(id);
                if (nextTowerId <= _totalChapter)
                {
                    _towerDemonModel.MsgTowerDemonFight(nextTowerId);
                }
                else
                {
                    ModelManager.Get<DungeonModel>().RequestLeaveCopy();
                }
                IsVisible = false;
            }
        },  time);
    }

    /// <summary>
    /// 监听场景切换
    /// </summary>
    private void OnChangeScene(object obj)
    {
        if (IsVisible)
        {
            IsVisible = false;
        }
    }

    private void LeaveBtnClickHandler(UnityEngine.GameObject go)
    {
        ModelManager.Get<DungeonModel>().RequestLeaveCopy();
        IsVisible = false;
    }

    private void ContinueFightBtnClickHandler(UnityEngine.GameObject go)
    {
        //下一关镇妖
        var nextTowerNum = _towerCfg.ID + 1;
        // If no config exists for the next ID, nothing is requested, but the window still closes
        // below.
        var nextTowerCfg = ConfigManager.GetConfig<ConfigTowerdemon>(nextTowerNum);
        if (nextTowerCfg != null)
        {
            // When combat is below the next floor's standard, the confirm dialog decides: its
            // right button starts the fight and its left one goes through LeaveBtnClickHandler.
            if (nextTowerCfg.StandardNumber > _roleModel.SelfScenePlayer.player.combat)
            {
                var wndConform = UIManager.Instance.ShowWnd<WndCommonConfirm>();
                var title = LanguageManager.GetWord(1000042);
                var content = LanguageManager.GetWord(711, nextTowerCfg.StandardNumber);
                Action onRightHandler = () =>
                {
                    _towerDemonModel.MsgTowerDemonFight(nextTowerNum);
                };
                Action onLeftHandler = () =>
                {
                    LeaveBtnClickHandler(null);
                };
                wndConform.SetInfo(title, content, onRightHandler, onLeftHandler);
            }
            else
            {
                _towerDemonModel.MsgTowerDemonFight(nextTowerNum);
            }
        }
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
    }
}
