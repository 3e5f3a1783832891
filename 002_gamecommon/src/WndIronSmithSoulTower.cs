/*
 * Runs the soul tower window: floors are pages of a horizontal grid, each floor cell holds three
 * stage items, and the player can challenge or sweep the selected stage. The shared state is the
 * model's CurrentTowerFloor and CurrentSelctPlace, where a value of zero means not yet chosen; the
 * grid page shown is always the floor minus one. Opening the window registers events and requests
 * tower info, and the info event picks the default floor and stage, moves the grid and refreshes
 * every widget. The arrow buttons and drags change the floor, clamped to 1 through the highest
 * unlocked floor. Clicking a stage writes the place to the model and sends an event that updates
 * the reward and the unlocked-soul list.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
public class WndIronSmithSoulTower: WndBase
{
    /// <summary>
    /// Resolved once in Init; the window reads and writes the current floor and the current place
    /// through it rather than keeping its own copies.
    /// </summary>
    private IronSmithSoulTowerModel _model;
    private Text _curFloor;
    private Text _challageTimes;
    private Text _myPower;
    private ButtonHelper _btnChallage;
    private ButtonHelper _btnLeft;
    private ButtonHelper _btnRight;
    private ButtonHelper _btnAdd;
    private ButtonHelper _btnHelp;
    private ButtonHelper _btnClear;
    private GridScroller _towerScroller;
    private GridScroller _unlockSoulScroller;
    private TemplateItemCell _itemCell;


    /// <summary>
    /// Both maps are keyed by the scroller's reused cell transforms, so each cell gets one wrapper
    /// that later index changes reuse.
    /// </summary>
    private Dictionary<Transform, TemplateItemCell> _showUnlockSoulItemDic;
    private Dictionary<Transform, SoulTowerFloorItem> _showTowerItemDic;
    /// <summary>
    /// Local x of the grid when a drag begins, compared with its position at drag end to find the
    /// swipe direction and distance.
    /// </summary>
    private float _startDragX;

    private GameObject _gridGo;
    private RectTransform _gridRT;
    private GridScroller _gridScroller;
    private GridLayoutGroup _gridLayoutGroup;
    /// <summary>
    /// Anchored position of page 0, read before any tween moves the grid; every page position is an
    /// offset from it.
    /// </summary>
    private Vector2 _gridOriPos;
    private int _curPage;
    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<IronSmithSoulTowerModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _showUnlockSoulItemDic = new Dictionary<Transform, TemplateItemCell>();
        _showTowerItemDic = new Dictionary<Transform, SoulTowerFloorItem>();


        _curFloor = _go.Search<Text>("curFloor");
        _challageTimes = _go.Search<Text>("ChanceInfo/chanceInfo");
        _myPower = _go.Search<Text>("myPower");

        _btnChallage = new ButtonHelper(_go.Search("fightBtn"));
        _btnClear = new ButtonHelper(_go.Search("clearBtn"));

        _btnLeft = new ButtonHelper(_go.Search("imgLeft"));
        _btnRight = new ButtonHelper(_go.Search("imgRight"));

        _btnAdd = new ButtonHelper(_go.Search("btnAdd"));
        _btnHelp = new ButtonHelper(_go.Search("btnHelp"));

        //未解锁魂灵
        var lockGo = _go.Search("lockSoulScroll");
        // Cells of this scroller are filled in OnUnlockSoulScrollChange; their number is set from
        // the model's list for the selected place.
        _unlockSoulScroller = lockGo.AddComponent<GridScroller>();
        _unlockSoulScroller.MoveType = UIPageViewScrollType.Horizontal;
        _unlockSoulScroller._itemPrefab = lockGo.SearchIncludeChildren("prefab");
        _unlockSoulScroller._grid = lockGo.Search<RectTransform>("grid");
        _unlockSoulScroller.Init(OnUnlockSoulScrollChange);

        //魂灵塔
        _gridGo = GetGameObject("scrowView/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _gridLayoutGroup = _gridGo.GetComponent<GridLayoutGroup>();
        // Must be taken here, while the grid is still at its layout position, or later pages would
        // be offset from a moved origin.
        _gridOriPos = _gridRT.anchoredPosition;

        var towerGo = _go.Search("scrowView");
        _towerScroller = towerGo.AddComponent<GridScroller>();
        _towerScroller.MoveType = UIPageViewScrollType.Horizontal;
        _towerScroller._itemPrefab = towerGo.SearchIncludeChildren("itemTemplate");
        _towerScroller._grid = towerGo.Search<RectTransform>("grid");
        _towerScroller.Init(OnTowerScrollChanged, 3);



        // Only drag start and drag end are handled: the grid snaps to a whole page when the drag
        // ends.
        UIDragEventListener.Get(towerGo)._onBeginDrag = OnBeginDrag;
        UIDragEventListener.Get(towerGo)._onDragOut = OnDragOut;

        _itemCell = new TemplateItemCell();
        _itemCell.go = _go.Search("reward");

        _btnChallage.SetClickEvent(OnButtonChalleageClicked);
        _btnLeft.SetClickEvent(OnButtonLeftClicked);
        _btnRight.SetClickEvent(OnButtonRightClicked);
        _btnAdd.SetClickEvent(OnButtonAddClicked);
        _btnHelp.SetClickEvent(OnButtonHelpClicked);
        _btnClear.SetClickEvent(OnButtonClearClicked);
        
    }

    private void OnButtonChalleageClicked()
    {
        // A challenge moves the player to another scene, so it is refused early when a transfer is
        // not allowed now.
        bool canTransfer = SceneControl.CanTransfer();
        if (!canTransfer)
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        if (_model.GetTodayLeftTimes() > 0)
        {
            // The player's combat power is compared with the stage's recommended fight value for
            // the current floor and place.
            int currentBattle = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
            var curLevel = _model.TowerHelper.GetSoulTowerLevelByFloorAndPlace(_model.CurrentTowerFloor, _model.CurrentSelctPlace);
            // Equal values also ask for confirmation: with combat 5000 and FightNum 5000 the
            // dialog is shown, and the request is sent only if it is confirmed.
            if (currentBattle <= curLevel.TowerInfo.FightNum)
            {   
                var dialog = UIManager.Instance.ShowWnd<WndCommonConfirm>();
                string leftButton = LanguageManager.GetWord(1000042);
                string title = LanguageManager.GetWord(711, curLevel.TowerInfo.FightNum);
                System.Action OkCallBack = () =>
                {
                    _model.RequestChallengeSoulsTower(_model.CurrentTowerFloor, _model.CurrentSelctPlace);
                };
                System.Action CancelCallBack = () =>
                {
                    return;
                };
                // The challenge request is sent only from OkCallBack; cancelling sends nothing.
                dialog.SetInfo(leftButton, title, OkCallBack, CancelCallBack, 0, 0, ConfirmTickType.Cancel);
            }
            else
            {
                _model.RequestChallengeSoulsTower(_model.CurrentTowerFloor, _model.CurrentSelctPlace);
            }
        }
        else
        {
            QuickTips.ShowMsg(428);
        }
    }

    private void OnButtonClearClicked()
    {
        int leftTimes = _model.GetTodayLeftTimes();
        if ( leftTimes > 0)
        {
            // A sweep needs the full three stars on this stage; with 2 stars the error tip is
            // shown and nothing is sent.
            int stars = _model.GetStarByFloorAndPlace(_model.CurrentTowerFloor, _model.CurrentSelctPlace);
            if (stars < 3)
            {
                QuickTips.ShowErrorMsg(660002);
                return;
            }
            // Every remaining attempt for today is passed as the sweep count.
            ModelManager.Get<DungeonModel>().SendToClearHandle(DungeonType.SoulTower, _model.CurrentTowerFloor, _model.CurrentSelctPlace, leftTimes);
        }
        else
        {
            QuickTips.ShowMsg(428);
        }
    }

    private void UpdateGridPos(int page)
    {
        Vector2 newPos = _gridOriPos;

        // The shift is page cell widths plus page-1 spacings, none for page 0. With cellSize.x 300
        // and spacing.x 20, page 2 moves left by 2*300 + 1*20 = 620.
        newPos.x -= page * _gridLayoutGroup.cellSize.x + (page - 1 < 0 ? 0 : page - 1) * _gridLayoutGroup.spacing.x;

        // The tween eases the grid to the page over 0.1 seconds, and the arrow buttons are then
        // refreshed for the floor already set in the model.
        TweenUIPosition.Begin(_gridGo, 0.1f, newPos);

        UpdateButtonState();
    }



    private void OnBeginDrag(GameObject go)
    {
        // Local position is read here and at drag end, so only the change in x matters.
        _startDragX = _gridRT.localPosition.x;
    }

    private void OnDragOut(GameObject go)
    {
        Vector3 curPos = _gridRT.localPosition;
        // A negative distance means the content was dragged to the left.
        float disX = curPos.x - _startDragX;

        var direction = 0;
        if (disX < 0)
        {
            direction = 0;
        }
        else
        {
            direction = 1;
        }

        bool bCanDrag = false;
        // A drag must pass one third of a cell width to change floors; with a 300-wide cell, a
        // 90-unit drag snaps back and a 120-unit drag moves.
        if (Math.Abs(disX) > _gridLayoutGroup.cellSize.x / 3)
        {
            bCanDrag = true;
        }
        if (!bCanDrag)
        {
            // A short drag leaves the floor alone and tweens the grid back to the current floor's
            // page.
            UpdateGridPos(_model.CurrentTowerFloor - 1);
            return;
        }

        // Dragging left (direction 0) shows the next floor, dragging right the previous one.
        if (direction == 0)
        {
            StepRight();
            RefreshUI();
        }
        else if (direction == 1)
        {
            StepLeft();
            RefreshUI();
        }
    }

    private void StepLeft()
    {
        // The floor never goes below 1; at floor 1 a step left keeps floor 1 and only re-tweens
        // the grid.
        _model.CurrentTowerFloor -= 1;
        if (_model.CurrentTowerFloor < 1)
        {
            _model.CurrentTowerFloor = 1;
        }
        UpdateGridPos(_model.CurrentTowerFloor - 1);
    }

    private void StepRight()
    {
        _model.CurrentTowerFloor += 1;
        // Clamped to the highest unlocked floor: at floor 5 with 5 unlocked, 6 becomes 5 again.
        if (_model.CurrentTowerFloor >= _model.TheHighestUnLockTowerFloor)
        {
            _model.CurrentTowerFloor = _model.TheHighestUnLockTowerFloor;
        }
        UpdateGridPos(_model.CurrentTowerFloor - 1);
    }

    private void OnButtonLeftClicked()
    {
        StepLeft();
        RefreshUI();
    }

    private void OnButtonRightClicked()
    {
        StepRight();
        RefreshUI();
    }

    private void OnButtonHelpClicked()
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1000343), LanguageManager.GetWord(425), false, null);
    }



    private void OnButtonAddClicked()
    {
        var vipBuy = ModelManager.Get<VIPModel>().GetVipBuyTimesCfg(66);
        UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(vipBuy);
    }

    /// <summary>
    /// Fills one unlocked-soul cell: the soul number from the model's list, minus one, is the id
    /// looked up in the equipment bag.
    /// </summary>
    private void OnUnlockSoulScrollChange(Transform trans, int index)
    {
        if (!_showUnlockSoulItemDic.ContainsKey(trans))
        {
            var item = new TemplateItemCell();
            item.go = trans.gameObject;
            _showUnlockSoulItemDic.Add(trans, item);
        }
        // The list is read again for each cell from the currently selected place, so it matches
        // the count set in UpdateUnLockSoulGridScroller.
        List<int> unLockSoulList = _model.GetCurrentLevelUnlockSoulList(_model.CurrentSelctPlace);
        if (unLockSoulList == null)
        {
            return;
        }
        // Indices past the list leave the cell as it was.
        if (index >= unLockSoulList.Count)
        {
            return;
        }

        var itemCell = _showUnlockSoulItemDic[trans];
        
        BagModel bag = ModelManager.Get<BagModel>();
        if (bag == null) return;

        int unitId = unLockSoulList[index] - 1;
        ItemInfo itemInfo = bag.Equip.GetItem(unitId);

        // When the bag has no item for that id, the same id minus one indexes _defaultUnlockSoul
        // to pick the template shown.
        if (itemInfo == null)
        {
            itemCell.templateId = _defaultUnlockSoul[unitId];
        }
        else
        {
            itemCell.templateId = itemInfo.templateId;
        }
    }

    /// <summary>
    /// The index is not used: each visible floor cell is filled with the stage list of the model's
    /// current floor.
    /// </summary>
    private void OnTowerScrollChanged(Transform trans, int index)
    {
        if (!_showTowerItemDic.ContainsKey(trans))
        {
            var item = new SoulTowerFloorItem(trans.gameObject);
            _showTowerItemDic.Add(trans, item);
        }
        var soulTowerFloorItem = _showTowerItemDic[trans];
        soulTowerFloorItem.SetData(_model.TowerHelper.GetSoulTowerListByFloor(_model.CurrentTowerFloor));
    }

    private int[] _defaultUnlockSoul = { 1011104, 1011204, 1011324, 1011404, 1011504, 1011604, 1000011, 1000012 };



    /// <summary>
    /// Called from OnShow, so these handlers are registered each time the window is shown.
    /// </summary>
    private void RegistEvents()
    {
        RegistEvent(EventEnum.OnGetSoulTowerInfo, OnGetSoulTowerInfoHandler);
        RegistEvent(EventEnum.OnBuyVipPrivligeRespose, OnBuyChallageTimesHandler);
        RegistEvent(EventEnum.OnSelectSoulTowerLevel, OnSelectItemChangedHandler);
        RegistEvent(EventEnum.SelfFightValueChange, SelfFightValueChange);
    }

    private void SelfFightValueChange(object obj)
    {
        // The handler can fire before InitUI has found the text, so a null text is skipped.
        if (_myPower != null)
        {
            int myFightVal = ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat;
            _myPower.text = string.Format(LanguageManager.GetWord(430), myFightVal.ToString());
        }
    }

    private void OnSelectItemChangedHandler(object obj)
    {
        int itemIndex = (int)obj;

        // The selected place has already been written to the model by the floor item, so both
        // updates read the new place.
        UpdateReward();
        UpdateUnLockSoulGridScroller(); 
    }

    private void OnGetSoulTowerInfoHandler(object obj)
    {
        // The default floor is chosen first so that the page, floor-1 as for every other caller,
        // is never taken from an unset floor.
        SelectDefault();
        UpdateGridPos(_model.CurrentTowerFloor - 1);
        RefreshUI();
    }

    private void OnBuyChallageTimesHandler(object obj)
    {
        // Only the text is rewritten after a purchase, which also updates the count of attempts
        // left.
        UpdateText();
    }

    private void UpdateText()
    {
        // Today's attempts, current floor and combat power are rewritten from the model and role
        // data on each call.
        _challageTimes.text = string.Format("今日可挑战次数：{0}", _model.GetTodayLeftTimes());
        _curFloor.text = string.Format("<color=#9D6242FF>当前层数:</color><color=#63899DFF>{0}</color>", _model.CurrentTowerFloor); 
        _myPower.text = string.Format(LanguageManager.GetWord(430), ModelManager.Get<RoleModel>().SelfScenePlayer.player.combat);

        ConfigCleardungeon cfg = ConfigManager.GetConfig<ConfigCleardungeon>(30);
        // The sweep button label depends on whether the player's level reaches the FreeCleanOut
        // threshold of config entry 30.
        _btnClear.SetName(RoleControl.SelfData._level >= cfg.FreeCleanOut ? "免费扫荡" : "扫荡");
    }


    private void UpdateUnLockSoulGridScroller()
    {
        List<int> unLockSoulList = _model.GetCurrentLevelUnlockSoulList(_model.CurrentSelctPlace); 
        // A null list leaves the scroller's item count as it was.
        if (unLockSoulList != null)
        {
            _unlockSoulScroller.UpdateItemCount(unLockSoulList.Count);
        }
    }

    private void UpdateTowerGridScroller()
    {
        // Re-runs OnTowerScrollChanged for the visible cells so they show the current floor.
        _towerScroller.RefreshCurrent();
    }

    private void RefreshUI()
    {
        // SelectDefault runs first so the floor and place read by each later step are no longer
        // zero.
        SelectDefault();
        UpdateUnLockSoulGridScroller();
        UpdateTowerGridScroller();
        UpdateButtonState();
        UpdateText();
        UpdateReward();
    }

    private void SelectDefault()
    {
        // Zero means unset: the floor defaults to the highest unlocked one and the place to the
        // first stage.
        if (_model.CurrentTowerFloor == 0)
        {
            _model.CurrentTowerFloor = _model.TheHighestUnLockTowerFloor;
        }
        if (_model.CurrentSelctPlace == 0)
        {
            _model.CurrentSelctPlace = 1;
        }
    }

    private void UpdateReward()
    {
        List<int> rewardData = _model.GetCurrentLevelReward(_model.CurrentSelctPlace);
        // The reward must be exactly a template id followed by a count; any other shape leaves the
        // last reward shown.
        if (rewardData == null || rewardData.Count != 2)
            return;

        _itemCell.templateId = rewardData[0];
        _itemCell.count = rewardData[1];
    }


    private void UpdateButtonState()
    {
 
        // Left is hidden on floor 1 and right on the highest unlocked floor, matching the clamps
        // in StepLeft and StepRight.
        _btnLeft.SetVisible(_model.CurrentTowerFloor > 1);
        _btnRight.SetVisible(_model.CurrentTowerFloor < _model.TheHighestUnLockTowerFloor);
    }

    protected override void OnShow()
    {
        base.OnShow();
        RegistEvents();
        if (_model != null)
        {
            // The reply raises OnGetSoulTowerInfo, whose handler places the grid and refreshes the
            // UI.
            _model.RequestSoulTowerInfo();
        }
    }

    /// <summary>
    /// Floor items are disposed on hide and removed from the dictionary, so new instances are
    /// created when the cells are shown again.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        var enumator = _showTowerItemDic.GetEnumerator();
        while(enumator.MoveNext())
        {
            enumator.Current.Value.Dispose();
        }
        _showTowerItemDic.Clear();
    }

    public override void Dispose()
    {
        // Floor items are disposed here as well as in OnHide; the tower dictionary is not cleared
        // here.
        _btnChallage.Dispose();
        _btnLeft.Dispose();
        _btnRight.Dispose();
        _btnAdd.Dispose();
        _btnHelp.Dispose();
        _itemCell.Dispose();

        var enumator = _showTowerItemDic.GetEnumerator();
        while(enumator.MoveNext())
        {
            enumator.Current.Value.Dispose();
        }
        base.Dispose();
    }
}

/// <summary>
/// Shows one stage of a floor: recommended power, up to two buff icons, three stars and a boss
/// model, and can show a selection mark.
/// </summary>
class SoulTowerLevelItem : BaseItemView
{
    private Text _power;
    private Image[] stars;
    private IconHelper[] _buffs;    
    private GameObject _roleDisplay;
    private UIComModel _uiModel;
    private GameObject _select;

    public SoulTowerLevelItem(GameObject go) : base(go)
    {       
        InitView();
    }

    private void InitView()
    {
        _power = bxm.Search<Text>("power");
        _roleDisplay = bxm.Search("model");
        var rect = _roleDisplay.GetComponent<RectTransform>();
        // The model holder is resized and raised before any model is created in it.
        UIUtil.SetWH(rect, 240, 250);
        UIUtil.SetY(rect, 45);

       _buffs = new IconHelper[2];
        for (int i = 0; i < _buffs.Length; i++)
        {
            // A copy of i is captured so each click handler opens the tip for its own buff slot,
            // not the final loop value.
            int index = i;
            _buffs[i] = new IconHelper(bxm.Search(string.Format("buff/bf{0}", i + 1)).gameObject,true);
            _buffs[i].SetVisible(false);
            _buffs[i].SetClickEvent(go => 
            {
                if (Data != null)
                {
                    // Data is null until SetData runs, so a click before that does nothing.
                    ViewManager.Get<WndSkillTip>().Show(Data.TowerInfo.BuffID[index], "");
                }
            });
        }

        stars = new Image[3];
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i] = bxm.Search<Image>(string.Format("stars/{0}", i + 1));       
        }
        _select = bxm.Search("select");
        _select.SetActive(false);
    }

    /// <summary>
    /// Set only by SetData; the buff clicks and the boss model read it.
    /// </summary>
    public SoulTowerLevelVO Data
    {
        get;
        private set;
    }

    public void SetData(SoulTowerLevelVO data)
    {
        Data = data;

        _power.text = data.TowerInfo.FightNum.ToString();

        // Only the first two buffs have icons. All icons are hidden first, so a stage with fewer
        // buffs shows none left from an earlier SetData.
        for (int i = 0; i < _buffs.Length; i++)
        {
            _buffs[i].SetVisible(false);
        }
        if(Data.TowerInfo.BuffID != null)
        {
            for (int i = 0; i < Data.TowerInfo.BuffID.Count; i++)
            {
                if (i < 2)
                {
                    int buffId = Data.TowerInfo.BuffID[i];
                    var buffCfg = ConfigManager.GetConfig<ConfigBuffconfig>(buffId);
                    if (buffCfg != null)
                    {
                        _buffs[i].SetIcon("ui/skillicon", buffCfg.ResName);
                        _buffs[i].SetVisible(true);
                    }
                }
            }
        }

        IronSmithSoulTowerModel model = ModelManager.Get<IronSmithSoulTowerModel>();
        if (model == null) return;

        // Stars come from the model's current floor and this stage's place; with starCount 2,
        // stars 1 and 2 get the filled sprite and star 3 the background sprite.
        int starCount = model.GetStarByFloorAndPlace(model.CurrentTowerFloor, data.TowerInfo.Place);
        for (int i = 1; i <= stars.Length; i++)
        {                      
            if (i <= starCount)
            {
                UGUITools.SetImageSprite(stars[i - 1], "ui/common", "common_star02", true);
            }            
            else
            {
                UGUITools.SetImageSprite(stars[i - 1], "ui/common", "common_starBg", true);
            }
        }

        UpdateBossModel();  
    }

    public void Select(bool isSelect)
    {
        _select.SetActive(isSelect);
    }

    private void UpdateBossModel()
    {
        if (Data == null)
            return;

        //正常模型
        string path = ResUtil.GetMonsterResUrl(Data.GetModelInfo().ResID);          
        // The same resource path keeps the existing model, so refreshing a floor does not rebuild
        // its bosses.
        if (_uiModel != null && _uiModel.curPath == path)
        {//如果路径一样，不用重新创建       
            return;
        }
        ModelDispose();
        // The previous model is disposed first; the component is then fetched or added on the same
        // holder object.
        _uiModel = _roleDisplay.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(220, 250, new Vector3(0, 0, 0));
        _uiModel.CreateModel(path, 15, true, Data.GetModelInfo().ScaleValue, false, () =>
        {
            // Runs once the model is created and turns off raycasts on the RawImage it renders to,
            // so it does not block clicks on the stage.
            _roleDisplay.Search<RawImage>().raycastTarget = false;
        }, 180, 0, UIComModel.AnimationType.OnlyShow);
    }

    private void ModelDispose()
    {
        if (_uiModel != null) _uiModel.Dispose();
        _uiModel = null;
    }

    public override void Dispose()
    {
        _buffs.ForeachDispose();
        ModelDispose();
        base.Dispose();
    }
 }

/// <summary>
/// Wraps one floor cell of three stage items, named Level1 to Level3, and tracks which one is
/// selected.
/// </summary>
class SoulTowerFloorItem : BaseItemView
{
    private List<SoulTowerLevelItem> levelList;
    private SoulTowerLevelItem _currentSelct;

    public SoulTowerFloorItem(GameObject go) : base(go)
    {
        InitView();        
    }

    protected override void InitView()
    {
        base.InitView();
        levelList = new List<SoulTowerLevelItem>();
        for (int i = 0; i < 3; i++)
        {
            GameObject temp = bxm.Search(string.Format("Level{0}", i + 1));
            var level = new SoulTowerLevelItem(temp);
            levelList.Add(level);
            // Each stage object carries its place number, 1 to 3, as the click parameter read back
            // in OnLevelClickHandler.
            UIUtil.SetClickFunc(temp, OnLevelClickHandler, i + 1);
        }
    }

    private void OnLevelClickHandler(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            return;
        }
        // Only one stage carries the selection mark: the previous one is cleared before the new
        // one is marked.
        if (_currentSelct != null) _currentSelct.Select(false);
        int param = (int)listener._param;
        _currentSelct = levelList[param - 1];
        _currentSelct.Select(true);
        ModelManager.Get<IronSmithSoulTowerModel>().CurrentSelctPlace = param;
        // The place is stored in the model before the event is sent, so the window's handler reads
        // the new place.
        EventManager.Send(EventEnum.OnSelectSoulTowerLevel, param);
    }

    public void SetData(List<SoulTowerLevelVO> levels)
    {
        // Stages beyond the three item views are ignored, and with fewer stages the remaining
        // views keep their old data.
        for (int i = 0; i < levels.Count; i++)
        {
            if (i < levelList.Count)
            {
                levelList[i].SetData(levels[i]);
                // The mark follows the model's selected place, so after a floor change the same
                // place stays selected.
                if (i + 1 == ModelManager.Get<IronSmithSoulTowerModel>().CurrentSelctPlace)
                {
                    levelList[i].Select(true);
                    _currentSelct = levelList[i]; 
                }
                else levelList[i].Select(false);
              
            }
        }
    }

    public override void Dispose()
    {
        // Disposes each stage item and with it the boss model and buff icons it created.
        var enumator = levelList.GetEnumerator();
        while(enumator.MoveNext())
        {
            enumator.Current.Dispose();
        }
        base.Dispose();
    }
}
