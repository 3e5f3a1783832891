/*
 * Runs the combat-scene HUD window, which shows the map or dungeon name, an elapsed-time counter,
 * the dungeon score, the exit button and the auto-fight toggle, and hosts a collapsible
 * damage-statistics panel. Init registers the main-UI-state and server-AI listeners. InitUI wires
 * the widgets, registers the scene and dungeon events, and applies the dungeon the role is already
 * in. Each dungeon change sets exit-button visibility, the score label and the limit-time window,
 * then restarts a one-second timer whose ticks update the time text. OnShow and OnHide start and
 * stop damage recording and the timer, and save and restore whether the damage panel was open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC;
using BRIBETEC.UI;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

/// <summary>
/// 战斗场景中，可点击的icon界面
/// </summary>
public class WndFightFunctionIcon : WndBase
{
    private GraphicRaycaster _graphicRaycaster;

    private Button _exitBtn;
    private Text _mapNameText;
    private Text _mapPosText;
    private GameObject _mapInfoGo;

    private GameObject conScore;
    private Text _lblSore;

    /// <summary>
    /// Last exit-button visibility chosen by ChangeExitBtn; it is applied again when the observer
    /// status changes.
    /// </summary>
    private bool curShowExitInDungeon = true;
    /// <summary>
    /// Set when the current dungeon has a positive LimitTime or the scene is an arena. While it is
    /// set, UpdateIconStateImmediate may show the fight-time window.
    /// </summary>
    private bool curShowTimeInDungeon;

    /// <summary>
    /// SuccScore of the current dungeon; the score label is only written while this is positive.
    /// </summary>
    private int maxSore;

    /// <summary>
    /// Id of the repeating time-counter timer; -1 marks that no timer is registered, which
    /// RemoveDungeonTimer checks before unregistering.
    /// </summary>
    private int _lastTimerId;
    /// <summary>
    /// Seconds counted since the last AddDungeonTimer, shown in _mapPosText as minutes and seconds.
    /// </summary>
    private int _seconds = 0;

    private DamageInfoSubView _damageInfoView;
    private GameObject _damageInfoPanel;

    private GameObject _fightObjGo;

    private DungeonModel _dungeonModel;

    /// <summary>
    /// Compared with Hide to decide whether the map info shows and whether the fight-time window is
    /// shown or hidden.
    /// </summary>
    private FightIconState _curFightIconState = FightIconState.Hide;
    private List<FunctionIcon> _functionIconList = new List<FunctionIcon>();

    private GameObject _containerGo;
    private RectTransform _containerRT;
    /// <summary>
    /// Anchored positions of the container: shown at the origin, hidden 350 units to the right
    /// along x.
    /// </summary>
    private Vector3 _showPos = Vector3.zero;
    private Vector3 _hidePos = new Vector3(350, 0, 0);

    /// <summary>
    /// Created on the first main-UI state change and reused for every later slide.
    /// </summary>
    private TweenUIPosition _tweenUIPosition;

    private RoleControl _roleControl;

    /// <summary>
    /// One object per auto-fight type, where the list index equals the type value;
    /// UpdateAutoFightState keeps at most one active.
    /// </summary>
    private List<GameObject> _goAutoFightTypeList = new List<GameObject>();

    /// <summary>
    /// Spins the active ring of auto-fight type 1; it runs only while that type is current.
    /// </summary>
    private TweenRotation _imgRestTagTweenRotation;

    private Image _imgFightCircle;

    private GameObject _goCtrlBtnEffect;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;

        wndType = WndType.NoBg;
        _roleControl = ControlManager.Get<RoleControl>();
        _dungeonModel = ModelManager.Get<DungeonModel>();

        // These two listeners are registered here, while the scene and dungeon listeners wait for
        // InitEvent after the widgets exist.
        EventManager.Regist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);

        EventManager.Regist(EventEnum.onServerAIControlStateChanged, OnServerAIControlStateChanged);

    }

    private string CtrlEffectKey
    {
        // For example, main role id 42 gives "effectKey_WndFightFunctionIcon_42".
        get { return string.Format("effectKey_{0}_{1}", GetType(), RoleControl.MainRole._id); }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _containerGo = GetGameObject("container");

        _containerRT = _containerGo.GetComponent<RectTransform>();


        _damageInfoPanel = GetGameObject("container/damageInfo");
        _damageInfoView = new DamageInfoSubView(_damageInfoPanel);
        _damageInfoView.clickOpenCallBack = OnClickDamageInfoOpenBtn;

        // Clicks reach reversed graphics too, because the custom raycaster is told not to ignore
        // them.
        _graphicRaycaster = CachedGo.AddMissingComponent<CustomGraphicRaycaster>();
        _graphicRaycaster.ignoreReversedGraphics = false;


        _fightObjGo = GetGameObject("fightObj");


        // Builds the three type objects in index order, so that index i matches auto-fight type i.
        for (int i = 0; i < 3; i++)
        {
            GameObject goAutoFightTypeItem = GetGameObject("fightObj/goHandup/goAutoFightType" + i);
            _goAutoFightTypeList.Add(goAutoFightTypeItem);
        }

        _imgFightCircle = GetComponent<Image>("fightObj/goHandup/goAutoFightType1/imgActive");
        // The ring turns from 360 to 0 degrees on z every 1.5 seconds and loops; it stays disabled
        // until auto-fight type 1 is set.
        if (_imgRestTagTweenRotation == null)
        {
            _imgRestTagTweenRotation = _imgFightCircle.gameObject.AddMissingComponent<TweenRotation>();
            _imgRestTagTweenRotation.from = new Vector3(0, 0, 360);
            _imgRestTagTweenRotation.to = Vector3.zero;
            _imgRestTagTweenRotation.duration = 1.5f;
            _imgRestTagTweenRotation.style = Tweener.Style.Loop;
        }

        _imgRestTagTweenRotation.enabled = false;


        GameObject goCtrlBtn = GetGameObject("fightObj/goHandup");
        UIButton uiButtonCtrl = UIButton.Get(goCtrlBtn);
        // Clicking the hand-up button toggles auto-fight through HandupClickHander.
        uiButtonCtrl._onClick = HandupClickHander;

        _exitBtn = GetComponent<Button>("container/btnQuit");
        _mapNameText = GetComponent<Text>("container/mapInfo/mapName");
        _mapPosText = GetComponent<Text>("container/mapInfo/mapPos");
        _mapInfoGo = GetGameObject("container/mapInfo");


        this.conScore = GetGameObject("container/mapInfo/conScore");
        this._lblSore = GetComponent<Text>("container/mapInfo/conScore/lblSore");

        // The score stays hidden until a dungeon config with a positive SuccScore arrives.
        conScore.SetActive(false);

        GameObject mapInfoGo = GetGameObject("container/mapInfo");
        // Clicking the map info opens the small map window.
        UIEventListener.Get(mapInfoGo)._onClick = (GameObject go) =>
        {
            ViewManager.Get<WndSmallMap>().IsVisible = true;
        };


        // InitEvent adds the exit-button listener, so it must run after _exitBtn is assigned
        // above.
        InitEvent();
        RefreshSceneName();


        //打开了UI，发现已经处于副本了
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData.SyncData.syncselfset != null)
        {
            // The role may already be in a dungeon when the UI is built, so the dungeon-change
            // handler runs now with the current id instead of waiting for the event.
            OndungeChangeHander(RoleControl.SelfData.SyncData.syncselfset.dungeonid);
        }

        // Brings the toggle visuals in line with the current auto-fight type.
        UpdateAutoFightState(_roleControl.AutoFightType);

    }

    private void OnServerAIControlStateChanged(object obj)
    {
        // The event payload is the auto-fight type as an int; the cast throws on any other
        // payload.
        UpdateAutoFightState((int)obj);
    }

    /// <summary>
    /// 更新自动战斗状态显示
    /// </summary>
    /// <param name="autoFightType"></param>
    private void UpdateAutoFightState(int autoFightType)
    {
        // For example, type 2 activates only index 2. A value outside 0 to 2 leaves all three
        // hidden.
        for (int i = 0; i < _goAutoFightTypeList.Count; i++)
        {
            _goAutoFightTypeList[i].SetActive(i == autoFightType);
        }

        //自动战斗中
        if (_imgRestTagTweenRotation != null)
        {
            if (autoFightType == 1)
            {
                _imgRestTagTweenRotation.enabled = true;
            }
            else
            {
                _imgRestTagTweenRotation.enabled = false;
            }
        }
    }

    /// <summary>
    /// 点了自动战斗按钮
    /// </summary>
    /// <param name="go"></param>
    private void HandupClickHander(GameObject go)
    {
        // Any non-zero type becomes 0 and 0 becomes 1, so type 2 turns auto-fight off instead of
        // moving to type 1. The display is then refreshed from the type the control reports.
        _roleControl.SetAutoFight(_roleControl.AutoFightType != 0 ? 0 : 1, false);
        UpdateAutoFightState(_roleControl.AutoFightType);
    }

    /// <summary>
    /// 主界面状态改变，重新定位container
    /// </summary>
    /// <param name="obj"></param>
    private void OnMainUIStateChange(object obj)
    {
        // While the window is hidden, state changes are ignored, and the container keeps its old
        // position until a later change or scene load.
        if (IsVisible == false)
            return;
        Function2IconState newState = (Function2IconState)obj;

        // A linear 0.3-second position tween is added on first use.
        if(_tweenUIPosition == null)
        {
            _tweenUIPosition = _containerGo.AddMissingComponent<TweenUIPosition>();
            _tweenUIPosition.method = Tweener.Method.Linear;
            _tweenUIPosition.duration = 0.3f;
        }
        // Resetting first makes each change replay from its start point.
        _tweenUIPosition.ResetToBeginning();
        // A state other than these two keeps the previous from and to, so PlayForward replays the
        // last slide direction.
        if (newState == Function2IconState.ShowIconAndHideFight)
        {
            _tweenUIPosition.from = _showPos;
            _tweenUIPosition.to = _hidePos;
        }
        else if(newState == Function2IconState.ShowAll)
        {
            _tweenUIPosition.from = _hidePos;
            _tweenUIPosition.to = _showPos;
        }
        _tweenUIPosition.PlayForward();
        
    }

    private void SetContainerPos()
    {
        // Snaps the container with no animation. Any state other than the two checked leaves it
        // where it is.
        if (GlobalDefine.MainUIState == Function2IconState.ShowAll)
        {
            _containerRT.anchoredPosition3D = _showPos;
        }
        else if (GlobalDefine.MainUIState == Function2IconState.ShowIconAndHideFight)
        {
            _containerRT.anchoredPosition3D = _hidePos;
        }
    }

    #region event
    protected override void OnShow()
    {
        base.OnShow();
        // The boss info window is shown with this one and hidden again in OnHide.
        UIManager.Instance.ShowWnd<WndBossInfo>();

        HandleExtraVisible();


        // Re-evaluates map-info visibility and the fight-time window for the current dungeon.
        UpdateIconStateImmediate();
        // Reset closes the panel, then the state saved in OnHide is restored; on the first show
        // lastIsOpen is false.
        _damageInfoView.Reset();
        _damageInfoView.IsOpen = lastIsOpen;
        // Starts damage recording; OnHide sends the matching stop event.
        EventManager.Send(EventEnum.StartDamageInfoRecord);

        // These battle scenes hide the exit button, unless the player is an observer, whom
        // ChangeExitBtn always shows it to.
        if (SceneControl.IsInGuildBattleFightScene
            || SceneControl.IsInGuildEliteBattleScene
            || SceneControl.IsInHunteFightScene)
        {
            ChangeExitBtn(false);
        }


        // The counter restarts from zero on every show, and the text is set to zero at once
        // instead of waiting for the first tick.
        RemoveDungeonTimer();
        AddDungeonTimer();
        _mapPosText.text = Util.FormatTime(_seconds, TimeFormatType.Min_Sec);

        if (SceneControl.IsInWhoIsKingBattleScene||SceneControl.IsInGuildManorBattleScene)
        {
            //帮主战
            ChangeExitBtn(false);
        }

        SetHandUpBtnActive();

    }

    protected override void OnHide()
    {
        base.OnHide();
        UIManager.Instance.HideWnd<WndBossInfo>();
        // The exit button is re-shown directly here, bypassing ChangeExitBtn, so
        // curShowExitInDungeon keeps its last value.
        isShowConScore = false;
        conScore.SetActive(false);
        _exitBtn.gameObject.SetActive(true);
        curShowTimeInDungeon = false;
        // Stops the counter and resets it to zero seconds.
        TimerManager.UnRegist(_lastTimerId);
        _lastTimerId = -1;
        _seconds = 0;

        // Saves whether the damage panel was open, then closes it, which also unregisters its
        // event listeners.
        lastIsOpen = _damageInfoView.IsOpen;
        _damageInfoView.IsOpen = false;

        EventManager.Send(EventEnum.StopDamageInfoRecord);

    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited); //进入新场景就set
        EventManager.Regist(EventEnum.OnDungeonIdChange, OndungeChangeHander); //每次副本id改变之后就调用重新刷新
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.OnDungeSoreChange, OnDungeSoreChangeHander);
        EventManager.Regist(EventEnum.OnBossBirthEffect, OnBossBirthEffect);
        EventManager.Regist(EventEnum.OnGuideBossDead, OnGuideBossDeadHander);
        EventManager.Regist(EventEnum.OnSelfObserverChange, OnSelfObserverChangeHander);

        // Exit clicks go through the death and fight checks in ExitBtnClickHandler.
        _exitBtn.onClick.AddListener(ExitBtnClickHandler);
    }

    private void UpdateIconStateImmediate()
    {
        if (null != _mapInfoGo)
        {
            // Map info is visible only in the Hide icon state and outside the guild manor battle
            // scene.
            _mapInfoGo.SetActive(_curFightIconState == FightIconState.Hide && !SceneControl.IsInGuildManorBattleScene);
        }

        // Reads the dungeon id through MainRole's sync data without null checks, so those must
        // exist here.
        int dungeonid = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        ConfigDungeonconfig _configDungeonconfig = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonid);
        // Without a dungeon config, the time window changes only when the time flag is set, for
        // example by RefreshSceneName in an arena. With a config, the dungeon type must also pass
        // IsShowAreanTime.
        if (_configDungeonconfig == null)
        {
            if (curShowTimeInDungeon)
                CheckAreanTime(_curFightIconState == FightIconState.Hide);
            return;
        }
        else
        {
            if (IsShowAreanTime(_configDungeonconfig.DungeonType) && curShowTimeInDungeon)
                CheckAreanTime(_curFightIconState == FightIconState.Hide);
        }
    }

    /// <summary>
    /// 点击退出副本
    /// </summary>
    private void ExitBtnClickHandler()
    {
        // A dead role cannot leave. Tip 1022 is shown and nothing else happens.
        if (RoleControl.MainRole.RoleBaseData.IsDead)
        {
            //死亡状态不能立即退出
            QuickTips.ShowErrorMsg(1022);

            return;
        }


        // In scenes that need a fight check, a player target blocks the exit, a monster target
        // asks for confirmation first, and any other non-none target blocks silently.
        if (SceneControl.IsInSceneExitCheckFightType)
        {
            RoleControl.FightTargetType fightType;
            // The target type comes back through the out parameter.
            _roleControl.GetFightingTargetType(out fightType);
            if (fightType != RoleControl.FightTargetType.none)
            {


                if (fightType == RoleControl.FightTargetType.player)
                {
                    //玩家死战不退
                    QuickTips.ShowErrorMsg(820016);
                    return;
                }

                if (fightType == RoleControl.FightTargetType.monster)
                {
                    //弹确认框，确实需要退出
                    StackConfirmInfo stackConfirmInfo = StackConfirmInfo.Get();
                    stackConfirmInfo._content = LanguageManager.GetError(820017);
                    // The exit runs only if the player confirms.
                    stackConfirmInfo._callbackOK = (id) =>
                    {
                        DoExit();
                    };
                    WndStackConfirm.Show(stackConfirmInfo);
                    return;
                }
                return;
            }
        }

        DoExit();
    }


    private void DoExit()
    {
        // The lantern festival scene moves the player to the main city at the origin instead of
        // requesting to leave the copy.
        if (SceneControl.IsInLanternFestivalScene)
        {
            ModelManager.Get<SceneModel>().PassPlayer(SceneConst.Scene_Main_City, Vector3.zero, null, ScenePassPlayerType.Normal, false);
            return;
        }
        if (SceneControl.IsInMasterBudoBattleScene)
        {
            // The master budo battle leaves through its own quit request and sends no exit event.
            ModelManager.Get<MasterBudoMsg>().ReqQuitMasterBudo();
        }
        else if (SceneControl.IsRareAnimals)
        {
            // The rare-animal scene asks for confirmation; OK requests the leave and sends
            // EXIT_COPY_CLICK, the same as the default path.
            WndCommonConfirm wnd = ViewManager.Get<WndCommonConfirm>();
            wnd.SetInfo(LanguageManager.GetWord(1000812),
                LanguageManager.GetWord(1000813),
                          () =>
                          {
                              _dungeonModel.RequestLeaveCopy(true);
                              EventManager.Send(EventEnum.EXIT_COPY_CLICK);
                          },
                          null, 0, 0, ConfirmTickType.Cancel);
        }
        else
        {
            ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            EventManager.Send(EventEnum.EXIT_COPY_CLICK);
        }
    }




    /// <summary>
    /// 记录点击"伤害统计"按钮是否为【开】状态
    /// </summary>
    private bool lastIsOpen;
    /// <summary>
    /// Invoked by the sub-view on each refresh. The score hides while the panel is open and
    /// returns, if the dungeon has one, when it closes, so the two never show together.
    /// </summary>
    private void OnClickDamageInfoOpenBtn(bool isOpen)
    {
        if (isOpen)
            conScore.SetActive(false);
        else
            conScore.SetActive(isShowConScore);
    }
    private bool IsShowAreanTime(int dungeonType)
    {
        // Returns false for dungeon types 25, 3, 29 and 32, and true for any other type. For
        // example, type 3 gives false, so no time window is managed for it.
        int[] arr =  {25, 3, 29, 32};
        foreach (int t in arr)
        {
            if (t == dungeonType)
                return false;
        }
        return true;
    }

    /// <summary>
    /// 记录还能否分数为空
    /// </summary>
    private bool isShowConScore;

    /// <summary>
    /// 副本改变
    /// </summary>
    /// <param name="obj"></param>
    private void OndungeChangeHander(object obj)
    {
        // Drops the old timer before reading the new config; both branches then start a fresh one
        // from zero.
        RemoveDungeonTimer();

        // The payload must be an int dungeon id; InitUI also calls this directly with the current
        // id.
        int dungeonId = (int)obj;
        ConfigDungeonconfig configDungeonconfig = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonId);

        if (configDungeonconfig != null)
        {
            // UIShowType 1 shows the exit button; any other value hides it unless the player is an
            // observer.
            ChangeExitBtn(configDungeonconfig.UIShowType == 1);

            isShowConScore = configDungeonconfig.SuccScore > 0;

            if (!_damageInfoView.IsOpen)
                conScore.SetActive(isShowConScore);
            else
                conScore.SetActive(false);

            maxSore = configDungeonconfig.SuccScore;
            // Resets the label to zero out of the maximum. For example, SuccScore 100 gives
            // "0/100".
            OnDungeSoreChangeHander(0);
            // A positive LimitTime shows the fight-time window with that limit, unless the dungeon
            // type is excluded, in which case the window is left alone here.
            bool showLimitTime = configDungeonconfig.LimitTime > 0;
            curShowTimeInDungeon = showLimitTime;

            if (IsShowAreanTime(configDungeonconfig.DungeonType))
                CheckAreanTime(showLimitTime, configDungeonconfig.LimitTime);

            _mapNameText.text = configDungeonconfig.Name;
            AddDungeonTimer();
        }
        else
        {
            if (SceneControl.CurScene != null)
            {
                // With no dungeon config, the name comes from the current scene's map config, and
                // the timer still restarts.
                var _configMapConfig = SceneControl.CurScene._configMapConfig;
                _mapNameText.text = _configMapConfig.Name;
            }
            RemoveDungeonTimer();
            AddDungeonTimer();
        }
    }

    /// <summary>
    /// 移除副本计时器
    /// </summary>
    private void RemoveDungeonTimer()
    {
        if (_lastTimerId != -1)
        {
            TimerManager.UnRegist(_lastTimerId);
            _lastTimerId = -1;
        }
    }

    /// <summary>
    /// 添加副本计时器
    /// </summary>
    private void AddDungeonTimer()
    {
        _seconds = 0;
        // A one-second interval repeated int.MaxValue times, so it keeps ticking until it is
        // unregistered.
        _lastTimerId = TimerManager.Regist(1.0f, ChangeTime, int.MaxValue);
    }

    private void ChangeTime(int timerId)
    {
        // Each tick adds one second. For example, after 75 ticks the text shows 75 seconds in
        // minutes-and-seconds form.
        _seconds++;
        if (null != _mapNameText)
        {
            _mapPosText.text = Util.FormatTime(_seconds, TimeFormatType.Min_Sec);
        }
    }

    /// <summary>
    /// boss动画
    /// </summary>
    /// <param name="obj"></param>
    private void OnBossBirthEffect(object obj)
    {
        // The entrance effect plays only while the window is visible and its game object exists,
        // offset 400 units on x.
        if (IsVisible && CachedGo != null)
        {
            UIEffect.CreateUIEffect(this, "sfx/prefabs/ui_gaoshoudengchang_01", "", 2, new Vector2(400, 0));
        }
    }

    private void OnGuideBossDeadHander(object obj)
    {
        // When the guide boss dies, the exit button is revealed.
        ChangeExitBtn(true);
    }

    private void OnSelfObserverChangeHander(object obj)
    {
        // Re-applies the remembered exit visibility, which ChangeExitBtn forces on for observers.
        ChangeExitBtn(curShowExitInDungeon);

        SetHandUpBtnActive();
    }

    private void SetHandUpBtnActive()
    {
        // Reads SelfData without the null check that ChangeExitBtn uses.
        bool isObserver = RoleControl.SelfData.IsObserver;
        if (_fightObjGo != null)
        {
            // Observers do not get the auto-fight controls.
            _fightObjGo.SetActive(!isObserver);
        }
    }

    private void OnDungeSoreChangeHander(object obj)
    {
        // The payload is the current score. When maxSore is 0 the label keeps its previous text.
        if (this._lblSore != null)
        {
            if (this.maxSore > 0)
            {
                this._lblSore.text = obj.ToString() + "/" + this.maxSore;
            }
        }
    }

    /// <summary>
    /// 修改退出副本按键的显示
    /// </summary>
    /// <param name="isShow"></param>
    private void ChangeExitBtn(bool isShow)
    {
        // Observers always see the exit button, and that forced value is stored as the remembered
        // state.
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver)
        {
            isShow = true;
        }
        curShowExitInDungeon = isShow;
        this._exitBtn.gameObject.SetActive(curShowExitInDungeon);
    }

    /// <summary>
    /// 检测是否要改变显示时间
    /// </summary>
    /// <param name="isShow"></param>
    /// <param name="_LimitTime"></param>
    private void CheckAreanTime(bool isShow, int _LimitTime = 0)
    {

        if (isShow)
        {
            // The limit is pushed only when positive; otherwise the window shows with whatever
            // limit it already had.
            if (_LimitTime > 0)
                ViewManager.Get<WndFightTime>().ShowLimitTime(_LimitTime);
            UIManager.Instance.ShowWnd<WndFightTime>();
        }
        else
            UIManager.Instance.HideWnd<WndFightTime>();
    }

    #endregion

    private void OnSceneInited(object obj)
    {
        RefreshSceneName();
        this.UpdateIconStateImmediate();
        SetHandUpBtnActive();
    }

    private void HandleExtraVisible()
    {
        // The damage view is active by default and switched off in the guide, inception and guild
        // manor battle scenes.
        _damageInfoView.isActive = true;
        //任务副本中不显示伤害统计
        if (SceneControl.IsInGuideScene || SceneControl.IsInInceptionScene || SceneControl.IsInGuildManorBattleScene)
        {
            _damageInfoView.isActive = false;
        }
    }

    private void OnSceneLoaded(object obj)
    {
        // Non-battle scenes are ignored entirely, so hidden-state elements keep their values.
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }

        HandleExtraVisible();
        RemoveDungeonTimer();
        AddDungeonTimer();
        this.UpdateIconStateImmediate();

        // Non-battle scenes returned earlier, so the container always snaps to the shown position
        // here.
        if (_containerRT != null)
        {
            if (SceneControl.IsInBattleScene)
            {
                _containerRT.anchoredPosition3D = _showPos;
            }
            else
            {
                _containerRT.anchoredPosition3D = _hidePos;
            }
        }
    }


    private void RefreshSceneName()
    {
        if (SceneControl.IsInAreanScene)
        {
            // Arena scenes turn the time flag on and show the window with a limit of 180.
            curShowTimeInDungeon = true;
            CheckAreanTime(true, 180);
        }

        if (null == CachedGo)
        {
            return;
        }

        if (SceneControl.IsInBattleScene)
        {
            ConfigMap _configMapConfig = SceneControl.CurScene.configMap;
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Changing role hides this window.
        IsVisible = false;

    }

    public override void Dispose()
    {
        base.Dispose();

        // Empties the type-object list; a later InitUI adds three new entries.
        _goAutoFightTypeList.Clear();
    }
}


/// <summary>
/// A collapsible damage-ranking panel. Its event listeners are registered only while it is open,
/// and its rows feed a GridScroller that reuses row objects.
/// </summary>
public class DamageInfoSubView : BaseSubView
{
    private bool _isOpen;

    private Text txt_title;

    private GameObject tips;

    private GameObject _tipPanel;
    private Text _txtTip;

    private ButtonHelper _btnOpen;
    private ButtonHelper _btnClose;

    private GridScroller _gridScroller;

    /// <summary>
    /// Maps each reused row transform to its item wrapper, created the first time the scroller
    /// hands over that transform.
    /// </summary>
    Dictionary<Transform, DamageInfoItem> _showItemDic;

    private GameObject _page;
    /// <summary>
    /// Current rows; in some scenes this points directly at a PlayerDamageInfo list instead of a
    /// new list.
    /// </summary>
    private List<DamageInfoData> _dataList;

    private GameObject _goSwitch;

    /// <summary>
    /// Chooses the data source and title: Attack, Defend or RareAnimals.
    /// </summary>
    public DamageInfoPageType pageType = DamageInfoPageType.Attack;

    public bool IsOpen
    {
        get { return _isOpen; }
        set
        {
            // Opening registers the update, drop, press and release listeners. Closing unregisters
            // all of them, including the ones registered only in some scenes.
            if (value)
            {
                EventManager.Regist(EventEnum.UpdateDamageInfo, UpdateDamageInfo);
                EventManager.Regist(EventEnum.OnBossDropChanged, ListenWorldBossDropChanged);
                EventManager.Regist(EventEnum.OnDown, OnDownOpen);
                EventManager.Regist(EventEnum.OnUp, OnUpClose);

                // Character creation and deletion matter only in maps that count damage by boss,
                // so they are listened for only there.
                if (SceneControl.CurScene.IsMapDamageCountByBoss())//只有是在野外 才需要监听 玩家创建删除
                {
                    EventManager.Regist(EventEnum.onCreatedChar, OnCreateChar);
                    EventManager.Regist(EventEnum.onDelChar, OnDelChar);
                }

                // Nation war scenes also refresh on their own damage-update event.
                if (ModelManager.Get<NationWarModel>().IsInNationWarBattleScene())
                {
                    EventManager.Regist(EventEnum.OnNationWarDamageUpdate, UpdateDamageInfo);
                }
            }
            else
            {
                EventManager.UnRegist(EventEnum.UpdateDamageInfo, UpdateDamageInfo);
                EventManager.UnRegist(EventEnum.OnBossDropChanged, ListenWorldBossDropChanged);
                EventManager.UnRegist(EventEnum.OnDown, OnDownOpen);
                EventManager.UnRegist(EventEnum.OnUp, OnUpClose);
                EventManager.UnRegist(EventEnum.onCreatedChar, OnCreateChar);
                EventManager.UnRegist(EventEnum.onDelChar, OnDelChar);
                EventManager.UnRegist(EventEnum.OnNationWarDamageUpdate, UpdateDamageInfo);
            }
            // The state is stored after the listeners change. The buttons then swap, and
            // UpdateView refreshes the list and invokes clickOpenCallBack.
            _isOpen = value;
            _btnOpen.SetVisible(!value);
            _btnClose.SetVisible(value);

            UpdateView();
        }
    }

    public DamageInfoSubView(GameObject go) : base(go)
    {

    }

    protected override void InitView()
    {
        txt_title = GetComponent<Text>("Page/Title");
        _goSwitch = GetGameObject("Page/Switch");
        // The switch starts hidden, and both branches below keep it hidden.
        _goSwitch.SetActive(false);
        _dataList = new List<DamageInfoData>();

        _page = GetGameObject("Page");
        tips = GetGameObject("Tips");
        tips.Search<Text>("Text").text = LanguageManager.GetWord(320005);
        //野外妖兽不显示
        if (SceneControl.IsRareAnimals)
        {
            // In rare-animal scenes the page is fixed to RareAnimals; anywhere else it starts on
            // Attack.
            pageType = DamageInfoPageType.RareAnimals;
            _goSwitch.SetActive(false);
        }
        else
        {
            pageType = DamageInfoPageType.Attack;
            _goSwitch.SetActive(false);
        }

        _showItemDic = new Dictionary<Transform, DamageInfoItem>();
        GameObject scrollView = _page.Search("ScrollView");
        // The scroller scrolls vertically, clones the "item" template into "grid", and calls
        // OnScrollChange for each row it shows.
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);

        _tipPanel = GetGameObject("Page/tipPanel");
        _txtTip = _tipPanel.Search<Text>("tip");

        _btnOpen = new ButtonHelper(GetGameObject("btnOpen"));
        _btnClose = new ButtonHelper(_page.Search("btnClose"));

        _btnOpen.SetClickEvent(() =>
        {
            IsOpen = true;
        });
        _btnClose.SetClickEvent(() =>
        {
            IsOpen = false;
        });

        // The panel starts closed, which runs the unregister branch and one refresh.
        IsOpen = false;
    }

    void OnScrollChange(Transform trans, int index)
    {
        DamageInfoItem item;
        // A wrapper is built once per pooled transform and reused afterwards.
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new DamageInfoItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // The index is expected to lie within _dataList, whose count is passed to the scroller in
        // UpdateList.
        DamageInfoData data = this._dataList[index];
        DamageInfoItem itme = this._showItemDic[trans];
        itme.SetData(index, data);
        // The captain flag shows only in rare-animal scenes.
        itme.ShowCaptainFlag(SceneControl.IsRareAnimals);

    }

    private void OnCreateChar(object obj)
    {
        if (!SceneControl.CurScene.IsMapDamageCountByBoss())
        {
            return;
        }

        RoleMonster roleMonster = obj as RoleMonster;

        // Only monster creations trigger a refresh; other characters are ignored.
        if (roleMonster != null)
        {
            UpdateList();
        }
    }

    private void OnDelChar(object obj)
    {
        if (SceneControl.CurScene.IsMapDamageCountByBoss())//只有是在野外才有作用
        {
            UpdateList();
        }
    }

    bool isOpenDown = false;
    bool isCloseDown = false;

    private void OnDownOpen(object obj)
    {
        // While pressed, the tips show; they hide on release through OnUpClose.
        isOpenDown = true;
        tips.SetActive(true);
    }

    private void OnDownClose(GameObject go)
    {
        isCloseDown = true;
        tips.SetActive(true);
    }

    private void OnUpOpen(GameObject go)
    {
        isOpenDown = false;
        tips.SetActive(false);
    }

    private void OnUpClose(object obj)
    {
        isCloseDown = false;
        tips.SetActive(false);
    }

    private void OnClickSwitch(GameObject go)
    {
        if (SceneControl.IsRareAnimals)
        {
            pageType = DamageInfoPageType.RareAnimals;
        }
        else
        {

            // The page toggles between Attack and Defend, except in rare-animal scenes, which
            // always use RareAnimals.
            pageType = pageType == DamageInfoPageType.Attack ? DamageInfoPageType.Defend : DamageInfoPageType.Attack;
        }

        UpdateView();
    }

    private void UpdateDamageInfo(object obj)
    {
        UpdateList();
    }

    private void UpdateView()
    {
        // Attack and RareAnimals use title word 1000814; Defend uses 1000815.
        if (pageType == DamageInfoPageType.Attack || pageType == DamageInfoPageType.RareAnimals)
        {
            txt_title.text = LanguageManager.GetWord(1000814);
        }
        else
        {
            txt_title.text = LanguageManager.GetWord(1000815);
        }

        _page.SetActive(IsOpen);

        // Tells the host window the open state, so it can hide or restore the score.
        if (clickOpenCallBack != null)
        {
            clickOpenCallBack(IsOpen);
        }

        UpdateList();
        UpdateTip();
    }

    private void UpdateTip()
    {
        if (_tipPanel == null)
        {
            return;
        }

        if (SceneControl.CurScene == null)
        {
            return;
        }

        string str = SceneControl.CurScene._configMapConfig.damagecountshow;
        // The tip panel shows only when the current map config has non-empty damagecountshow text,
        // which it then displays.
        _tipPanel.SetActive(!(string.IsNullOrEmpty(str)));

        if (!string.IsNullOrEmpty(str))
        {
            _txtTip.text = str;
        }
    }


    private void UpdateList()
    {
        // A closed panel skips rebuilding; opening it triggers UpdateView and so rebuilds the
        // list.
        if (IsOpen)
        {

            // The source is picked in this order: the rare-animal page, boss-counted maps, nation
            // war, and otherwise the attack or defend list.
            if (pageType == DamageInfoPageType.RareAnimals)
            {
                _dataList = PlayerDamageInfo.RareAnimalsList;
            }
            else if (SceneControl.CurScene.IsMapDamageCountByBoss())//查看掉落信息
            {
                _dataList = new List<DamageInfoData>();
                WorldBossModel worldBossModel = ModelManager.Get<WorldBossModel>();
                RoleControl roleControl = ControlManager.Get<RoleControl>();
                List<RoleMonster> bossList = roleControl.MonsterList.Where(v => v.isBoss).ToList();
                // If the drop map has entries, its first key picks the boss, which may not be
                // among the loaded bosses and then yields no rows. Otherwise the first loaded boss
                // is used.
                if (worldBossModel.DropHelper.BossDropPlayerIdMap.Count > 0 || bossList.Count > 0)
                {
                    uint bossId = 0;
                    RoleMonster boss = null;
                    if (worldBossModel.DropHelper.BossDropPlayerIdMap.Count > 0)
                    {
                        bossId = worldBossModel.DropHelper.BossDropPlayerIdMap.First().Key;
                        boss = bossList.FirstOrDefault(v => v.RoleBaseData._id == bossId);
                    }
                    else if (bossList.Count > 0)
                    {
                        boss = bossList.First();
                        bossId = boss._id;
                    }

                    // Rows are built only when the boss and its hurt list exist; otherwise the
                    // list stays empty.
                    if (boss != null && boss.RoleBaseData.SyncData != null && boss.RoleBaseData.SyncData.fight_info != null && boss.RoleBaseData.SyncData.fight_info.hurtlist != null)
                    {
                        var iter = boss.RoleBaseData.SyncData.fight_info.hurtlist.GetMapIEnumerator();
                        while (iter.MoveNext())
                        {
                            game_common.net_msg.HateData hateData = iter.Current.Value as game_common.net_msg.HateData;
                            if (hateData != null)
                            {
                                DamageInfoData item = new DamageInfoData();
                                // Marks the local player's row.
                                item.isSelf = hateData.obj_uid == RoleControl.SelfPlayerID;
                                item.playerId = hateData.obj_uid;
                                item.name = hateData.obj_name;
                                item.value = hateData.hurt_value;
                                item.masteruid = bossId;
                                _dataList.Add(item);
                            }
                        }

                        // Sorts by damage, highest first. For example, 500, 1200 and 800 become
                        // 1200, 800 and 500.
                        _dataList = _dataList.OrderByDescending(v => v.value).ToList();
                    }
                }

            }
            else if(ModelManager.Get<NationWarModel>().IsInNationWarBattleScene())
            {
                _dataList = new List<DamageInfoData>();
                // Nation war rows are per server: a row is marked self when its fore_id equals the
                // logged-in server's, and its name comes from the server info.
                uint myServerId = ModelManager.Get<LoginModel>().loginedServerForeId;
                ModelManager.Get<NationWarModel>().RankHelper.DamageRankList.Foreach((v, index) =>
                {
                    DamageInfoData item = new DamageInfoData()
                    {
                        isSelf = v.fore_id == myServerId,
                        playerId = (uint)v.fore_id,
                        name = GameConfig.GetServerInfoByID(v.fore_id.ToString()).name,
                        value = v.damage
                    };
                    _dataList.Add(item);
                });
            }
            else
            {
                // Attack and Defend pages read PlayerDamageInfo's lists directly.
                _dataList = pageType == DamageInfoPageType.Attack ? PlayerDamageInfo.DamageList : PlayerDamageInfo.DefendList;
            }

            // Resizes the scroller, which then calls OnScrollChange for the visible rows.
            _gridScroller.UpdateItemCount(_dataList.Count);
        }
    }

    private void ListenWorldBossDropChanged(object obj)
    {
        UpdateList();
    }

    public System.Action<bool> clickOpenCallBack;
    public void Reset()
    {
        // Closes the panel and hides the tips; the host calls this on show before restoring the
        // saved open state.
        IsOpen = false;
        tips.SetActive(false);
    }
}
