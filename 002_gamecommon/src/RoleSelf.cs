/*
 * Drives the locally controlled player: Init and AddFieldEvent subscribe to global events and
 * server-synced player fields, and the handlers mostly rebroadcast changes through EventManager.
 * Synced skill entries are added to or removed from the base role, and the effect assets of added
 * skills are preloaded and reference-counted through a shared name set. Joystick input stores a
 * camera-relative direction and sets _lockMove, which Update reads every frame to move and animate
 * the role, while a 0.1 second countdown sends the position to the server. Attack triggers choose
 * a target, walk into range and retry on a timer, then cast locally and send a use-skill request.
 * Dispose and RemoveFieldEvent undo the registrations.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ProtoBuf.Net;
using game_common.net_msg;

public class RoleSelf : RolePlayerBase
{
	/// <summary>
	/// Typed view of the base data object, which Init replaces with a RoleSelfData; if the object
	/// is not that type, the cast yields null.
	/// </summary>
	public RoleSelfData RoleBaseData { get { return _roleBaseData as RoleSelfData; } }

	/// <summary>
	/// Main camera transform, cached in Init; its yaw turns joystick input into a world direction.
	/// </summary>
	private Transform _tCamera;
	private RoleModel _roleModel;
	public bool _needToDisposeWhenNextRec = false;

	//法宝是否出战
	public bool _isChessIng = false;
    public static bool _isServerAiControl = false;
	/// <summary>
	/// Last known combat value, so OnSelfFightValueChange can send old and new values together.
	/// </summary>
	private int _fightValue = 0;
    private bool _isFollowCaptain = false;
    private bool _isInTeamMove = false;
    public static bool EnableAutoAttack = true;
	/// <summary>
	/// Timer used by OnLoadedHideWndLoading; -1 means no timer is registered.
	/// </summary>
	private int _timerId = -1;
	/// <summary>
	/// Effect asset paths already given AddRef and LoadAsset by AddSkill, so each path is
	/// referenced only once; RemoveSkill releases a reference only for a path still in this set.
	/// </summary>
	private HashSet<string> _preloadSkillEffectMap = new HashSet<string>();
	/// <summary>
	/// Reused argument list for UseSkill: slot 0 carries the target id and slot 1 the target
	/// position, and both are overwritten before every cast.
	/// </summary>
	private List<object> _paramList = new List<object>() { new UintPacker(), new Vector3Packer() };
	private List<Vector3> _tmpV3List = new List<Vector3>();
	private IntPacker _intPacker = new IntPacker();
	/// <summary>
	/// This map and the next mirror each other: a combo timer id maps to the follow-up skill it
	/// will revert, and that skill maps back to the timer, so either side can cancel the pair.
	/// </summary>
	private Dictionary<int, int> _timerId2ChangedSkillIdMap = new Dictionary<int, int>();
	private Dictionary<int, int> _changedSkillId2TimerIdMap = new Dictionary<int, int>();
	/// <summary>
	/// Real time of the last hit taken or skill cast; AutoRideMount measures its waiting time from
	/// here, and OnSceneInited resets it to 0.
	/// </summary>
	private float _beHitedOrAttackTimeStamp;
	private float _autoRideMountMinDisdance;
	private float _autoRideMountMinTime;
	/// <summary>
	/// One-shot retry timer for AutoRideMount; 0 means none is pending.
	/// </summary>
	private int _autoRideMountTimerId;
	/// <summary>
	/// World-space XZ move direction from the joystick, already rotated by the camera yaw.
	/// </summary>
	private Vector3 _tmpDir;
	/// <summary>
	/// Target chosen by the player; OnAttackTrigger uses it before searching for one, and 0 means
	/// none.
	/// </summary>
	private uint _manualAttackId;
	private static float MOVE_SYNC_TIME = 0.1f;
	private float _syncSendTime = MOVE_SYNC_TIME;
	private UintPacker _uintPacker = new UintPacker();
	private uint _attackId;
    /// <summary>
    /// One-shot timer that retries an attack after walking toward an out-of-range target; 0 means
    /// none, and TryRemoveAttackingTimer clears it.
    /// </summary>
    private int _attackingTimerId;
    /// <summary>
    /// Countdown to the next position sync, refilled to 0.1 seconds by Update.
    /// </summary>
    private float _syncPosDelayTime = 0;

    /// <summary>
    /// Always returns false here, so TrySyncMovePos never skips a send for team movement.
    /// </summary>
    public bool IsInTeamMove()
    {
        return false;
    }

    /// <summary>
    /// True while the joystick is off-center; Update moves the role only while it is set, and
    /// Path2DstPos refuses pathing during that time.
    /// </summary>
    private bool _lockMove = false;
	private bool IsChessState;
	/// <summary>
	/// Changing the value also calls UpdateMoveAndRotateState, so movement and rotation permissions
	/// follow it at once.
	/// </summary>
	public bool IsWaitingBattleStart {
		get { return RoleBaseData.IsWaitingBatlleStart; }
		set { 
			Log.LogNormal("set IsWaitingBatlleStart", RoleBaseData.IsWaitingBatlleStart);
			RoleBaseData.IsWaitingBatlleStart = value; 
			UpdateMoveAndRotateState();
		}
	}

	/// <summary>
	/// Base setup runs first, then the data object is replaced with a RoleSelfData; RoleBaseData is
	/// only usable after that step.
	/// </summary>
	public override void Init()
	{
		base.Init();
		_roleBaseData = new RoleSelfData();
		_subType = SubType.mainRole;
		_roleModel = ModelManager.Get<RoleModel>();
		_tCamera = Main.Instance.MainCamera.transform;
		SetLayer(10, false);
		// The two config constants read here bound auto-mounting: the first is compared with a
		// squared path length in MoveByWayPoints, and the second is a wait in seconds in
		// AutoRideMount.
		_autoRideMountMinDisdance = (float)ConfigManager.GetConfig<ConfigConstconfig>(1804).ConstValue;
		_autoRideMountMinTime = (float)ConfigManager.GetConfig<ConfigConstconfig>(1803).ConstValue;

		EventManager.Regist(EventEnum.onWndLoadingShow, OnWndLoadingShow);
		EventManager.Regist(EventEnum.onWndLoadingHide, OnWndLoadingHide);
		EventManager.Regist(EventEnum.onAttckTrigger, OnAttackTrigger);
		EventManager.Regist(EventEnum.onJoystickChange, OnJoystickChange);
		EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
		EventManager.Regist(EventEnum. onSceneDispose, OnSceneDispose);
		EventManager.Regist(EventEnum.onRoleDead, OnRoleDead);
		EventManager.Regist(EventEnum.OnCheckObserverSide, OnCheckObserverSideHander);
		EventManager.Regist(EventEnum.OnRoleOutSight, OnRoleOutSight);

		EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnLoadedHideWndLoading);
	}

	/// <summary>
	/// Caches the combat value as the starting point for later change events, fires the ability,
	/// head and pay handlers once so listeners see the starting state, then rebuilds skills from
	/// the synced map.
	/// </summary>
	public override void InitData(SyncObject syncData)
	{
		base.InitData(syncData);
		_fightValue = RoleBaseData.SyncData.player.combat;
		OnAbilityStateChange();
		OnHeadIdChange();
		OnPayEventChange();
		InitSkillData();
	}

	public override void HpUpdate()
	{
		base.HpUpdate();
		EventManager.Send(EventEnum.onSelfHpUpdate, this);
	}
    /// <summary>
    /// A hit restarts the auto-mount wait, so the role does not mount right after being hit.
    /// </summary>
    public override void ShowBeHited(int subSkillId)
    {
        base.ShowBeHited(subSkillId);
        _beHitedOrAttackTimeStamp = Time.realtimeSinceStartup;
        ClearAutoRideMountTimerId();
    }

	public void PlayBornVoice()
	{
	}

	private	void	OnUpdateRuneBack(object key, object value)
	{
		EventManager.Send(EventEnum.OnRunesChange);
	}

	private	void	OnCheckRunePoint()
	{
		EventManager.Send(EventEnum.OnRunesPointChange);
	}

	private	void	OnTianGangChange()
	{
		EventManager.Send(EventEnum.OnPoughLimitLvChange, RoleBaseData.SyncData.player.limit_tian_gang_class);
	}

	#region 打坐

	/// <summary>
	/// 打坐状态
	/// </summary>
	private void OnRestStateChanged()
	{
		var restState = RoleBaseData.SyncData.rest_state;
		EventManager.Send(EventEnum.onRestStateChanged, restState);
	}

	#endregion

	/// <summary>
	/// Removes the first BoxCollider found under the loaded model at once and then points the
	/// third-person camera at this role.
	/// </summary>
	protected override void OnMainModelLoaded(object obj)
	{
		base.OnMainModelLoaded(obj);
		var collider = gameObject.GetComponentInChildren<BoxCollider>();
		if( collider != null )
		{
			UnityEngine.Object.DestroyImmediate(collider);
		}

		SetCameraTarget();
	}

	/// <summary>
	/// Transfer is refused during a special activity status or while any dungeon id is set.
	/// </summary>
	public bool CanTrasnfer()
	{
		if (IsInSpecialActivityStatus || RoleBaseData.SyncData.syncselfset.dungeonid != 0)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Switches the camera to third-person mode before reading it, so the cast to ThirdPersonCamera
	/// matches the new mode; focus is changed only when it differs.
	/// </summary>
	protected void	SetCameraTarget()
	{
        Main.Instance.MainCamCtrl.SetCameraType(CameraType.ThirdPerson);
        ThirdPersonCamera curCamera = Main.Instance.MainCamCtrl.cameraRunMode as ThirdPersonCamera;
			if (curCamera.curFocus != gameObject)
			{
				curCamera.SetFocus(gameObject, 0);
			}
	}

	/// <summary>
	/// Stops any movement when the state becomes standing, before the base class handles the
	/// change.
	/// </summary>
	protected override void OnRestStateChange()
	{
		if (RoleBaseData.SyncData.rest_state == (int)RestState.RestStateStand)
		{
			this.StopMove();
		}
		base.OnRestStateChange();
	}

	/// <summary>
	/// Restarts a one-shot 0.1 second timer each time loading hides, so only the latest request
	/// runs; it plays the born voice only when SceneControl reports a copy entry.
	/// </summary>
	private void	OnLoadedHideWndLoading(object obj)
	{
		if (_timerId != -1)
		{
			TimerManager.UnRegist(_timerId);
			_timerId = -1;
		}

		_timerId = TimerManager.Regist(0.1f, (int id) =>
		{
			if (ControlManager.Get<SceneControl>().isEnterCopy == true)
			{
				PlayBornVoice();
			}
		} , 1);
	}

	/// <summary>
	/// The event payload is the map id. The hunt scene subscribes to team and hunt fields, other
	/// non-MOBA scenes remove those subscriptions, and MOBA scenes leave them as they are. Skill
	/// freeze times and auto-mount state are reset in every scene.
	/// </summary>
	private void OnSceneInited(object obj)
	{ 
		ResetSkillFreezingTimes();

		int mapId = (int)obj;
		var conSceneMap = ConfigManager.GetConfig<ConfigMapconfig>(mapId);
		var conMap = ConfigManager.GetConfig<ConfigMap>(conSceneMap.mapResourceId);

        if (SceneControl.IsInMobaScene)
        {

        }
        else if (SceneControl.IsInHunteScene)
        {
            if (null != RoleBaseData.SyncData)
            {
                if (null != RoleBaseData.SyncData.teamdata)
                {
                    RoleBaseData.SyncData.teamdata.RegisterFieldUpdateCallBack("isleader", TeamDataChangeInHunteScene);
                    RoleBaseData.SyncData.teamdata.RegisterFieldUpdateCallBack("teamnum", TeamDataChangeInHunteScene);
                    RoleBaseData.SyncData.teamdata.RegisterFieldUpdateCallBack("teamid", TeamDataChangeInHunteScene);
                }
                RoleBaseData.SyncData.RegisterFieldUpdateCallBack("hunt_war_state", HunteStateChange);
                RoleBaseData.SyncData.RegisterFieldUpdateCallBack("hunt_war_job", HunteJobChange);
            }
        }
        else
        {
            if (null != RoleBaseData.SyncData)
            {
                if (null != RoleBaseData.SyncData.teamdata)
                {
                    RoleBaseData.SyncData.teamdata.RemoveFieldUpdateCallBack("isleader", TeamDataChangeInHunteScene);
                    RoleBaseData.SyncData.teamdata.RemoveFieldUpdateCallBack("teamnum", TeamDataChangeInHunteScene);  
                    RoleBaseData.SyncData.teamdata.RemoveFieldUpdateCallBack("teamid", TeamDataChangeInHunteScene);  
                }
                RoleBaseData.SyncData.RemoveFieldUpdateCallBack("hunt_war_state", HunteStateChange);
                RoleBaseData.SyncData.RemoveFieldUpdateCallBack("hunt_war_job", HunteJobChange);
            }
        }
	    // Runs after the scene-specific subscriptions; clearing the mount timer and zeroing the
	    // hit time makes the next auto-mount check see the whole time since startup as elapsed.
	    CheckTrump();
	    CheckImmortal();
	    ClearAutoRideMountTimerId();
	    _beHitedOrAttackTimeStamp = 0;
	}

	/// <summary>
	/// Releases the joystick lock so Update stops driving movement for a dead role, cancels
	/// auto-mount, and offers revival.
	/// </summary>
	public override void OnDead()
	{
        base.OnDead();

		if (this._lockMove) 
		{
			this._lockMove = false;
		}
		ClearAutoRideMountTimerId();
		CheckShowRelifeView();
        QuickTips.ShowSkillMsg(LanguageManager.GetWord(1000066));
		EventManager.Send(EventEnum.onRoleSelfDead);
        EventManager.Send(EventEnum.ChangeGrayscaleEffect, true);
	}

	/// <summary>
	/// Undoes the death effects: the grayscale filter is turned off, the camera returns to this
	/// role, and CheckShowRelifeView, now seeing a live role, hides any revive dialogs.
	/// </summary>
	protected override void OnRelife()
	{
        base.OnRelife();

        EventManager.Send(EventEnum.OnPVPWaitReborn, 0);
        EventManager.Send(EventEnum.ChangeGrayscaleEffect, false);
		ChangeCameraFocus(_id);
        CheckShowRelifeView();
        CheckPiaoZi(0, 12, SkillDamageType.HP, false, SkillUtil.GetSideValue(RoleBaseData._id, RoleBaseData), SkillUtil.GetSideValue(RoleBaseData._id, RoleBaseData));
	}

    /// <summary>
    /// When dead, chooses a revive flow from the scene. Asgard does nothing, and Inception,
    /// snow-mountain and desert scenes open WndRelive; other scenes use the map's RevivalType,
    /// which is 0 when the scene or its config is missing. When alive, it hides confirm dialogs
    /// tagged with the WndRelive id.
    /// </summary>
    void CheckShowRelifeView()
    {
        bool isDead = RoleBaseData.IsDead;
        if (isDead)
        {
			if (SceneControl.IsInAsgardScene)
				return;
			else if (SceneControl.IsInInceptionScene || ModelManager.Get<DungeonGradientRewardModel>().IsInSnowMoutainScene() || ModelManager.Get<DungeonGradientRewardModel>().IsInDesertScene())
			{
				UIManager.Instance.ShowWnd<WndRelive>();
				return;
			}

            int revivalTyoe = 0;
            if( SceneControl.CurScene != null && SceneControl.CurScene._configMapConfig != null )
            {
                revivalTyoe = SceneControl.CurScene._configMapConfig.RevivalType;
            }
			// No confirmation for AllPlace, RealTimeAllPlace and NotAllowRevive. Since the next
			// check excludes the last two, AllPlace is the only type that requests revival at once
			// without a dialog.
			bool needConfirm = true;
			if (revivalTyoe == (int)SceneControl.ReliveType.AllPlace || revivalTyoe == (int)SceneControl.ReliveType.RealTimeAllPlace ||
			    revivalTyoe == (int)SceneControl.ReliveType.NotAllowRevive)
            {
				needConfirm = false;
            }

            // NotRelive, NotAllowRevive and RealTimeAllPlace never open a dialog or send a request
            // from here.
            if (revivalTyoe != (int)SceneControl.ReliveType.NotRelive && 
                revivalTyoe != (int)SceneControl.ReliveType.NotAllowRevive &&
                revivalTyoe != (int)SceneControl.ReliveType.RealTimeAllPlace)
            {
				if (needConfirm)
				{
					// Free revival uses the not-enough style confirm and other types use the
					// common confirm; both call OnReqRelive on accept and carry the WndRelive id
					// so the alive branch can find and hide them.
					if (revivalTyoe == (int)SceneControl.ReliveType.Free)
					{
						WndNotEnoughCommonConfirm tipView = ViewManager.Get<WndNotEnoughCommonConfirm>();
						tipView.SetInfo(string.Empty, LanguageManager.GetWord(42004),
						LanguageManager.GetWord(1000041), _roleModel.OnReqRelive, false, (int)UIConfig.WndID.WndRelive);
					}
					else 
					{
						WndCommonConfirm.ShowConfirm(string.Empty, 
						                             LanguageManager.GetWord(1000067), 
						                             _roleModel.OnReqRelive, null, 
						                             (int)UIConfig.WndID.WndRelive);
					}
				}
                else
                {
                    _roleModel.OnReqRelive();
                }
            }
        }
        else
        {
            WndNotEnoughCommonConfirm reliveView = ViewManager.Get<WndNotEnoughCommonConfirm>();
            if (reliveView.IsVisible && reliveView.typeId == (int)UIConfig.WndID.WndRelive)
            {
                reliveView.IsVisible = false;
            }

			WndCommonConfirm commonView = ViewManager.Get<WndCommonConfirm>();
            if (commonView.IsVisible && commonView._typeId == (int)UIConfig.WndID.WndRelive)
            {
                commonView.IsVisible = false;
            }
        }
    }


	/// <summary>
	/// Each subscription is guarded by a null check on its sub-object. Hunt fields are subscribed
	/// only if the role is already in the hunt scene, and OnSceneInited covers later scene changes.
	/// RemoveFieldEvent must stay in step with this list.
	/// </summary>
	protected override void AddFieldEvent()
	{
		base.AddFieldEvent();
		if (RoleBaseData.SyncData != null)
		{
			if (RoleBaseData.SyncData.syncselfset != null)
			{
				RoleBaseData.SyncData.syncselfset.RegisterFieldUpdateCallBack("dungeonid", OnDungeonidChange);
				RoleBaseData.SyncData.syncselfset.RegisterFieldUpdateCallBack("activity", OnactivityChange);
				RoleBaseData.SyncData.syncselfset.RegisterFieldUpdateCallBack("is_in_cross_server", OnCrossServer);
				if (RoleBaseData.SyncData.syncselfset.adt_data != null)
				{
					RoleBaseData.SyncData.syncselfset.adt_data.RegisterFieldUpdateCallBack("attendantmap", OnAttendantmapChange);
				}
				if (RoleBaseData.SyncData.syncselfset.rune_depdata != null && RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids != null)
				{
					RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids.AddOnAddCallBack(OnUpdateRuneBack);
					RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids.AddOnDelCallBack(OnUpdateRuneBack);
					RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids.AddOnUpdateCallBack(OnUpdateRuneBack);
				}
			}
			if (RoleBaseData.SyncData.player != null)
			{
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("level", OnMyLeveChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("staying_point", OnStayPointChangeH);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("weekly_doubleaward_value", OnDoubleActChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("formation_data", OnFormationDataChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("combat", OnSelfFightValueChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("state_id", OnAbilityStateChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("head_id", OnHeadIdChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("pay_event", OnPayEventChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("chess_status", OnCheckChessState);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("rune_point", OnCheckRunePoint);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("limit_tian_gang_class", OnTianGangChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("career_transfer", OnCareerTransferChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("immortal", OnImmortalDataChange);
				RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("wish_data", OnWishDataChange);

				RegistWingField();
			}
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("observer_id", CheckObserver);
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("weapon_model_id", OnWeaponChange);
			RoleBaseData.SyncData.RegisterFieldUpdateCallBack("rest_state",OnRestStateChanged);
			if (RoleBaseData.SyncData.final_fight_attr != null)
			{
				RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", OnMyLifiChange);
			}

			if (SceneControl.IsInHunteScene)
			{
				RoleBaseData.SyncData.RegisterFieldUpdateCallBack("hunt_war_state", HunteStateChange);
				RoleBaseData.SyncData.RegisterFieldUpdateCallBack("hunt_war_job", HunteJobChange);
			}

			// A non-observer in a MOBA scene gets its skill-map callbacks removed; observers and
			// every other scene register them.
			if (!_roleBaseData.IsObserver)
			{
				if (SceneControl.IsInMobaScene)
				{
					RegistFieldInMobaScene();
				}
				else
				{
					RegistFieldInNormalScene();
				}
			}else 
			{
				RegistFieldInNormalScene();
			}
		}
	}

	/// <summary>
	/// Wing fields, wing skills and item-use counts share handlers that only send events;
	/// UnRegistWingField removes exactly these.
	/// </summary>
	void	RegistWingField()
	{
		if (RoleBaseData.SyncData.player.wing_data != null)
		{
			RoleBaseData.SyncData.player.wing_data.RegisterFieldUpdateCallBack("wing_data", OnWingDetailInfoUpdate);
			RoleBaseData.SyncData.player.wing_data.RegisterFieldUpdateCallBack("wing_score", OnWingSocreChange);
			RoleBaseData.SyncData.player.wing_data.RegisterFieldUpdateCallBack("is_hide", OnWingStateUpdate);

			if (RoleBaseData.SyncData.player.wing_data.wingskills != null)
			{
				RoleBaseData.SyncData.player.wing_data.wingskills.AddOnAddCallBack(OnWingSkillUpdate);
				RoleBaseData.SyncData.player.wing_data.wingskills.AddOnDelCallBack(OnWingSkillUpdate);
				RoleBaseData.SyncData.player.wing_data.wingskills.AddOnUpdateCallBack(OnWingSkillUpdate);
			}

			if (RoleBaseData.SyncData.player.wing_data.itemusetimes != null)
			{
				RoleBaseData.SyncData.player.wing_data.itemusetimes.AddOnAddCallBack(OnWingItemUseCnt);
				RoleBaseData.SyncData.player.wing_data.itemusetimes.AddOnDelCallBack(OnWingItemUseCnt);
				RoleBaseData.SyncData.player.wing_data.itemusetimes.AddOnUpdateCallBack(OnWingItemUseCnt);
			}
		}
	}
	
	void	UnRegistWingField()
	{
		if (RoleBaseData.SyncData.player.wing_data != null)
		{
			RoleBaseData.SyncData.player.wing_data.RemoveFieldUpdateCallBack("wing_data", OnWingDetailInfoUpdate);
			RoleBaseData.SyncData.player.wing_data.RemoveFieldUpdateCallBack("wing_score", OnWingSocreChange);
			RoleBaseData.SyncData.player.wing_data.RemoveFieldUpdateCallBack("is_hide", OnWingStateUpdate);
			
			if (RoleBaseData.SyncData.player.wing_data.wingskills != null)
			{
				RoleBaseData.SyncData.player.wing_data.wingskills.RemoveOnAddCallBack(OnWingSkillUpdate);
				RoleBaseData.SyncData.player.wing_data.wingskills.RemoveOnDelCallBack(OnWingSkillUpdate);
				RoleBaseData.SyncData.player.wing_data.wingskills.RemoveOnUpdateCallBack(OnWingSkillUpdate);
			}
			
			if (RoleBaseData.SyncData.player.wing_data.itemusetimes != null)
			{
				RoleBaseData.SyncData.player.wing_data.itemusetimes.RemoveOnAddCallBack(OnWingItemUseCnt);
				RoleBaseData.SyncData.player.wing_data.itemusetimes.RemoveOnDelCallBack(OnWingItemUseCnt);
				RoleBaseData.SyncData.player.wing_data.itemusetimes.RemoveOnUpdateCallBack(OnWingItemUseCnt);
			}

		}
	}

	/// <summary>
	/// Hooks add, remove and update on the synced skill map, so server changes reach AddSkill,
	/// RemoveSkill and UpdateSkill; fight-mode changes are also rebroadcast.
	/// </summary>
	void	RegistFieldInNormalScene()
	{
		ScenePlayer sPlayer = RoleBaseData.SyncData;
		if (sPlayer.syncselfset != null && sPlayer.syncselfset.skill_sync_data != null)
		{
			sPlayer.syncselfset.skill_sync_data.skillmap.AddOnAddCallBack(AddSkill);
			sPlayer.syncselfset.skill_sync_data.skillmap.AddOnDelCallBack(RemoveSkill);
			sPlayer.syncselfset.skill_sync_data.skillmap.AddOnUpdateCallBack(UpdateSkill);
		}

		sPlayer.RegisterFieldUpdateCallBack("fight_mode", OnFightModeChanged);
	}

	void	OnFightModeChanged()
	{
		EventManager.Send(EventEnum.onMainRoleFightModeChanged);
	}

	/// <summary>
	/// Takes the synced skill map callbacks off in MOBA scenes, so skill changes there do not pass
	/// through this class.
	/// </summary>
	void	RegistFieldInMobaScene()
	{
		if (RoleBaseData.SyncData.syncselfset != null && RoleBaseData.SyncData.syncselfset.skill_sync_data != null)
		{
			RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap.RemoveOnAddCallBack(AddSkill);
			RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap.RemoveOnDelCallBack(RemoveSkill);
			RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap.RemoveOnUpdateCallBack(UpdateSkill);
		}
	}

    private void HunteJobChange()
    {
        EventManager.Send(EventEnum.SelfHunteJobChange);
    }

    private void HunteStateChange()
    {
        EventManager.Send(EventEnum.SelfHunteStateChange);
    }

	/// <summary>
	/// Clears all base skills, then replays every synced entry through AddSkill(SkillSync), which
	/// keeps only entries with is_fight set; no add events are sent on this path.
	/// </summary>
	private void	InitSkillData()
	{
		SyncMap skillMap = RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap;
		RemoveAllSkill();
		Dictionary<object, object>.Enumerator itr = skillMap.GetMapIEnumerator();
		while (itr.MoveNext())
		{
			AddSkill(itr.Current.Value as SkillSync);
		}
	}

	/// <summary>
	/// Adds a fight skill and restores its remaining cooldown. Example: real_cd_time 10, server
	/// time 5000 s and last_cast_time 4996000 ms, which is 4996 s after truncation, give 10 - 4 = 6
	/// seconds of cooldown. If 10 or more seconds have passed, no cooldown is set.
	/// </summary>
	private	bool	AddSkill(SkillSync skillSync)
	{
		if (skillSync.is_fight == 0)
		{
			return false;
		}

		int skillId = skillSync.skill_id;
		bool	result = false;

		ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
		var skillCD = skillSync.real_cd_time;
		result = AddSkill(skillId);
		if (result)
		{
			SetSkillTotalCD(skillId, skillCD);
			int now = Util.GetServerTime();
			int last_cast_time = (int)(skillSync.last_cast_time * 0.001);
			float cdTime = skillCD - (now - last_cast_time);
			if (cdTime > 0)
			{
				SetSkillCD(skillId, cdTime);
			}
		}

		return result;
	}

	/// <summary>
	/// Entries still marked is_fight 1 are not removed, and false is returned.
	/// </summary>
	private	bool	RemoveSkill(SkillSync skillSync)
	{
		if (skillSync.is_fight == 1)
		{
			return false;
		}
		int skillId = skillSync.skill_id;
		return RemoveSkill(skillId);
	}

	/// <summary>
	/// After the base add succeeds, the skill timeline is walked to preload effects. Odd slots of
	/// the skill timeline hold sub-skill id lists stored as doubles, odd slots of each sub-skill
	/// timeline hold behaviour lists, and a behaviour whose first element is "CreateEffect" names
	/// an effect under sfx/prefabs/. Even slots are skipped.
	/// </summary>
	public override bool AddSkill(int skillId)
	{
		bool version = base.AddSkill(skillId);
		if (version)
		{
			var conSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
			if (conSkill != null)
			{
				var cl = conSkill.timeLine;
				if (cl != null)
				{
					for (int i = 1;i < cl.Count;i += 2)
					{
						List<object> collisionTriggers = cl[i] as List<object>;
						for (int j = 0;j < collisionTriggers.Count;j ++)
						{
							int subSkillId = (int)(double)collisionTriggers[j];
							ConfigSubskillconfig conSubSkill = ConfigManager.GetConfig<ConfigSubskillconfig>(subSkillId);
							List<object> cl2 = conSubSkill.timeLine;
							if (cl2 != null)
							{
								for (int k = 1;k < cl2.Count;k += 2)
								{
									List<object> behLogicParams = cl2[k] as List<object>;
									for (int n = 0;n < behLogicParams.Count;n ++)
									{
										List<object> behParams = behLogicParams[n] as List<object>;
										string timeLogic = behParams[0] as string;
										if (timeLogic == "CreateEffect")
										{
											string effectName = "sfx/prefabs/" + behParams[1];
											// The set check keeps the reference count at one per
											// effect path, however many skills share the effect.
											if (!_preloadSkillEffectMap.Contains(effectName))
											{
												_preloadSkillEffectMap.Add(effectName);
												ResourceManager.AddRef(effectName);
												ResourceManager.LoadAsset(effectName);
											}
										}
									}
								}
							}
						}
					}
				}
			}else 
			{
				Log.LogError("不存在的技能，无法预加载", skillId);
			}
		}
		return version;
	}

	/// <summary>
	/// While the loading window shows, every pending effect path is sent to the loader as an extra
	/// asset; the set is cleared again when loading hides.
	/// </summary>
	private	void	OnWndLoadingShow(object obj)
	{
		if (_preloadSkillEffectMap.Count == 0)
		{
			return;
		}
		HashSet<string>.Enumerator itr = _preloadSkillEffectMap.GetEnumerator();
		while(itr.MoveNext())
		{
			EventManager.Send(EventEnum.addPreloadAsset, itr.Current);
		}
	}

	private	void	OnWndLoadingHide(object obj)
	{
		_preloadSkillEffectMap.Clear();
	}

	/// <summary>
	/// Drops a path from the pending set once its asset has loaded.
	/// </summary>
	private void	OnSkillEffectLoaded(UnityEngine.Object obj, string path)
	{
		_preloadSkillEffectMap.Remove(path);
	}

	/// <summary>
	/// Mirrors AddSkill(int): the timeline is walked the same way, and RemoveRef is called only for
	/// paths still in the set, so each AddRef is matched by at most one RemoveRef.
	/// </summary>
	public override bool RemoveSkill(int skillId)
	{
		bool	version = base.RemoveSkill(skillId);
		if (version)
		{
			var conSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
			if (conSkill != null)
			{
				var cl = conSkill.timeLine;
				if (cl != null)
				{
					for (int i = 1;i < cl.Count;i += 2)
					{
						List<object> collisionTriggers = cl[i] as List<object>;
						for (int j = 0;j < collisionTriggers.Count;j ++)
						{
							int subSkillId = (int)(double)collisionTriggers[j];
							ConfigSubskillconfig conSubSkill = ConfigManager.GetConfig<ConfigSubskillconfig>(subSkillId);
							List<object> cl2 = conSubSkill.timeLine;
							if (cl2 != null)
							{
								for (int k = 1;k < cl2.Count;k += 2)
								{
									List<object> behLogicParams = cl2[k] as List<object>;
									for (int n = 0;n < behLogicParams.Count;n ++)
									{
										List<object> behParams = behLogicParams[n] as List<object>;
										string timeLogic = behParams[0] as string;
										if (timeLogic == "CreateEffect")
										{
											string effectName = "sfx/prefabs/" + behParams[1];
											if (_preloadSkillEffectMap.Contains(effectName))
											{
												_preloadSkillEffectMap.Remove(effectName);
												ResourceManager.RemoveRef(effectName, true);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return version;
	}

	/// <summary>
	/// onAddFightSkill is sent only when the skill joined the fight set, while onAddSkill is sent
	/// for every new entry; the same packer instance is reused for both sends.
	/// </summary>
	private void AddSkill(object key, object value)
	{
		SkillSync skillSync = value as SkillSync;
		if (AddSkill(skillSync))
		{
			_intPacker._i = skillSync.skill_id;
			EventManager.Send(EventEnum.onAddFightSkill, _intPacker);
		}
		_intPacker._i = skillSync.skill_id;
		EventManager.Send(EventEnum.onAddSkill, _intPacker);
	}

	private void RemoveSkill(object key, object value)
	{
		SkillSync skillSync = value as SkillSync;
		if (RemoveSkill(skillSync))
		{
			_intPacker._i = skillSync.skill_id;
			EventManager.Send(EventEnum.onRemoveFightSkill, _intPacker);
		}
		_intPacker._i = skillSync.skill_id;
		EventManager.Send(EventEnum.onRemoveSkill, _intPacker);
	}

	/// <summary>
	/// The is_fight flag decides whether the skill is added or removed. Cooldown is then recomputed
	/// from server milliseconds: total 10 s with a last cast 2500 ms ago gives 7.5. Unlike
	/// AddSkill(SkillSync), the value is set even when it is zero or negative.
	/// </summary>
	private void UpdateSkill(object key, object value)
	{
		SkillSync skillSync = value as SkillSync;
		int skillId = skillSync.skill_id;
		if (skillSync.is_fight == 1)
		{
			if (AddSkill(skillSync))
			{
				_intPacker._i = skillSync.skill_id;
				EventManager.Send(EventEnum.onAddFightSkill, _intPacker);
			}
		}
		else 
		{
			if (RemoveSkill(skillSync))
			{
				_intPacker._i = skillSync.skill_id;
				// onRemoveFightSkill is sent only when the removal succeeded.
				EventManager.Send(EventEnum.onRemoveFightSkill, _intPacker);
			}
		}
		EventManager.Send(EventEnum.onUpdateSkill, key);
		float cd = GetSkillTotalCD(skillId) - (float)((Util.GetServerMilliseconds() - (double)skillSync.last_cast_time) * 0.001);
		SetSkillCD(skillId, cd);
	}

	public float	GetRealSkillCD(int skillId)
	{
		return 0;
	}

	protected override void OnBuffStateChange()
	{
		base.OnBuffStateChange();
		if (this == null)
		{
			return;
		}
		EventManager.Send(EventEnum.OnSelfBuffStateChange);
	}

	public override void BeTaunted(uint uid)
	{
	}

	/// <summary>
	/// Holding the joystick counts as moving even before the base class has started a move.
	/// </summary>
	public override bool IsMoving()
	{
		return base.IsMoving() || _lockMove;
	}

	/// <summary>
	/// The joystick's 2D x and y become world X and Z, turned by the camera yaw so pushing up moves
	/// away from the camera. A zero vector ends the hold, switches the role to idle and sends the
	/// idle event.
	/// </summary>
	private void OnJoystickChange(object obj)
	{
		Vector2 dir = (obj as Vector2Packer)._v2;
		_tmpDir.x = dir.x;
		_tmpDir.z = dir.y;
		
		if (0 != _tmpDir.x || 0 != _tmpDir.z)
		{
			_lockMove = true;
			_tmpDir = QuaternionExtension.MulVec3XZ(QuaternionExtension.EulerY(_tCamera.eulerAngles.y), _tmpDir);
			EventManager.Send(EventEnum.OnSelfMove);
		}
		else
		{
			_lockMove = false;
			Change2Idle();
			EventManager.Send(EventEnum.OnSelfEnterIdle);
		}
	}

	/// <summary>
	/// Adopts the camp sent with the event when it differs from the synced one.
	/// </summary>
	private void OnCheckObserverSideHander(object obj)
	{
		int side = (int)obj;
		if (RoleBaseData.SyncData.fight_info.camp != side)
		{
			RoleBaseData.SyncData.fight_info.camp = side;
		}
	}

	private void OnRoleOutSight(object obj)
	{
	}

	private void OnRoleDead(object obj)
	{
	}

	public void SetManualAttackId(uint id)
	{
		_manualAttackId = id; 
	}

    /// <summary>
    /// Dead or stunned roles cannot cast. Silence blocks a skill only when its SubType is not 1 or
    /// 9 and the role is neither collecting nor waiting for battle start.
    /// </summary>
    public override bool CanUseSkill(int skillId)
    {
        var conSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);

        return base.CanUseSkill(skillId) && !RoleBaseData.IsDead && !RoleBaseData.IsStun && ((1 == conSkill.SubType || 9 == conSkill.SubType) || !RoleBaseData.IsSilent || RoleBaseData.IsCollecting || RoleBaseData.IsWaitingBatlleStart);
    }

    /// <summary>
    /// Skills that need a target use the manual target or search within range 999. With no target
    /// found, nothing is cast. Skills without a target requirement cast straight away along the
    /// current move direction.
    /// </summary>
    void OnAttackTrigger(object obj)
    {
        int skillId = (obj as IntPacker)._i;
        if (!CanUseSkill(skillId))
        {
            return;
        }

        RoleControl rCtrl = ControlManager.Get<RoleControl>();
        SceneControl sCtrl = ControlManager.Get<SceneControl>();
        var conSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        var searchTargetPriorities = conSkill.searchTargetPriorities;
        Vector3 pos = GetPos();
        if (1 == conSkill.tagetNeed && null != conSkill.searchTargetTypes)
        {
            _attackId = _manualAttackId;
            if (_attackId == 0)
            {
                _attackId = SkillUtil.FindTargetIdByParams(this, conSkill.searchTargetTypes, conSkill.searchTargetIsSampCamType, 999, searchTargetPriorities);
            }

            if (_attackId != 0)
            {
                float disToStartAttack = conSkill.conAttackRadius;
                RoleBase attackTarget = rCtrl.GetRole(_attackId);
                Vector3 attackPos = attackTarget.GetPos();
				// Range is compared squared on the XZ plane. Example: attack radius 3 gives 9, and
				// a target offset by 2 and 2 gives 8, which is in range. A radius of 0 counts
				// every distance as in range.
				float sqrRange = Vector3Extension.XZSqrMagnitude(attackPos.x - pos.x, attackPos.z - pos.z);
                float sqrDisToStartAttack = disToStartAttack * disToStartAttack;
                if (0 == sqrDisToStartAttack || sqrRange < sqrDisToStartAttack)
                {
					StopMove();
                    Vector3 dir = GetMoveDir();

                    // just for the direction to the target
					if( sqrRange > 0.0001f)
					{
						dir = new Vector3(attackPos.x - pos.x, 0, attackPos.z - pos.z);
						float length = Mathf.Sqrt(sqrRange);
						dir.x = dir.x / length;
						dir.z = dir.z / length;
					}

                    (_paramList[0] as UintPacker)._ui = _attackId;
                    (_paramList[1] as Vector3Packer)._v3 = attackPos;
                    // The local cast returns a sequence id that goes to the server with the
                    // request, and casting restarts the auto-mount wait.
                    uint seqId = UseSkill(skillId, dir.x, dir.z, true, _paramList);
					_roleModel.MsgRequestUseSkill(_id, _attackId, skillId, GetForward(), GetPos(), seqId);
                    _beHitedOrAttackTimeStamp = Time.realtimeSinceStartup;
                    ClearAutoRideMountTimerId();
                }
                else
                {
                    // Out of range: any pending retry is cancelled, the role paths to the target,
                    // and the same trigger is replayed after 0.2 seconds, checking skill use and
                    // range again. Moving with the joystick or casting cancels the retry.
                    TryRemoveAttackingTimer();
                    sCtrl.GetPath(GetPos(), attackTarget.GetPos(), _tmpV3List);
                    MoveByWayPoints(_tmpV3List, null, 0f);
                    _tmpV3List.Clear();
                    _attackingTimerId = TimerManager.Regist(0.2f, (int timerId) =>
                    { 
                        OnAttackTrigger(obj);
                    } , 1);
                }

                return;
            }
        }
        else if (CanUseSkill(skillId))
        {
            Vector3 dir = GetMoveDir();

            (_paramList[0] as UintPacker)._ui = 0;
            (_paramList[1] as Vector3Packer)._v3 = Vector3.zero;
            uint seqId = UseSkill(skillId, dir.x, dir.z, true, _paramList);
            _roleModel.MsgRequestUseSkill(_id, 0, skillId, GetForward(), GetPos(), seqId);
            _beHitedOrAttackTimeStamp = Time.realtimeSinceStartup;
            ClearAutoRideMountTimerId();
        }
    }

    /// <summary>
    /// A cast cancels any pending attack retry. If the skill has a follow-up, any combo timer tied
    /// to this skill or to the follow-up is cancelled, listeners switch to the follow-up, and a new
    /// timer of this skill's ComboTime is registered to revert it. Both maps are updated together.
    /// </summary>
    public override uint UseSkill(int skillId, float dirX, float dirZ, bool needCheckArea, List<object> paramList)
    {
        TryRemoveAttackingTimer();
        uint result = base.UseSkill(skillId, dirX, dirZ, needCheckArea, paramList);
        int changedSkillId = GetNextSkill(skillId);
        if (changedSkillId != 0)
        {
            int timerId = 0;
            if (_changedSkillId2TimerIdMap.ContainsKey(skillId))
            {
                timerId = _changedSkillId2TimerIdMap[skillId];
                TimerManager.UnRegist(timerId);
                _changedSkillId2TimerIdMap.Remove(skillId);
                _timerId2ChangedSkillIdMap.Remove(timerId);
            }

            _intPacker._i = changedSkillId;
            EventManager.Send(EventEnum.onChangeSkill, _intPacker);

            if (_changedSkillId2TimerIdMap.ContainsKey(changedSkillId))
            {
                timerId = _changedSkillId2TimerIdMap[changedSkillId];
                TimerManager.UnRegist(timerId);
                _changedSkillId2TimerIdMap.Remove(changedSkillId);
                _timerId2ChangedSkillIdMap.Remove(timerId);
            }
            ConfigSkillconfig cSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
            timerId = TimerManager.Regist(cSkill.ComboTime, OnChangeSkillTimeUp, 1);
            _timerId2ChangedSkillIdMap.Add(timerId, changedSkillId);
            _changedSkillId2TimerIdMap.Add(changedSkillId, timerId);
        }

        return result;
    }

    /// <summary>
    /// When a combo window ends, the pair is removed from both maps and listeners switch back to
    /// the first skill of the chain, if one exists.
    /// </summary>
    void OnChangeSkillTimeUp(int timerId)
    {
        if (_timerId2ChangedSkillIdMap.ContainsKey(timerId))
        {
            int oldSkillId = _timerId2ChangedSkillIdMap[timerId];
            _timerId2ChangedSkillIdMap.Remove(timerId);
            _changedSkillId2TimerIdMap.Remove(oldSkillId);
            int firstSkillId = GetFirstSkill(oldSkillId);
            if (firstSkillId != 0)
            {
                _intPacker._i = firstSkillId;
                EventManager.Send(EventEnum.onChangeSkill, _intPacker);
            }
        }
    }

	/// <summary>
	/// Announces the move before delegating. On success, a squared distance to the last waypoint at
	/// or above the config value starts auto-mounting; a value of 100 means 10 units.
	/// </summary>
	public override bool MoveByWayPoints(List<Vector3> points, Action<uint, MoveResult> callback = null, float stopDistance = 0, bool force = false)
    {
		_uintPacker._ui = _id;
		EventManager.Send(EventEnum.willMove, _uintPacker);
        EventManager.Send(EventEnum.OnSelfMove);
        bool	result = base.MoveByWayPoints(points, callback, stopDistance, force);
        if (result)
        {
            EventManager.Send(EventEnum.onMainRoleMoveByPoints);
            if (points.Count > 0)
            {
                float dis = Vector3.SqrMagnitude(GetPos() - points[points.Count - 1]);
                if (dis >= _autoRideMountMinDisdance)
                {
                    AutoRideMount();
                }
            }
        }
        return result;
    }

    /// <summary>
    /// One reused point list for position sync requests.
    /// </summary>
    private List<Point3> _tmpP3List = new List<Point3>() { new Point3() };
	/// <summary>
	/// While the joystick is held, each frame sends willMove, cancels any attack retry, then
	/// rotates and moves as far as the state allows, playing the run or mounted-run animation. The
	/// position sync countdown runs every frame, held or not.
	/// </summary>
	public override void Update()
	{
		base.Update ();
		if (_lockMove)
		{
			_uintPacker._ui = _id;
			EventManager.Send(EventEnum.willMove, _uintPacker);
		
			TryRemoveAttackingTimer();
			if (CanRotate())
			{
				SetAngleByDir(_tmpDir.x, _tmpDir.z);
			}           
			
			if (CanMove())
			{
				EventManager.Send(EventEnum.OnJoyStickMove);
                MoveByDirAndSpeedOnce(_tmpDir.x, _tmpDir.z, RoleBaseData.SyncData.moveinfo.move_speed);
                if (null == GetGoMount())
				{
					CrossFade("Base Layer.run", 1, 0.1f, false, 0);
				}
				else 
				{
					CrossFade(AnimMountRun, 1, 0.1f, false, 0);
				}
			}
		}

        _syncPosDelayTime -= Time.deltaTime;
        if (_syncPosDelayTime < 0)
        {
            _syncPosDelayTime = 0.1f; //100毫秒同步1次位置
            TrySyncMovePos();
        }
	}

    private void TryRemoveAttackingTimer()
    {
        if (0 != _attackingTimerId)
        {
            TimerManager.UnRegist(_attackingTimerId);
            _attackingTimerId = 0;
        }
    }
    /// <summary>
    /// Sends the position only after it has moved more than 0.01 units on XZ since the last check.
    /// The last position is updated even when the send is skipped for server AI control or skill
    /// use.
    /// </summary>
    private void TrySyncMovePos()
    {
        Vector3 pos = GetPos();
		if (Vector3Extension.XZSqrMagnitude(_lastSyncPos.x, _lastSyncPos.z, pos.x, pos.z) > 0.0001f)
        {
            _lastSyncPos = pos;

            if (!_isServerAiControl && !IsSkilling() && IsInTeamMove() == false)
            {
                Point3 p3 = _tmpP3List[0];
                p3.x = pos.x;
                p3.y = pos.y;
                p3.z = pos.z;
                _roleModel.MsgRequestPlayerMove(_id, _tmpP3List);
            }
        }
    }

    /// <summary>
    /// Pathing is refused while the joystick is held, so joystick movement and pathing never both
    /// drive the role.
    /// </summary>
    public override bool Path2DstPos(Vector3 dstPos, Action<uint, MoveResult> callback = null, float stopDistance = 0f, bool force = false)
    {
        if (_lockMove)
        {
            return false;
        }
		TryRemoveAttackingTimer();
		return base.Path2DstPos(dstPos, callback, stopDistance, force);
	}

	/// <summary>
	/// Has no effect unless the camera runs in third-person mode; this role's own id, or an id with
	/// no role found, focuses on this role.
	/// </summary>
	public void	ChangeCameraFocus(uint tagetId)
	{
		RoleBase targetRb = GetTargetRole(tagetId);
		ThirdPersonCamera camera = Main.Instance.MainCamCtrl.cameraRunMode as ThirdPersonCamera;
		if (camera == null)
		{
			return;
		}
		if (tagetId == _id || targetRb == null)
		{
			if (camera.curFocus != gameObject)
			{
				camera.SetFocus(gameObject, 1);
			}
		}
		else if (camera.curFocus != targetRb.gameObject)
		{
			camera.SetFocus(targetRb.gameObject, 1);
		}
	}

	protected override void CheckObserver()
    {
    }

	public override void OnClick()
	{
		EventManager.Send(EventEnum.OnSelfClick, this);
	}

	private void OnDungeonidChange()
    {
        EventManager.Send(EventEnum.OnDungeonIdChange, RoleBaseData.SyncData.syncselfset.dungeonid);

    }

    private void OnactivityChange()
    {
        EventManager.Send(EventEnum.OnActivityChange, RoleBaseData.SyncData.syncselfset.activity);
    }

	private void OnCrossServer()
	{
		EventManager.Send(EventEnum.OnInCrossServer, RoleBaseData.SyncData.syncselfset.is_in_cross_server);
	}

	/// <summary>
	/// At every level divisible by 80 the SDK store call runs once per player and level, and from
	/// level 70 the guide-finish log runs once per player; PlayerPrefs flags keyed by player id
	/// keep each from repeating.
	/// </summary>
	private void OnMyLeveChange()
	{
		EventManager.Send(EventEnum.OnChangeMyLevel, RoleBaseData.SyncData.player.level);
		int lv = RoleBaseData.SyncData.player.level;

		if (lv % 80 == 0)
		{
			string store_str = RoleControl.SelfPlayerID + "_" + lv + "_google_store";
			int openInStore = PlayerPrefs.GetInt(store_str, 0);
			if (openInStore == 0)
			{
				SDK.HW_GoToGooglePlayStore();
				PlayerPrefs.SetInt(store_str, 1);
			}
		}

        if(lv >= 70)
        {
            string finish_guide = RoleControl.SelfPlayerID + "_finish_guide";
            int Guide = PlayerPrefs.GetInt(finish_guide, 0);
            if (Guide == 0)
            {
                SDK.HW_LogFinishGuide("FFA");
                PlayerPrefs.SetInt(finish_guide, 1);
            }
        }
        
	}

	private void OnMyLifiChange()
	{
		EventManager.Send(EventEnum.OnChangeMyCurLife, RoleBaseData.SyncData.final_fight_attr.hp);
	}

    public void ReCreateRole()
    { 
        
    }
    /// <summary>
    /// Computes nothing from chess_uid here, then calls the chess state handler, which returns
    /// immediately.
    /// </summary>
    protected override void CheckChessState()
    {
		base.CheckChessState();
		if (RoleBaseData.SyncData.chess_uid > 0) {
			bool	isIng = RoleBaseData.SyncData.player.chess_status == (int)RoleChess.ChessStatus.Ing;
		}
		OnCheckChessState();
    }
	private	void	 OnCheckChessState()
	{ 
		return;		
	}

	private void OnStayPointChangeH()
	{
	}
	private void OnDoubleActChange()
	{
		EventManager.Send(EventEnum.OnDoubleActivityChange,  RoleBaseData.SyncData.player.weekly_doubleaward_value);
	}

	/// <summary>
	/// 阵型变化
	/// </summary>
	private	void	OnFormationDataChange()
	{
		EventManager.Send(EventEnum.OnFormationDataChange, RoleBaseData.SyncData.player.formation_data);
	}

	void	OnWingDetailInfoUpdate()
	{
		EventManager.Send(EventEnum.OnWingDetailUpdate);
	}

	void	OnWingSocreChange()
	{
		EventManager.Send(EventEnum.OnWingSocreChange);
	}

	void	OnWingStateUpdate()
	{
		EventManager.Send(EventEnum.OnWingStateChange);
	}

	void	OnWingSkillUpdate(object key, object value)
	{
		EventManager.Send(EventEnum.OnWingSkillUpdate);
	}

	void	OnWingItemUseCnt(object key, object value)
	{
		EventManager.Send(EventEnum.OnWingItemUseCntUpdate);
	}

	void	OnAttendantmapChange()
	{
		EventManager.Send(EventEnum.MyPartnerChange, RoleBaseData.SyncData.syncselfset.adt_data.attendantmap);
	}

    void OnWeaponChange()
    {
        EventManager.Send(EventEnum.OnWeaponChange, RoleBaseData.SyncData.weapon_model_id);
        EventManager.Send(EventEnum.OnWeaponChangeSucess, RoleBaseData.SyncData.weapon_model_id);
    }

    private void OnCareerTransferChange()
    {
        EventManager.Send(EventEnum.OnCareerTransferChange, RoleBaseData.SyncData.player.career_transfer);
    }

    void	OnImmortalDataChange()
    {
        EventManager.Send(EventEnum.OnImmortalDataChange, RoleBaseData.SyncData.player.immortal);
    }

    void	OnWishDataChange()
    {
        EventManager.Send(EventEnum.OnWishDataChange, RoleBaseData.SyncData.player.wish_data);
    }

	private void OnSceneDispose(object obj)
	{
	}

	/// <summary>
	/// Cancels auto-mount and removes the global event handlers registered in Init.
	/// </summary>
	public override void Dispose()
	{
		base.Dispose();

        ClearAutoRideMountTimerId();

		EventManager.UnRegist(EventEnum.onAttckTrigger, OnAttackTrigger);
		EventManager.UnRegist(EventEnum.onJoystickChange, OnJoystickChange);
		EventManager.UnRegist(EventEnum.onSceneInited, OnSceneInited);
		EventManager.UnRegist(EventEnum.onSceneDispose, OnSceneDispose);
		EventManager.UnRegist(EventEnum.onRoleDead, OnRoleDead);
		EventManager.UnRegist(EventEnum.OnCheckObserverSide, OnCheckObserverSideHander);
		EventManager.UnRegist(EventEnum.OnRoleOutSight, OnRoleOutSight);

		EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnLoadedHideWndLoading);
	}

	/// <summary>
	/// Mirrors AddFieldEvent and also removes the fight-mode, hunt and skill-map callbacks whatever
	/// scene is active, so none stay attached to the synced data.
	/// </summary>
	protected override void RemoveFieldEvent()
	{
		base.RemoveFieldEvent();
		if (RoleBaseData.SyncData != null)
		{
			RoleBaseData.SyncData.RemoveFieldUpdateCallBack("fight_mode", OnFightModeChanged);

			if (RoleBaseData.SyncData.syncselfset != null)
			{
				RoleBaseData.SyncData.syncselfset.RemoveFieldUpdateCallBack("dungeonid", OnDungeonidChange);
				RoleBaseData.SyncData.syncselfset.RemoveFieldUpdateCallBack("activity", OnactivityChange);
				RoleBaseData.SyncData.syncselfset.RemoveFieldUpdateCallBack("is_in_cross_server", OnCrossServer);
				if (RoleBaseData.SyncData.syncselfset.adt_data != null)
				{
					RoleBaseData.SyncData.syncselfset.adt_data.RemoveFieldUpdateCallBack("attendantmap", OnAttendantmapChange);
				}
				if (RoleBaseData.SyncData.syncselfset.rune_depdata != null && RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids != null)
				{
					RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids.RemoveOnAddCallBack(OnUpdateRuneBack);
					RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids.RemoveOnDelCallBack(OnUpdateRuneBack);
					RoleBaseData.SyncData.syncselfset.rune_depdata.baggrids.RemoveOnUpdateCallBack(OnUpdateRuneBack);
				}
			}
			if (RoleBaseData.SyncData.player != null)
			{
               
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("level", OnMyLeveChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("staying_point", OnStayPointChangeH);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("weekly_doubleaward_value", OnDoubleActChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("formation_data", OnFormationDataChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("combat", OnSelfFightValueChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("state_id", OnAbilityStateChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("head_id", OnHeadIdChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("pay_event", OnPayEventChange);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("chess_status", OnCheckChessState);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("rune_point", OnCheckRunePoint);
				RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("limit_tian_gang_class", OnTianGangChange);
                RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("career_transfer", OnCareerTransferChange);
                RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("immortal", OnImmortalDataChange);
                RoleBaseData.SyncData.player.RemoveFieldUpdateCallBack("wish_data", OnWishDataChange);

                UnRegistWingField();
            }
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("observer_id", CheckObserver);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("weapon_model_id", OnWeaponChange);
			RoleBaseData.SyncData.RemoveFieldUpdateCallBack("rest_state",OnRestStateChanged);
			if (RoleBaseData.SyncData.final_fight_attr != null)
			{
				RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hp", OnMyLifiChange);
			}

			RoleBaseData.SyncData.RemoveFieldUpdateCallBack("hunt_war_state", HunteStateChange);
			RoleBaseData.SyncData.RemoveFieldUpdateCallBack("hunt_war_job", HunteJobChange);

			if (RoleBaseData.SyncData.syncselfset != null && RoleBaseData.SyncData.syncselfset.skill_sync_data != null)
			{
				RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap.RemoveOnAddCallBack(AddSkill);
				RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap.RemoveOnDelCallBack(RemoveSkill);
				RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap.RemoveOnUpdateCallBack(UpdateSkill);
			}
		}
	}

	/// <summary>
	/// Sends the previous and new combat values as a pair before storing the new one; for example,
	/// 1000 then 1200 sends {1000, 1200}. The new value is read through RoleControl.SelfData.
	/// </summary>
	private	void	OnSelfFightValueChange()
	{
		int newValue = RoleControl.SelfData.SyncData.player.combat;
		EventManager.Send(EventEnum.SelfFightValueChange, new object[]{_fightValue, newValue});
		_fightValue = newValue;
	}

	private	void	OnAbilityStateChange()
	{
		EventManager.Send(EventEnum.onAbilityStateChange, null);
		EventManager.Send(EventEnum.onSceneAbilityStateChange, this);
	}

	protected	void	OnHeadIdChange()
	{
		EventManager.Send(EventEnum.onHeadIdChange, null);
	}

	protected	void	OnPayEventChange()
	{
		EventManager.Send(EventEnum.OnPayEventChange, null);
	}

	protected override void OnMoveBreak(object obj)
	{
		base.OnMoveBreak(obj);
		EventManager.Send(EventEnum.OnSelfMoveBreak);		
	}

	protected override void OnMoveEnd(object obj)
	{
		base.OnMoveEnd(obj);
		EventManager.Send(EventEnum.OnSelfMoveEnd);		
	}

	#region auto mount
	/// <summary>
	/// Cancels a pending auto-mount retry; a hit, a cast, a scene init, death and Dispose all call
	/// this.
	/// </summary>
	private void	ClearAutoRideMountTimerId()
	{
		if (_autoRideMountTimerId != 0)
		{
			TimerManager.UnRegist(_autoRideMountTimerId);
			_autoRideMountTimerId = 0;
		}
	}

    /// <summary>
    /// Mount unlock level, read from config on first use; 0 means not read yet.
    /// </summary>
    private int _mountOpenLv;
	/// <summary>
	/// Mounting is requested only at the unlock level or above, with no mount or kun id set, once
	/// enough time has passed since the last hit or cast. Otherwise a retry is scheduled for the
	/// remaining whole seconds: a 5 second wait with 2.3 seconds elapsed retries after (int)2.7 = 2
	/// seconds.
	/// </summary>
	private void AutoRideMount()
	{
		ClearAutoRideMountTimerId();
		if (RoleControl.SelfData == null)
		{
			return;
		}

        if (0 == _mountOpenLv)
        {
            var config = ConfigManager.GetConfig<ConfigConstconfig>(1802);
            _mountOpenLv = (int)config.ConstValue;
        }

		if (RoleControl.SelfData._level < _mountOpenLv)
		{
			return;
		}

		int mountId = RoleControl.SelfData.SyncData.mount_id;
		int kunId = RoleControl.SelfData.SyncData.kun_id;
		if (mountId != 0 || kunId != 0)
		{
			return;
		}

		float distTime = Time.realtimeSinceStartup - _beHitedOrAttackTimeStamp;
		if (distTime >= _autoRideMountMinTime)
		{
			if (mountId == 0 && kunId == 0)
			{
				LuaManager.Instance.RequestMountShow(1, 1);
			}
		}
		else 
		{
			int dis = (int)(_autoRideMountMinTime - distTime);
			_autoRideMountTimerId = TimerManager.Regist(dis, (i) => {
				AutoRideMount();
			} , 1);
		}
	}
	#endregion
}
