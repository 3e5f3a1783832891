/*
 * Drives the battle skill bar: seven icon slots under a container, plus an observer tab button, a
 * change button and a lock-target button. Init subscribes to a set of game events and Dispose
 * unsubscribes exactly the same set. InitUI builds the slots. OnShow and the role-created and
 * skill-data events rebuild the skill id list from the main role, push each skill's config and
 * cooldown into the slot named by its skillOrder, and lock slots left empty. Slot 4 is never
 * switched on, and slot 6 holds the artifact skill, whose visibility follows the map config and
 * observer state. The container slides between a shown and a hidden offset with the main UI state,
 * and Update ticks every icon each frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// 场景技能显示窗口
/// </summary>
public class WndSceneSkill : WndBase
{
    /**********************战斗技能图标**************************/
    private const int SKILL_NUM = 7;
    /// <summary>
    /// Index of the artifact slot, which must stay below SKILL_NUM. Only this slot gets the career
    /// energy effect and the map-driven visibility in SetArtifactSkillIconActive.
    /// </summary>
    public const int ARTIFACT_SKILL_PLACE = 6;

    /// <summary>
    /// 不显示的技能位置
    /// </summary>
    private List<int> _filterSkillPlaces = new List<int> { 4 };
    /// <summary>
    /// 所有技能图标列表
    /// </summary>
    public List<SceneSkillIcon> _skillIconList = new List<SceneSkillIcon>();

    /// <summary>
    /// One flag per slot, parallel to _skillIconList. Each entry is added alongside its icon in
    /// InitSkillIconList, and UpdateSkills uses the list as scratch marks.
    /// </summary>
    private List<bool> _skillIconsLockTag = new List<bool>();

    /// <summary>
    /// 技能id列表
    /// </summary>
    private List<int> _skillIdList = new List<int>();

    /// <summary>
    /// Moved directly by SetContainerPos, or through the tween by OnMainUIStateChange.
    /// </summary>
    private RectTransform _containerRT;

    /// <summary>
    /// 自动战斗按钮边上的特效
    /// </summary>
    private GameObject _autoBtnEff;

    /// <summary>
    /// 自动目标切换按钮特效
    /// </summary>
    private GameObject _autoChangeBtnEff;

    private Vector3 _showPos = new Vector3(0, 0, 0);
    /// <summary>
    /// The hidden position is 350 units along x from the shown one, sliding the bar aside.
    /// </summary>
    private Vector3 _hidePos = new Vector3(350, 0, 0);
    private UIButton btnTabObserver;
    private UIButton btnChange;

    /// <summary>
    /// Ids already chosen by recent lock-target clicks. They are excluded from the next search so
    /// that repeated clicks step through different targets. The set is cleared when a search finds
    /// nothing new, or when the timer set by the last click fires.
    /// </summary>
    private HashSet<uint> _selectedRoleIdMap = new HashSet<uint>();
    /// <summary>
    /// Ordering rules handed to SkillUtil.FindTargetIdByParams. Each entry pairs a comparer name
    /// with its parameter, and every number is stored as a double.
    /// </summary>
    private List<object> _compareList = new List<object>
	{
		new List<object>{"CompareTargetType",new List<object>
		{
            2d,
            4d,
			3d,
		}},
		new List<object>{"CompareTargetHp", -1d},
		new List<object>{"CompareTargetDistance", -1d},
	};
    /// <summary>
    /// Target type filter for the same search, also stored as doubles.
    /// </summary>
    private List<object> _searchTargetTypes = new List<object> { 1d, 2d };

    /// <summary>
    /// Energy value passed to SetInfo by UpdateSkills. RefreshSkillView resets it to 0 before each
    /// rebuild.
    /// </summary>
    private float maxEnergy = 0;

    private TweenUIPosition _tweenUIPosition;                     //缓动动画提 
    /// <summary>
    /// -1 means no pending timer. DelTimer unregisters any pending timer and restores -1.
    /// </summary>
    private int delayTimer = -1;
    private bool lastAuto = true;
    private RoleControl _roleControl;
    /// <summary>
    /// 0 means no pending reset timer for the lock-target exclusion set.
    /// </summary>
    private int _selectionTimerId;

    public override void Init()
    {
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.mainui;
        _roleControl = ControlManager.Get<RoleControl>();
        // Dispose unregisters each of these handlers. Any event added here must also be removed
        // there, or its handler keeps firing after the window is gone.
        EventManager.Regist(EventEnum.OnSkillDataInit, OnSyncSelfInited);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onAddFightSkill, OnAddFightSkill);
        EventManager.Regist(EventEnum.onRemoveFightSkill, OnRemoveFightSkill);
        EventManager.Regist(EventEnum.SynSkillCdUpdate, SynSkillCdUpdate);
        EventManager.Regist(EventEnum.OnSkillWaitStart, ShowSkillEffect);
        EventManager.Regist(EventEnum.OnSkillWaitEnd, RemoveSkillEffect);
        EventManager.Regist(EventEnum.SendAIState, OnAiStateChange);
        EventManager.Regist(EventEnum.SendObserverAIState, OnAiStateChange);
        EventManager.Regist(EventEnum.OnSelfBuffStateChange, OnSelfBuffStateChange);
        EventManager.Regist(EventEnum.OnSelfObserverChange, OnSelfObserverChangeHander);
        EventManager.Regist(EventEnum.ChangeGrayscaleEffect, OnSeldDiead);
        EventManager.Regist(EventEnum.OnSkillKeyDown, OnKeyDown);
        EventManager.Regist(EventEnum.OnMobaStateChangeEd, OnMobaStateChangeEdHander);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnMainRoleCreated);
        EventManager.Regist(EventEnum.onChangeSkill, OnChangeSkill);
        EventManager.Regist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
        EventManager.Regist(EventEnum.onMainRoleFightModeChanged, OnFightModeChanged);
    }

    private void OnMainRoleCreated(object obj)
    {
        InitSkillIds();
    }

    /// <summary>
    /// 首次自己数据初始化
    /// </summary>
    private void OnSyncSelfInited(object obj)
    {
        InitSkillIds();
    }

    /// <summary>
    /// 场景加载完
    /// </summary>
    private void OnSceneLoaded(object obj)
    {
        // An observer skips the change-button and artifact setup entirely.
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver)
        {
            return;
        }

        // SetArtifactSkillIconActive reads CurScene without a check, so this guard must stay ahead
        // of that call.
        if (SceneControl.CurScene == null)
        {
            return;
        }
        bool isNewbie = SceneControl.IsInNewbieScene(SceneControl.CurScene.SceneId);
        if (btnChange != null)
        {
            // In a newbie scene the change button is hidden; this method never shows it again.
            if (isNewbie)
                btnChange.gameObject.SetActive(false);
        }
        SetArtifactSkillIconActive();
    }


    /// <summary>
    /// 初始化技能id列表
    /// </summary>
    private void InitSkillIds()
    {
        // UpdateSkills reads _skillIdList, so the list has to be rebuilt first.
        UpdateSkillIdList();
        UpdateSkills();
    }

    /// <summary>
    /// 更新技能Id列表, ★需要使用combo技能的第一个技能替换原技能★
    /// </summary>
    private void UpdateSkillIdList()
    {
        // The list is rebuilt from scratch from the main role's skill set, and MainRole is
        // dereferenced directly, so it must exist. Skills with a combo list keep only the combo's
        // first member, so one slot stands for the whole chain; owning combo [101, 102, 103] adds
        // only 101.
        _skillIdList.Clear();
        RoleSelf mainRole = RoleControl.MainRole;
        HashSet<Int32>.Enumerator iter = mainRole.GetSkillIdIter();
        while (iter.MoveNext())
        {
            int skillId = iter.Current;
            ConfigSkillconfig skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
            if (skillConfig.ComboSkill == null)
            {
                _skillIdList.Add(skillId);
            }
            else
            {
                // A skill missing from its own combo list gets index -1 and is dropped as well.
                int comboIndex = skillConfig.ComboSkill.IndexOf(skillId);
                if (comboIndex == 0)
                {
                    _skillIdList.Add(skillId);
                }
            }
        }
    }

    /// <summary>
    /// 加载并初始化窗口
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        GameObject go = GetGameObject("container");
        _containerRT = go.GetComponent<RectTransform>();
        // AddMissingComponent reuses a tween already on the container. The tween is set to a 0.3
        // linear slide for OnMainUIStateChange.
        _tweenUIPosition = UGUITools.AddMissingComponent<TweenUIPosition>(go);
        _tweenUIPosition.duration = 0.3f;
        _tweenUIPosition.method = Tweener.Method.Linear;

        btnTabObserver = GetGameObject("container/btnTabObserver").AddComponent<UIButton>();
        btnChange = GetGameObject("container/btnChange").AddComponent<UIButton>();
        btnChange.gameObject.SetActive(false);
        GameObject btnLockTargetObj = GetGameObject("container/imgLockTarget");
        UIButton.Get(btnLockTargetObj)._onClick = LockTargetClickHandler;
        // InitSkillIconList reads the main role's career from its sync data, so that data must
        // exist by the time InitUI runs.
        InitSkillIconList();

        InitEvent();

        GrayBtnTab();
        SetWebUI();
    }


    private void SetWebUI()
    {
    }

    private void InitEvent()
    {
        btnTabObserver._onClick = OnClickTabServer;
        btnChange._onClick = OnClickChangeFouces;
    }

    private void InitSkillIconList()
    {
        for (int i = 0; i < SKILL_NUM; ++i)
        {
            // Slot i binds to child "container/skill" + i, so the prefab needs skill0 to skill6.
            // Three effects are loaded per slot and handed to the icon through its load callbacks.
            SceneSkillIcon sceneSkillIcon = new SceneSkillIcon(GetGameObject("container/skill" + i));
            AddEffect("sfx/prefabs/ui_jinengzhixing", "container/skill" + i, new Vector2(0, 0), sceneSkillIcon.WaitEffectLoadCallBack);
            AddEffect("sfx/prefabs/ui_dianji", "container/skill" + i, new Vector2(0, 0), sceneSkillIcon.ClickEffectLoadCallBack);
            AddEffect("sfx/prefabs/ui_skillready", "container/skill" + i, new Vector2(0, 0), sceneSkillIcon.ReadyEffectLoadCallBack);
            // Filtered slots (index 4) are not switched on here and are also skipped by the
            // observer toggle.
            if (!_filterSkillPlaces.Contains(i))            // 隐藏以过滤的技能位置
            {
                sceneSkillIcon.isActive = true;
            }

            _skillIconList.Add(sceneSkillIcon);
            _skillIconsLockTag.Add(true);
        }
        // In the guide scene the last slot, which is the artifact slot, is switched off.
        if (_skillIconList.Count >= SKILL_NUM - 1 && SceneControl.IsInGuideScene)
        {
            _skillIconList[SKILL_NUM - 1].isActive = false;
        }

        int career = RoleControl.MainRole.RoleBaseData.SyncData.career;
        string effectName = GetCareerArifactEnergyEffectName(career);
        // The artifact slot gets one extra energy effect, chosen by the main role's career.
        AddEffect("sfx/prefabs/" + effectName, "container/skill" + ARTIFACT_SKILL_PLACE.ToString(), new Vector2(0, 0), _skillIconList[ARTIFACT_SKILL_PLACE].ArifactEffectLoadCallback);
    }

    string GetCareerArifactEnergyEffectName(int careerId)
    {
        // Careers 1000, 2000 and 4000 share one effect name, and 3000 and 5000 share the other.
        switch (careerId)
        {
            case 1000:
            case 2000:
            case 4000:
                return "ui_shenbingjineng_blue";
            case 3000:
            case 5000:
                return "ui_shenbingjineng_yellow";
        }
        return "";
    }

    private void OnAutoBtnClickHandler(GameObject go)
    {
        EventManager.Send(EventEnum.AutoFight);
    }

    private void GrayBtnTab()
    {
        if (RoleControl.MainRole != null && btnTabObserver != null)
        {
            // The tab button is grayed whenever the main role is not an observer, so it only looks
            // usable while observing.
            UGUITools.SetGray(btnTabObserver.gameObject, !RoleControl.MainRole._isObserver);
        }
    }

    private void OnClickTabServer(GameObject go)
    {
        EventManager.Send(EventEnum.ChangeFouces, false);
    }

    private void OnClickChangeFouces(GameObject go)
    {
       
    }
    private void OnFightModeChanged(object obj)
    {
    }

    private void LockTargetClickHandler(GameObject go)
    {
        // Each click cancels the pending reset, so the exclusion set survives for a full timer
        // period after the latest click.
        if (_selectionTimerId != 0)
        {
            TimerManager.UnRegist(_selectionTimerId);
            _selectionTimerId = 0;
        }
        // The first search skips ids already in _selectedRoleIdMap and uses range bounds 0 and
        // 999.
        uint selectedRoleId = SkillUtil.FindTargetIdByParams(RoleControl.MainRole, _searchTargetTypes, 0, 999, _compareList, _selectedRoleIdMap);
        // Once every candidate has been chosen, the set is cleared and the search repeated, so the
        // cycle restarts. With targets A and B, clicks pick A, then B; the third click finds
        // nothing new, clears the set and picks A again.
        if (selectedRoleId == 0)
        {
            _selectedRoleIdMap.Clear();
            selectedRoleId = SkillUtil.FindTargetIdByParams(RoleControl.MainRole, _searchTargetTypes, 0, 999, _compareList, _selectedRoleIdMap);
        }

        // Even with an empty exclusion set nothing was found, so a tip is shown and the selection
        // is left unchanged.
        if (selectedRoleId == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000816));
            return;
        }

        _roleControl.SetSelectdAttacker(selectedRoleId);
        _selectedRoleIdMap.Add(selectedRoleId);
        // If no further click arrives before this timer fires, the next click starts again from
        // the top-ranked target.
        _selectionTimerId = TimerManager.Regist(2, (timerId) =>
        {
            _selectionTimerId = 0;
            _selectedRoleIdMap.Clear();
        });
    }

    private void RefreshSkillView(object obj)
    {
        // The energy value is reset before the rebuild, so every SetInfo in UpdateSkills receives
        // 0.
        maxEnergy = 0;
        UpdateSkillIdList();
        UpdateSkills();
        // Replays the scene-loaded, observer and death handlers to re-apply button and slot
        // visibility on top of the fresh slot data.
        OnSceneLoaded(null);
        OnSelfObserverChangeHander(null);
        if (RoleControl.SelfData != null)
            OnSeldDiead(RoleControl.SelfData.IsDead);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The refresh needs the main role and its sync data. Without them the window shows but
        // keeps its previous slots and position.
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData.SyncData == null)
        {
            return;
        }
        RefreshSkillView(null);
        SetContainerPos();
    }

    /// <summary>
    /// 设置位置
    /// </summary>
    private void SetContainerPos()
    {
        // Battle scenes always show the bar. Elsewhere the position follows the main UI state, and
        // any other state leaves the container where it is.
        if (SceneControl.IsInBattleScene)
        {
            _containerRT.anchoredPosition3D = _showPos;
            return;
        }
        if (GlobalDefine.MainUIState == Function2IconState.ShowIconAndHideFight)
        {
            _containerRT.anchoredPosition3D = _hidePos;
            return;
        }

        if (GlobalDefine.MainUIState == Function2IconState.ShowIconAndShowFight)
        {
            _containerRT.anchoredPosition3D = _showPos;
        }
    }

    private void DelTimer()
    {
        if (delayTimer != -1)
        {
            TimerManager.UnRegist(delayTimer);
            delayTimer = -1;
        }
    }

    /// <summary>
    /// 更新技能图标
    /// </summary>
    private void UpdateSkills()
    {
        // Works in three passes: mark every slot as empty, clear the mark for each slot that
        // receives a skill, then lock the slots still marked. For example, skills with orders 0, 1
        // and 3 leave slots 2, 4, 5 and 6 locked.
        for (int i = 0, len = _skillIconsLockTag.Count; i < len; ++i)
        {
            _skillIconsLockTag[i] = true;
        }

        for (int i = 0, len = _skillIdList.Count; i < len; ++i)
        {
            int skillId = _skillIdList[i];
            ConfigSkillconfig skill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
            if (skill == null)
            {
                Log.LogError(string.Format("技能{0}不存在!", skillId));
                continue;
            }

            if (skill.SubType == 0 ||
                skill.SubType == 6)
            {
                //被动与主防技能时，不做显示。
                continue;
            }
            //skillOrder从0开始
            int skillOrder = skill.skillOrder;

            // A skillOrder past the last slot is skipped; with seven slots, order 7 is ignored.
            if (skillOrder >= _skillIconList.Count)
            {
                continue;
            }

            SceneSkillIcon sceneSkillIcon = _skillIconList[skillOrder];
            // When two skills share an order, the later one in the list overwrites the earlier in
            // that slot.
            _skillIconsLockTag[skillOrder] = false;
            // The config's per-cast time is only the fallback for when no main role exists;
            // otherwise the role's total cooldown is used.
            float cd = skill.conTimePerCast;
            if (RoleControl.MainRole != null)
            {
                cd = RoleControl.MainRole.GetSkillTotalCD(skillId);
            }
            sceneSkillIcon.SetInfo(skill, maxEnergy, cd);
        }

        for (int i = 0, len = _skillIconsLockTag.Count; i < len; ++i)
        {
            if (_skillIconsLockTag[i])
            {
                // Only slots left without a skill in this pass are locked here.
                _skillIconList[i].IsLocked = true;
            }
        }
    }

    private void OnAddFightSkill(object obj)
    {
        // Events that arrive before the UI is loaded are ignored.
        if (null == _go)
        {
            return;
        }
        // The payload is expected to be an IntPacker holding the skill id. The config's skillOrder
        // indexes the slot directly, so it must be below SKILL_NUM.
        int skillId = (obj as IntPacker)._i;
        ConfigSkillconfig skill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        //skillOrder从0开始
        int skillOrder = skill.skillOrder;
        float cd = RoleControl.MainRole.GetSkillTotalCD(skillId);
        // Unlike UpdateSkills, sub types are not filtered here, and energy is always passed as 0.
        _skillIconList[skillOrder].SetInfo(skill, 0, cd);
    }

    private void OnRemoveFightSkill(object obj)
    {
    }

    private void OnChangeSkill(object obj)
    {
        if (null == _go)
        {
            return;
        }
        int skillId = (obj as IntPacker)._i;
        ConfigSkillconfig skill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        //skillOrder从0开始
        int skillOrder = skill.skillOrder;
        float cd = RoleControl.MainRole.GetSkillTotalCD(skillId);
        // Updates the slot the same way as OnAddFightSkill, with the same payload and slot-index
        // expectations.
        _skillIconList[skillOrder].SetInfo(skill, 0, cd);
    }

    private void SetArtifactSkillIconActive()
    {
        // Requires a current scene; self data that is null counts as not an observer.
        ConfigMapconfig mapconfig = SceneControl.CurScene._configMapConfig;
        //是否可见
        bool isArtifactVisible = true;
        // Observer state only matters when a map config exists. With no config, the artifact stays
        // visible even for an observer; with a config, it shows only when artifactforbiden is 0
        // and the player is not observing.
        bool isObserver = RoleControl.SelfData != null && RoleControl.SelfData.IsObserver;
        if (mapconfig != null)
        {
            isArtifactVisible = mapconfig.artifactforbiden == 0 && !isObserver;
        }

        if (_skillIconList.Count >= ARTIFACT_SKILL_PLACE + 1 && _skillIconList[ARTIFACT_SKILL_PLACE] != null)
        {
            _skillIconList[ARTIFACT_SKILL_PLACE].isActive = isArtifactVisible;
        }

    }
    protected override void OnHide()
    {
        base.OnHide();
        // If the UI was never loaded, there is nothing to reset.
        if (null == CachedGo)
        {
            return;
        }

        for (int i = 0, len = _skillIconList.Count; i < len; i++)
        {
            _skillIconList[i].Hide();
        }
        // Clears the loading flags, any pending delay timer and the point-click effect, so the
        // next show starts from a fresh state.
        isLoading = false;
        isPlayed = false;
        isCloseLoading = false;
        DelTimer();
        if (effect_stayingpoint != null)
        {
            effect_stayingpoint.Dispose();
            effect_stayingpoint = null;
        }
    }

    /// <summary>
    /// 隐藏所有技能图标,战斗结束调用
    /// </summary>
    private void HideAllSkillIcon()
    {
        // Locks every slot, unlike UpdateSkills, which locks only the empty ones.
        for (int i = 0, len = _skillIconList.Count; i < len; i++)
        {
            _skillIconList[i].IsLocked = true;
        }
    }

    public override void Update()
    {
        for (int i = 0; i < _skillIconList.Count; i++)
        {
            _skillIconList[i].Update(TimerManager.UnscaleDeltaTime);
        }
    }

    private void ShowSkillEffect(object obj)
    {
        // The payload is a boxed int skill id. The matching slot shows its wait effect and every
        // other slot has the effect turned off.
        int skillId = (int)obj;
        for (int i = 0; i < _skillIconList.Count; i++)
        {
            if (_skillIconList[i].Config != null && _skillIconList[i].Config.ID == skillId)
            {
                _skillIconList[i].ShowEffect(true);
                continue;
            }
            _skillIconList[i].ShowEffect(false);
        }
    }
    private void RemoveSkillEffect(object obj)
    {
        // Only the matching slot turns its effect off; the other slots are left as they are.
        int skillId = (int)obj;
        for (int i = 0; i < _skillIconList.Count; i++)
        {
            if (_skillIconList[i].Config != null && _skillIconList[i].Config.ID == skillId)
            {
                _skillIconList[i].ShowEffect(false);
                continue;
            }
        }
    }
    private void OnSelfBuffStateChange(object obj)
    {
        for (int i = 0; i < _skillIconList.Count; i++)
        {
            // Slots without a config have no skill to check, so they are skipped.
            if (_skillIconList[i].Config != null)
            {
                _skillIconList[i].CheckBuffState();

            }
        }
    }

    private void OnSeldDiead(object obj)
    {
        if (btnChange != null)
        {
            // The payload is a bool death flag. The loading flag is set only on death while no
            // change-button effect exists and none is already loading; LoadChangeEffectCallBack
            // clears it.
            bool bDie = (bool)obj;
            if (bDie && null == _autoChangeBtnEff && !isLoadautoChangeBtn)
            {
                isLoadautoChangeBtn = true;
            }
        }
    }

    private void OnMobaStateChangeEdHander(object obj)
    {
        OnSceneLoaded(null);
    }

    private void OnKeyDown(object obj)
    {
    }

    private void LoadChangeEffectCallBack(object obj)
    {
        // The loading flag is cleared first, so it is reset even when the loaded object is null.
        isLoadautoChangeBtn = false;
        if (obj == null) return;
        _autoChangeBtnEff = (obj as GameObject);
        _autoChangeBtnEff.SetActive(true);
    }


    private bool isLoading;
    private bool isPlayed;
    private bool isCloseLoading;
    private UIEffect effect_stayingpoint;                                   //原地点击特效调用对象
    private bool isLoadautoChangeBtn;

    private void OnSelfObserverChangeHander(object obj)
    {
        if (RoleControl.SelfData == null)
        {
            return;
        }
        // While observing, the tab button shows and normal slots hide. Filtered slot 4 and
        // artifact slot 6 are left out of the loop. The artifact slot's object is only switched
        // off here, never back on.
        bool bOb = RoleControl.SelfData.IsObserver;
        if (bOb)
        {
            // Tab graying is refreshed here only in the sync PvP scene.
            if (SceneControl.CurScene != null && SceneControl.CurScene.SceneId == SceneConst.Scene_SyncPvp)
            {
                GrayBtnTab();
            }
        }
        if (btnTabObserver != null)
        {
            btnTabObserver.gameObject.SetActive(bOb);
        }

        for (int i = 0, len = _skillIconList.Count; i < len; i++)
        {
            if (!_filterSkillPlaces.Contains(i) && i != ARTIFACT_SKILL_PLACE)
                _skillIconList[i].gameObject.SetActive(!bOb);
        }

        if (bOb && _skillIconList.Count > ARTIFACT_SKILL_PLACE)
        {
            _skillIconList[ARTIFACT_SKILL_PLACE].gameObject.SetActive(false);
        }

    }

    private void OnAiStateChange(object obj)
    {
        // Unity's object truth test is false for a missing or destroyed effect. The payload is a
        // bool AI state.
        if (_autoBtnEff)
        {
            _autoBtnEff.gameObject.SetActive((bool)obj);
        }

        GrayBtnTab();
    }

    private void SynSkillCdUpdate(object obj)
    {
    }

    private void OnMainUIStateChange(object obj)
    {
        // The slide runs only while the window is visible and loaded; otherwise SetContainerPos
        // places the container on the next show.
        if (!IsVisible || null == CachedGo)
        {
            return;
        }

        // The tween is reset before new endpoints are chosen. States other than the two handled
        // keep the previous endpoints and replay the last slide.
        _tweenUIPosition.ResetToBeginning();
        Function2IconState state = (Function2IconState)obj;
        if (state == Function2IconState.ShowIconAndHideFight)
        {
            _tweenUIPosition.from = _showPos;
            _tweenUIPosition.to = _hidePos;
        }
        else if (state == Function2IconState.ShowIconAndShowFight)
        {
            _tweenUIPosition.from = _hidePos;
            _tweenUIPosition.to = _showPos;
        }
        _tweenUIPosition.PlayForward();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Icons are disposed after the base window and before the events are unregistered.
        for (int i = 0; i < _skillIconList.Count; i++)
        {
            _skillIconList[i].OnDispose();
        }
        EventManager.UnRegist(EventEnum.OnSkillDataInit, OnSyncSelfInited);
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.UnRegist(EventEnum.onAddFightSkill, OnAddFightSkill);
        EventManager.UnRegist(EventEnum.onRemoveFightSkill, OnRemoveFightSkill);
        EventManager.UnRegist(EventEnum.SynSkillCdUpdate, SynSkillCdUpdate);
        EventManager.UnRegist(EventEnum.OnSkillWaitStart, ShowSkillEffect);
        EventManager.UnRegist(EventEnum.OnSkillWaitEnd, RemoveSkillEffect);
        EventManager.UnRegist(EventEnum.SendAIState, OnAiStateChange);
        EventManager.UnRegist(EventEnum.SendObserverAIState, OnAiStateChange);
        EventManager.UnRegist(EventEnum.OnSelfBuffStateChange, OnSelfBuffStateChange);
        EventManager.UnRegist(EventEnum.OnSelfObserverChange, OnSelfObserverChangeHander);
        EventManager.UnRegist(EventEnum.ChangeGrayscaleEffect, OnSeldDiead);
        EventManager.UnRegist(EventEnum.OnSkillKeyDown, OnKeyDown);
        EventManager.UnRegist(EventEnum.OnMobaStateChangeEd, OnMobaStateChangeEdHander);
        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnMainRoleCreated);
        EventManager.UnRegist(EventEnum.onChangeSkill, OnChangeSkill);
        EventManager.UnRegist(EventEnum.OnMainUIStateChange, OnMainUIStateChange);
        EventManager.UnRegist(EventEnum.onMainRoleFightModeChanged, OnFightModeChanged);
    }
}
