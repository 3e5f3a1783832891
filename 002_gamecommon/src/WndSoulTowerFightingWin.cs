/*
 * Result window shown after a dungeon fight, listing reward items and offering a way out. Show
 * stores the dungeon id, rewards and a leave callback, then makes the window visible. OnShow fills
 * the reward cells and picks a layout after asking DungeonGradientRewardModel whether the player
 * is in the lost sky ruin or the soul tower. Leaving through the mask or the leave button runs the
 * callback and may ask DungeonModel to leave the copy. The window hides itself when scene assets
 * start loading.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using game_common.net_msg;


class WndSoulTowerFightingWin : WndBase
{
    Text _txtCopyName;
    Text _txtCD;
    Text _txtFinishAllCopy;
    GameObject _leaveTip;
    GameObject _fightBtnGo;
    GameObject _leaveBtnGo;
    GameObject _mask;

    GameObject _mask1;

    GameObject _awardListGridGo;
    GameObject _awardCellGameObject;

    Vector2 _leftPos = new Vector2(-150, -130);
    Vector2 _rightPos = new Vector2(119, -130);

    List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();

    
    ConfigSoulstower _towerCfg;
    IronSmithSoulTowerModel _towerModel;
    RoleModel _roleModel;

    private int _dungeonId;
    /// <summary>
    /// Starts empty so UpdateReward can run before Show; Show replaces it with the caller's list.
    /// </summary>
    private List<RewardItem> _rewardItemInfoList = new List<RewardItem>();

    System.Action _leaveCallback;
    public override void Init()
    {
        base.Init();
        
        _towerModel = ModelManager.Get<IronSmithSoulTowerModel>();
        _roleModel = ModelManager.Get<RoleModel>();

        // Registered in Init so the window closes whenever scene assets begin to load.
        EventManager.Regist (EventEnum.onLoadingSceneAsset, OnChangeScene);
    }

    protected override void InitUI()
    {
        base.InitUI();

        _txtCopyName = GetComponent<Text>("txtCopyName");
        _txtCD = GetComponent<Text>("txtCD");
        _txtFinishAllCopy = GetComponent<Text>("txtFinishAllCopy");
        _leaveTip = GetGameObject("leaveTip");
        _awardListGridGo = GetGameObject("dropItemGrid");
        _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");
        // The template cell stays hidden; its clones are the visible reward cells.
        _awardCellGameObject.SetActive(false);
        _mask = GetGameObject("mask");
        UIButton.Get(_mask)._onClick = OnMaskClickedHandler;

        _mask1 = GetGameObject("mask1");

        _leaveBtnGo = GetGameObject("leaveBtn");
        UIButton.Get(_leaveBtnGo)._onClick = LeaveBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateReward();
        var grModel = ModelManager.Get<DungeonGradientRewardModel>();
        if (grModel.IsInLostSkyRuin())
        {
            UpdateLostSkyRuinView();
        }
        else if (grModel.IsInSoulTower())
        {
            UpdateSoulTowerView();
        }
    }

    public void Show(int dungeonId, List<RewardItem> rewardItemInfoList, System.Action leaveCallback)
    {
        _dungeonId = dungeonId;
        _rewardItemInfoList = rewardItemInfoList;
        this.IsVisible = true;
        _leaveCallback = leaveCallback;
    }

    void UpdateReward()
    {
        // Cells grow as needed and are reused: with 5 cells and 3 rewards, cells 0 to 2 are filled
        // and 3 and 4 hidden.
        for (var i = 0; i < _rewardItemInfoList.Count; i++)
        {
            TemplateItemCell c = null;
            if (_awardCells.Count <= i)
            {
                c = new TemplateItemCell();
                c.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
                _awardCells.Add(c);
            }
            else
            {
                c = _awardCells[i];
                c.go.SetActive(true);
            }

            c.templateId = _rewardItemInfoList[i].itemid;
            c.count = _rewardItemInfoList[i].num;
        }
        for (var i = _rewardItemInfoList.Count; i < _awardCells.Count; i++)
        {
            _awardCells[i].go.SetActive(false);
        }
    }

    void UpdateSoulTowerView()
    {
        _leaveBtnGo.SetActive(true);
        _mask1.SetActive(true);

        var dungeonCfg = ConfigManager.GetConfig<ConfigDungeonconfig>(_dungeonId);
        if (dungeonCfg != null)
        {
            _txtCopyName.text = LanguageManager.GetWord(426, dungeonCfg.Name);
        }

        SoulTowerLevelVO lastLevel = _towerModel.TowerHelper.GetLastLevel();

        // Reaching the last tower level's dungeon shows the all-cleared text; any other level
        // clears it.
        if (_dungeonId == lastLevel.TowerInfo.DungeonID)
        {
            _txtFinishAllCopy.text = LanguageManager.GetWord(427);
        }
        else
        {
            _txtFinishAllCopy.text = "";
        }

        _leaveTip.SetActive(false);
    }

    void UpdateLostSkyRuinView()
    {
        // In the lost sky ruin the leave button and second mask are hidden, and the tip text is
        // shown instead.
        _leaveBtnGo.SetActive(false);
        _mask1.SetActive(false);

        _leaveTip.GetComponent<UnityEngine.UI.Text>().text = LanguageManager.GetWord(160015);
        _leaveTip.SetActive(true);
        _txtFinishAllCopy.text = "";

        var dungeonCfg = ConfigManager.GetConfig<ConfigDungeonconfig>(_dungeonId);
        if (dungeonCfg != null)
        {
            _txtCopyName.text = LanguageManager.GetWord(426, dungeonCfg.Name);
        }
    }

    void OnChangeScene(object obj)
    {
        // Hides only when currently visible.
        if(IsVisible)
        {
            this.IsVisible = false;
        }
    }

    void OnMaskClickedHandler(GameObject go)
    {
        if (_leaveCallback != null)
        {
            _leaveCallback();
        }

        var grModel = ModelManager.Get<DungeonGradientRewardModel>();
        // Only in the lost sky ruin does the mask also request leaving the copy; in the soul tower
        // it only runs the callback and closes the window.
        if (grModel.IsInLostSkyRuin())
        {
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        }

        this.IsVisible = false;
    }

    void LeaveBtnClickHandler(GameObject go)
    {
        if (_leaveCallback != null)
        {
            _leaveCallback();
        }
        // Unlike the mask, the leave button always requests leaving after the callback.
        ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
        this.IsVisible = false;
    }

    void ContinueFightBtnClickHandler(GameObject go)
    {
        var currentLevel = _towerModel.TowerHelper.GetSoulTowerLevelByDungeonId(_dungeonId);

        // With no tower level for this dungeon, the player is sent out of the copy at once.
        if (currentLevel == null)
        {
            if (_leaveCallback != null)
            {
                _leaveCallback();
            }

            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            return;
        }

        // Continuing needs enough stars below the current place; otherwise a warning confirm leads
        // out of the copy.
        bool bStarEnough = _towerModel.CheckAllStarBlowPlace(currentLevel.TowerInfo.ChapterName, currentLevel.TowerInfo.Place);
        if (bStarEnough)
        {
            // With no challenges left today, the confirm offers only leaving.
            if (_towerModel.GetTodayLeftTimes() <= 0)
            {
                var warning = LanguageManager.GetWord(428);
            
                WndNotEnoughCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), warning, "确定", () =>
                {

                    if (_leaveCallback != null)
                    {
                        _leaveCallback();
                    }

                    ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
                });
            }
            else
            {
                System.Action act = null;
                int myFightForce = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;

                int floor = 1;
                int place = 1;
                
                // Three places per floor: places 1 and 2 advance to the next place, and place 3
                // moves to place 1 of the next floor, so floor 4 place 3 gives floor 5 place 1.
                if(currentLevel.TowerInfo.Place<3)
                {
                    floor = currentLevel.TowerInfo.ChapterName;
                    place = currentLevel.TowerInfo.Place+1;
                }
                else
                {
                    floor = currentLevel.TowerInfo.ChapterName+1;
                    place = 1;
                }

                var level = _towerModel.TowerHelper.GetSoulTowerLevelByFloorAndPlace(floor, place);

                // If no level exists at the computed floor and place, the player leaves the copy.
                if (level == null)
                {
                    if (_leaveCallback != null)
                    {
                        _leaveCallback();
                    }

                    ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
                    return;
                }

                // Combat at or above the level's FightNum challenges at once; below it, a confirm
                // lets the player challenge anyway or cancel and leave.
                if (myFightForce >= level.TowerInfo.FightNum)
                {
                    _towerModel.RequestChallengeSoulsTower(floor, place);
                }
                else
                {
                    act = () =>
                    {
                        _towerModel.RequestChallengeSoulsTower(floor, place);
                    };

                    var content = LanguageManager.GetWord(711, level.TowerInfo.FightNum);
			
			    WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), content, act, () =>
			    {
				    if (_leaveCallback != null)
				    {
					    _leaveCallback();
				    }

					    ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
			    }, 0, 0, ConfirmTickType.Cancel);
                }
            }
        }
        else
        {
            var warning = LanguageManager.GetWord(429);
            
            WndNotEnoughCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), warning,"确定",() =>
            {
                if (_leaveCallback != null)
                {
                    _leaveCallback();
                }

                ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            });
        }

        // Reached after a confirm is opened or a challenge is requested; the two early returns
        // above skip hiding.
        this.IsVisible = false;
    }


    protected override void OnHide()
    {
        base.OnHide();
    }
}
