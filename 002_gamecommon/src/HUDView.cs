/*
 * Builds the floating UI over one scene role: name, head-top title and icons, blood and energy
 * bars, talk bubble, NPC state icon and boss-drop marker. Static Setup caches the window's layer
 * containers and hidden templates. A view clones a template the first time a Show method needs
 * that item, lists it in _hudItemInfoList, and registers its RectTransform with the shared
 * ObjectFollower2DManager under a slot (0 name, 1 head top, 2 bars, 3 state icon, 6 talk) keyed by
 * role id. Hide methods drop the slot but keep the clone for reuse. Event handlers and Update
 * refresh text, colours and the animated blood fill.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System;
using game_common.net_msg;

public class HUDView
{
	/// <summary>
	/// Every view shares these static layer containers and templates, so Setup must run before any
	/// view is built or shown. Show methods place their clones under these containers.
	/// </summary>
	private static GameObject _wndGo;

	private static GameObject _bloodAndEnergyInfoGo;
	private static GameObject _headInfoGo;
	private static GameObject _popTalkGo;
	private static GameObject _headIconGo;
	private static GameObject _nameGo;
	public static RectTransform nameParentRt;
	private static ObjectFollower2DManager _followerManager;

	/// <summary>
	/// Keys into the template dictionary; the strings only need to match between Setup and the Show
	/// methods.
	/// </summary>
	private static readonly string HeadTopBlock = "headTopBlock";
	private static readonly string BloodAndEnergyBlock = "bloldAndEnergyBlock";
	private static readonly string PopTalkBlock = "popTalkBlock";
	private static readonly string HeadStateIconBlock = "headIconBlock";
	private static readonly string GoNameBlock = "goNameBlock";

	/// <summary>
	/// Setup fills these template objects and ClearOnChangeRole empties them. While the dictionary
	/// is empty, a Show method that still needs to create its item returns without doing anything.
	/// </summary>
	private static Dictionary<string, GameObject> HUDItemViewGoDic = new Dictionary<string, GameObject>();

	/// <summary>
	/// Each rect is assigned only when its item is cloned, so null means the item was never
	/// created. The Hide methods and OnMountIdChange test for this.
	/// </summary>
	RectTransform _rtName;
	RectTransform _rtHeadTop;
	RectTransform _rtBloodAndEnergy;
	RectTransform _rtPopTalk;
	RectTransform _rtImgHeadState;

	Text _txtName;
	Outline _outlineTxtName;
	Image _imgAbilityIcon;
	Image _imgTeamLeaderIcon;
	Image _imgTitle;

	Image _imgBloodEffect;
    Image _imgBloodDun;
    Image _imgBlood;

	Image _imgEnergy;

	/// <summary>
	/// Blend-colour components on the bar images. The _imgBloodBleed colour marks self, ally or
	/// enemy; the _imgBloodEffectBleed colour marks healing or damage.
	/// </summary>
	UIBlendColor _imgBloodBleed;
	UIBlendColor _imgBloodEffectBleed;

	PopopTalkItem _popTalkItem;

    Image _imgHeadStateIcon;

    private static GameObject _bossDropTemplateGo;
    private GameObject _bossDropGo;
    private RectTransform _rtBossDrop;

	/// <summary>
	/// Cached by the last UpdateTxtName. The name's width places the leader and ability icons on
	/// either side of it, and its height lifts the title, boss-drop marker and state icon above the
	/// name.
	/// </summary>
	float _nameRealWidth;
	float _txtNameWidth;
	float _txtNameHeight;

	/// <summary>
	/// Height of the loaded title sprite, set to zero when no title is shown. It is added to the
	/// name height to place the boss-drop marker.
	/// </summary>
	float _imgTitleHeight;

	private bool _visible;
	public bool visible {
		get { return _visible; }
		set {
			_visible = value;
		} 
	}

	uint _uid;
	public RoleBase _rolePlayer;

	/// <summary>
	/// Holds at most one entry per item kind, since each Show method looks its kind up before
	/// cloning and reuses what it finds. The blood item's height also serves as the vertical gap
	/// that other items leave for the bars.
	/// </summary>
	private List<HUDItemInfo> _hudItemInfoList = new List<HUDItemInfo>();
	/// <summary>
	/// -1 marks that no life value has been seen yet. The first UpdateBloodView therefore takes the
	/// current life as its baseline and animates nothing.
	/// </summary>
	double _lastHp = -1;

	string _curTitlePath = "";
	bool _needShowBossDrop = false;
	GameObject _effectGo;

    TeamModel _teamModel;
    WorldBossModel _worldBossModel;
    InterServiceBossModel _interServiceBossModel;
	LoginModel _loginModel;
    FriendModel _friendModel;
    RoleControl _roleControl;

    WndHUDText _wnd;

	/// <summary>
	/// Must run once before any view is shown. Dictionary.Add throws on a key that is already
	/// present, so a second call only works after ClearOnChangeRole has emptied the templates. Each
	/// layer container gets a Canvas if it lacks one, and the template parent is deactivated so the
	/// templates themselves stay hidden.
	/// </summary>
	public static void Setup(GameObject wndGo, ObjectFollower2DManager followerManager)
	{
		_wndGo = wndGo;
		_followerManager = followerManager;

		_bloodAndEnergyInfoGo = UGUITools.Find(_wndGo, "goBloodAndEnergys");
		UGUITools.AddMissingComponent<Canvas>(_bloodAndEnergyInfoGo);
		_headInfoGo = UGUITools.Find(_wndGo, "goHeads");
		UGUITools.AddMissingComponent<Canvas>(_headInfoGo);
		_popTalkGo = UGUITools.Find(_wndGo, "goPopupTalk");
		UGUITools.AddMissingComponent<Canvas>(_popTalkGo);
		_headIconGo = UGUITools.Find(_wndGo, "goHeadIcon");
		UGUITools.AddMissingComponent<Canvas>(_headIconGo);
        _nameGo = UGUITools.Find(_wndGo, "goName");
        UGUITools.AddMissingComponent<Canvas>(_nameGo);
        nameParentRt = _nameGo.GetComponent<RectTransform>();

		GameObject prefabGo = UGUITools.Find(_wndGo, "prefab");
		prefabGo.SetActive(false);

		GameObject headTopGo = UGUITools.Find(_wndGo, "prefab/headTop");
		HUDItemViewGoDic.Add (HeadTopBlock, headTopGo);

		GameObject bloodAndEnergyGo = UGUITools.Find(_wndGo, "prefab/goBloodAndEnergyBg");
		HUDItemViewGoDic.Add (BloodAndEnergyBlock, bloodAndEnergyGo);

		GameObject popTalkGo = UGUITools.Find(_wndGo, "prefab/popupTalk");
		HUDItemViewGoDic.Add (PopTalkBlock, popTalkGo);

        GameObject headStateIconGo = UGUITools.Find(_wndGo, "prefab/headStateIcon");
        HUDItemViewGoDic.Add (HeadStateIconBlock, headStateIconGo);

		GameObject nameGo = UGUITools.Find (_wndGo, "prefab/hudNameTemplate");
		HUDItemViewGoDic.Add (GoNameBlock, nameGo);

        // The boss-drop template is kept outside the dictionary; UpdateBossDrop clones it rather
        // than a Show method.
        _bossDropTemplateGo = UGUITools.Find(_wndGo, "prefab/goBossDrop");
	}

    /// <summary>
    /// Caches the models and controls that the handlers read, binds the role through UpdateInfo and
    /// registers the shared event handlers. No HUD item exists until a Show method is called.
    /// </summary>
    public HUDView(RoleBase rolePlayer, WndHUDText wnd) {
        _teamModel = ModelManager.Get<TeamModel>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _loginModel = ModelManager.Get<LoginModel>();
        _friendModel = ModelManager.Get<FriendModel>();
        _roleControl = ControlManager.Get<RoleControl>();
        _wnd = wnd;
        UpdateInfo(rolePlayer);
        RegistEvent();
    }

	/// <summary>
	/// These handlers stay registered until Dispose removes them. Each one filters the event
	/// payload against the bound role.
	/// </summary>
	private void RegistEvent() {
        EventManager.Regist(EventEnum.onSceneAbilityStateChange, UpdateAbility);
            EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, OnTeamLeaderChange);
                EventManager.Regist(EventEnum.OnPlayerNameChanged, OnPlayerNameChanged);
            EventManager.Regist(EventEnum.OnShowLeaderIcon, UpdateImageOtherTeamLeader);
            EventManager.Regist(EventEnum.OnMountIdChange, OnMountIdChange);
	}

	/// <summary>
	/// Rebinds the view to a role without clearing its cloned items, so a rebound view reuses
	/// whatever items it already created. _uid comes from RoleBaseData._id, while the follower keys
	/// use the role's _id.
	/// </summary>
	public void UpdateInfo(RoleBase rolePlayer) {
		this._rolePlayer = rolePlayer;
		this._uid = this._rolePlayer.RoleBaseData._id;
		// A pooled view was disposed on release, so its events are registered again when it is
		// rebound.
		RegistEvent();
	}
	
	// 显示名字
	public void ShowName()
	{
		// The name item is created once and then reused; later calls only refresh its text, colour
		// and follower placement.
		HUDItemInfo findItemInfo = _hudItemInfoList.Find(delegate(HUDItemInfo itemInfo) {
			return itemInfo.hudInfoType == HUDInfoType.NAME;
		});

		if(findItemInfo == null)
		{
			GameObject goName;
			if(!HUDItemViewGoDic.ContainsKey(GoNameBlock))
			{
				return;
			}

			goName = UGUITools.AddChild(_nameGo, HUDItemViewGoDic[GoNameBlock]);

			_rtName = goName.GetComponent<RectTransform>();
			_txtName = UGUITools.GetComponent<Text>(goName, "txtName");
            _outlineTxtName = UGUITools.GetComponent<Outline>(goName, "txtName");
			
			findItemInfo = new HUDItemInfo();
			findItemInfo.gameObject = goName;
			findItemInfo.hudInfoType = HUDInfoType.NAME;

			// UGUI draws earlier siblings first, so moving a pet's name to the front of the child
			// list makes it render beneath the other names in the layer.
			if(_rolePlayer.RoleBaseData._objType == ObjType.PET){
				findItemInfo.gameObject.transform.SetAsFirstSibling();
			}

			_hudItemInfoList.Add(findItemInfo);
		}

		ChangeTxtNameColor();
        UpdateTxtName();

		findItemInfo.height = _txtName.preferredHeight;

		var playerId = _rolePlayer._id;
		// The name is lifted by the bar height only in the battle scene; elsewhere the offset is 0
		// even if a blood item exists. Example: a blood image 10 units tall gives a bar height of
		// 12, so the name is pushed 12 units up.
		float y = 0;
		var bloodInfo = _hudItemInfoList.Find(info => info.hudInfoType == HUDInfoType.BLOOD_ENERGY);
		if (bloodInfo != null)
			y = bloodInfo.height;

		if (!SceneControl.IsInBattleScene)
			y = 0;

		// A player counts as riding when mount_id or kun_id is nonzero, and a riding player
		// anchors at MountResHeight. Every other role type uses ResHeight.
		float height = _rolePlayer.RoleBaseData.ResHeight;
		if (_rolePlayer is RolePlayer || _rolePlayer is RoleSelf) {
			ScenePlayer sp = _rolePlayer.RoleBaseData.SyncData as ScenePlayer;
			bool isRiding = sp.mount_id == 0 && sp.kun_id == 0 ? false : true;
			height = isRiding ? _rolePlayer.RoleBaseData.MountResHeight : _rolePlayer.RoleBaseData.ResHeight;
		}

		UpdateFollowTarget(0, playerId, _rtName, new Vector3(0, height, 0), new Vector2(0, y));

		_followerManager.SetItemVisible(0, playerId, true);
        // These two handlers belong to the name label. HideName removes both again, and
        // ClearOnChangeRole removes the attack-mode one.
        EventManager.Regist(EventEnum.onAttackModeChanged, OnAttackModeChanged);
        EventManager.Regist(EventEnum.OnEnemyDataInited, OnEnemyDataInited);
	}
	
	// 隐藏名字
	public void HideName()
	{
		// Only the follower slot is removed. The label object and its list entry stay, so ShowName
		// can register them again later.
		if(null != _rtName)
		{
			var playerId = _rolePlayer._id;
			_followerManager.SetItemVisible(0, playerId, false);
			
			var findItemInfo = _hudItemInfoList.Find(itemInfo => itemInfo.hudInfoType == HUDInfoType.NAME);
			
			if (null != findItemInfo)
			{
				_followerManager.RemoveObjectFollowerInfo(0, playerId);
			}
            EventManager.UnRegist(EventEnum.onAttackModeChanged, OnAttackModeChanged);
            EventManager.UnRegist(EventEnum.OnEnemyDataInited, OnEnemyDataInited);
		}
	}
	
	// 显示头顶
	public void ShowHeadTop()
	{
		// Only players, other players and player bodies get a head-top block; every other type
		// returns before any object is created.
		var objType = _rolePlayer.RoleBaseData._objType;
        if (objType != ObjType.PLAY && objType != ObjType.OtherPlayer && objType != ObjType.PlayBody)
		{
			return;
		}
		
		HUDItemInfo findItemInfo = _hudItemInfoList.Find(delegate(HUDItemInfo itemInfo) {
			return itemInfo.hudInfoType == HUDInfoType.HEAD_TOP;
		});
		
		if(findItemInfo == null)
		{
			GameObject goHeadTop;
			
			if(!HUDItemViewGoDic.ContainsKey(HeadTopBlock))
			{
				return;
			}
			
			goHeadTop = UGUITools.AddChild(_headInfoGo, HUDItemViewGoDic[HeadTopBlock]);
			_rtHeadTop = goHeadTop.GetComponent<RectTransform>();
			_imgAbilityIcon = UGUITools.GetComponent<Image>(goHeadTop, "abilityState");
			_imgAbilityIcon.gameObject.SetActive(false);
			_imgTitle = UGUITools.GetComponent<Image>(goHeadTop, "imgTitle");
			_imgTitle.gameObject.SetActive(false);
			_imgTeamLeaderIcon = UGUITools.GetComponent<Image>(goHeadTop, "imgTeamLeaderIcon");
			_imgTeamLeaderIcon.gameObject.SetActive(false);
			
			findItemInfo = new HUDItemInfo();
			findItemInfo.gameObject = goHeadTop;
			findItemInfo.hudInfoType = HUDInfoType.HEAD_TOP;
			_hudItemInfoList.Add(findItemInfo);
		}
		else
		{
			if(objType == ObjType.PET){
                if (findItemInfo.gameObject != null)
                {
				    findItemInfo.gameObject.SetActive(false);
                }
				return;
			}
			// An existing block may have been hidden earlier, so it is re-activated before its
			// icons are refreshed.
			if(findItemInfo.gameObject != null)
			{
                findItemInfo.gameObject.SetActive(true);
			}
		}
		
		UpdateAbilityIcon();
		UpdateImageTitle();

        // The local player's leader flag comes from the team model. Other roles read it from their
        // own sync data, so the role itself is passed as the event payload to satisfy the id
        // check.
        if (_rolePlayer.RoleBaseData._objType == ObjType.PLAY) {
            UpdateImageSelfTeamLeader();
        } else {
            UpdateImageOtherTeamLeader(_rolePlayer);
        }

        var playerId = _rolePlayer._id;
        
        // Unlike in ShowName, the bar height is used here whenever a blood item exists, with no
        // battle-scene check. HideBloodAndEnergy sets that height to zero, so hidden bars add no
        // offset.
        float y = 0;
        var bloodInfo = _hudItemInfoList.Find(info => info.hudInfoType == HUDInfoType.BLOOD_ENERGY);
        if (bloodInfo != null)
            y = bloodInfo.height;


		float height = _rolePlayer.RoleBaseData.ResHeight;
		if (_rolePlayer is RolePlayer || _rolePlayer is RoleSelf) {
			ScenePlayer sp = _rolePlayer.RoleBaseData.SyncData as ScenePlayer;
			bool isRiding = sp.mount_id == 0 && sp.kun_id == 0 ? false : true;
			height = isRiding ? _rolePlayer.RoleBaseData.MountResHeight : _rolePlayer.RoleBaseData.ResHeight;
		}

    	UpdateFollowTarget(1, playerId, _rtHeadTop, new Vector3(0, height, 0), new Vector2(0, y));
        _followerManager.SetItemVisible(1, playerId, true);
	}
	
	// 隐藏头顶
	public void HideHeadTop()
	{
		// Besides removing follower slot 1, this destroys the title effect object. The block
		// itself stays for reuse.
		if(null != _rtHeadTop)
		{
			var playerId = _rolePlayer._id;
			
			_followerManager.SetItemVisible(1, playerId, false);
			
			var findItemInfo = _hudItemInfoList.Find(itemInfo => itemInfo.hudInfoType == HUDInfoType.HEAD_TOP);
			
			if (null != findItemInfo)
			{
				_followerManager.RemoveObjectFollowerInfo(1, playerId);
			}
			RemoveTitleEffect();

		}
	}

    /// <summary>
    /// Handles ability-state changes of any role. Roles are compared by RoleBaseData._id, so only
    /// the bound role's icon reloads.
    /// </summary>
    void UpdateAbility(object obj) {
        RolePlayerBase rolePlayer = obj as RolePlayerBase;
        if (rolePlayer == null || _rolePlayer == null || rolePlayer.RoleBaseData._id != _rolePlayer.RoleBaseData._id) {
            return;
        }
        UpdateAbilityIcon();
    }

    void OnTeamLeaderChange(object obj) {
        if (_rolePlayer == null) return;
        UpdateImageSelfTeamLeader();
    }

    /// <summary>
    /// Name changes are broadcast for every player; only a payload with the same role id rebuilds
    /// this label.
    /// </summary>
    void OnPlayerNameChanged(object obj) {
        if (_rolePlayer == null) return;
        RolePlayerBase rolePlayer = obj as RolePlayerBase;
        if (rolePlayer != null && rolePlayer._id == _rolePlayer._id) {
            UpdateTxtName();
        }
    }

    /// <summary>
    /// Sizes the label to its preferred size so that _nameRealWidth follows the text, then moves
    /// the side icons to match. Example: a name 120 units wide puts the leader icon at x = 60 and
    /// the ability icon at x = -60. Does nothing until ShowName has created the label.
    /// </summary>
    public void UpdateTxtName() {
        if (_txtName == null) return;

        string playerName = GetPlayerName();

        _txtName.text = playerName;
        _txtNameWidth = _txtName.preferredWidth;
        _txtNameHeight = _txtName.preferredHeight;
        _txtName.rectTransform.sizeDelta = new Vector2(_txtNameWidth, _txtNameHeight);
        _nameRealWidth = _txtNameWidth;
        RepositionImgLeader();
        RepositionImgAbilityIcon();
    }

	// 攻击者模式改变
	private void OnAttackModeChanged(object obj)
    {
       // Attack-mode changes can change which camp colour applies, so both the name colour and the
       // bar colour are recomputed. Nothing happens before the main role exists.
       if (_rolePlayer == null) return;

        if (RoleControl.MainRole != null)
        {
            ChangeTxtNameColor();
            ChangeBloodColor();
		}
	}

    private void OnEnemyDataInited(object obj) {
        if (_rolePlayer == null) return;

        if (RoleControl.MainRole != null) {
            ChangeTxtNameColor();
            ChangeBloodColor();
        }
    }
    #region Content

    /// <summary>
    /// Builds rich text from top to bottom: an optional custom top name, a server tag while the
    /// local player is cross-server, a guild tag, the role's own name, and a respawn countdown for
    /// dead world-boss or inter-server-boss NPCs. Every part before the name ends with a newline,
    /// so the name is the last line unless a countdown follows it.
    /// </summary>
    string GetPlayerName() {
        string guildName = "";
        string topName = "";
        int titleId = -1;

        // A pet shows only a label built from its master's name, in one of two formats chosen by
        // child_is_show. If the master is not found, the label is empty.
        if (_rolePlayer is RolePet) {
            uint masterId = _rolePlayer.RoleBaseData.masterId;
            RoleBase masterRase = _roleControl.GetRole(masterId);
            string tempName = "";
            if (masterRase != null) {
                tempName = ((_rolePlayer as RolePet).RoleBaseData.SyncData.child_is_show == 1) ? 
                    string.Format("{0}的仙娃", masterRase.RoleBaseData._name) : 
                    string.Format("{0}的宠物", masterRase.RoleBaseData._name);
            }
            return tempName;
        }
             
        // Players carry ScenePlayer sync data and player bodies carry PlayerBody. Any other role
        // keeps an empty guild and title id -1.
        var playerData = _rolePlayer.RoleBaseData.SyncData as ScenePlayer;
        if (playerData != null) {
            guildName = playerData.guild_name;
            titleId = playerData.title_data.title_id;
        } else if (_rolePlayer.RoleBaseData is RolePlayBodyData) {
            var body = _rolePlayer.RoleBaseData.SyncData as PlayerBody;
            guildName = body.guild_name;
            titleId = body.title_data.title_id;
        }

        // The custom top name appears only for titles whose config has no picture name. Titles
        // with a picture are drawn as an image by DoUpdateImageTitle instead.
        if (titleId != -1) {
            var cfg = ConfigManager.GetConfig<ConfigTitleconfig>(titleId);
            if (cfg != null) {
                string titlePath = cfg.PicName;
                if (string.IsNullOrEmpty(titlePath)) {
                    if (!string.IsNullOrEmpty(_rolePlayer.RoleBaseData.TopName))
                        topName = string.Format("<size=22>{0}</size>\n", _rolePlayer.RoleBaseData.TopName);
                }
            }
        }

        string content = topName;

        if (RoleControl.SelfData != null && RoleControl.SelfData.isInCrossServer) {
            string severName = "";
            if (playerData != null) {
                severName = playerData.client_server_id;
            }
            if (!string.IsNullOrEmpty(severName)) {
                content = string.Format("{0}<color=#{1}><{2}></color>\n", content, GlobalDefine.Comm_guild_color_hex, severName);
            }
        }

        if (!string.IsNullOrEmpty(guildName)) {
            content = string.Format("{0}<color=#{1}><{2}></color>\n", content, GlobalDefine.Comm_guild_color_hex, guildName);
        }

        content += _rolePlayer.RoleBaseData._name;

        // The countdown is computed once, from the server time when the name is built, and changes
        // only when UpdateTxtName runs again. Example: a NextBornTime 3725 seconds ahead passes
        // 3725 to Util.FormatTime; a time already past adds no line.
        if (_worldBossModel.IsWorldBossDeadNpc(_rolePlayer.RoleBaseData._templateId)) {
            uint bossId = _worldBossModel.GetWorldBossIdByDeadNpcId(_rolePlayer.RoleBaseData._templateId);
            WorldBossInfoVo vo = _worldBossModel.BossInfoHelper.GetBossInfoVo(bossId);
            int curTime = Util.GetServerTime();
            if (vo.NextBornTime >= curTime) {
                content = string.Format("{0}\n{1}", content, Util.FormatTime(vo.NextBornTime - curTime, TimeFormatType.Hour_Min_Sec_EX, LanguageManager.GetWord(1001891)));
            }
        }

        if (_interServiceBossModel.IsInterServiceBossDeadNpc(_rolePlayer.RoleBaseData._templateId)) {
            int bossId = _interServiceBossModel.GetInterServiceBossIdByDeadNpcId(_rolePlayer.RoleBaseData._templateId);
            InterServiceBossInfoVo vo = _interServiceBossModel.BossInfoHelper.GetBossInfoVo(bossId);
            int curTime = Util.GetServerTime();
            if (vo.NextBornTime >= curTime) {
                content = string.Format("{0}\n{1}", content, Util.FormatTime(vo.NextBornTime - curTime, TimeFormatType.Hour_Min_Sec_EX, LanguageManager.GetWord(1001891)));
            }
        }

        return content;
    }

    #endregion

    // 刷新状态图标
    void UpdateAbilityIcon()
    {
		// Does nothing before ShowHeadTop has created the icon.
		if(_imgAbilityIcon == null)
		{
			return;
		}
		// State ids 0 and 1000 both mean that no icon is shown.
		if(_rolePlayer.RoleBaseData.stateId == 1000 || _rolePlayer.RoleBaseData.stateId == 0)
		{
			_imgAbilityIcon.gameObject.SetActive (false);
			return;
		}

        ConfigStatelevel cfg = ConfigManager.GetConfig<ConfigStatelevel>(_rolePlayer.RoleBaseData.stateId);
        if (!string.IsNullOrEmpty(cfg.Icon)) {
            string spriteName = "ui/font";
            // The sprite loads asynchronously from the font atlas. The icon is therefore shown and
            // repositioned only in the callback, once its native size is known.
            ResourceManager.LoadAsset(spriteName, (o, p) => {
                _imgAbilityIcon.gameObject.SetActive(true);
                UGUITools.SetSprite(_imgAbilityIcon, o as Sprite);
                _imgAbilityIcon.SetNativeSize();
                RepositionImgAbilityIcon();
            }, cfg.Icon);
        }
    }
	
	/// <summary>
	/// Only player-type roles show a title. A title id of -1 means no sync data held one, and the
	/// image is left as it is. Any other id, including 0, goes to DoUpdateImageTitle.
	/// </summary>
	public void UpdateImageTitle()
	{
		if(_imgTitle == null){
			return;
		}
		if (_rolePlayer == null) return; 
		var objType = _rolePlayer.RoleBaseData._objType;
        if (objType != ObjType.PLAY && objType != ObjType.OtherPlayer && objType != ObjType.PlayBody) {
			_imgTitle.gameObject.SetActive(false);
			return;
		}

		int titleId = -1;
		if (_rolePlayer.RoleBaseData.SyncData is ScenePlayer) {
			ScenePlayer playerData = _rolePlayer.RoleBaseData.SyncData as ScenePlayer;
			titleId = playerData.title_data.title_id;
            
        } else if (_rolePlayer.RoleBaseData.SyncData is PlayerBody) {
			PlayerBody playerData = _rolePlayer.RoleBaseData.SyncData as PlayerBody;
			titleId = playerData.title_data.title_id;
        }
       
        if (titleId != -1)
        {
            DoUpdateImageTitle(titleId);
        }
	}

	//头顶称号显示
	private void DoUpdateImageTitle(int titleId)
	{
		// The head-top item is looked up only to build _curTitlePath. It already exists, because
		// _imgTitle is set only when ShowHeadTop creates the block.
		HUDItemInfo goHeadTop;
		goHeadTop = _hudItemInfoList.Find(delegate(HUDItemInfo itemInfo) {
			return itemInfo.hudInfoType == HUDInfoType.HEAD_TOP;
		});
		
		ConfigTitleconfig cfg = ConfigManager.GetConfig<ConfigTitleconfig>(titleId);
        // A title with a configured picture loads that picture from the title atlas and sits
        // directly above the name, at the name's height. An optional effect prefab is attached
        // under the title image after any previous effect is removed.
        if (cfg != null && !string.IsNullOrEmpty(cfg.PicName)) {
            ResourceManager.AddRef("ui/title", false);

            ResourceManager.LoadAsset("ui/title", (o, p) => {
				_imgTitle.rectTransform.anchoredPosition = new Vector2(0, _txtNameHeight);
                _imgTitle.gameObject.SetActive(true);
                UGUITools.SetSprite(_imgTitle, o as Sprite);
                _imgTitle.SetNativeSize();
                _imgTitleHeight = _imgTitle.rectTransform.rect.height;
            }, cfg.PicName);

            string effectName = cfg.effectName;
            if (!string.IsNullOrEmpty (effectName)) {
                string path = string.Format("goHeads/{0}/imgTitle", goHeadTop.gameObject.name);
                RemoveTitleEffect();

                // Effect prefabs are looked up in lower case under the sfx prefab folder. The
                // created object is remembered so that RemoveTitleEffect can destroy it.
                string effectPath = string.Format("{0}{1}", "sfx/prefabs/", effectName.ToLower());
                _wnd.AddEffect(effectPath, _imgTitle.transform, Vector2.zero, (go) => {
                    _effectGo = go;
                });
                _curTitlePath = path;
            } else {
                RemoveTitleEffect();
            }
        } else {
            RemoveTitleEffect();
            // A title without a picture uses a special background chosen by its id, placed behind
            // the upper lines of the name text. Its y is the preferred height of the text before
            // the last newline minus 17; for example, upper text 50 units tall gives y = 33. With
            // no newline, the whole text height is used. Title id 0 hides the image and sets its
            // height to zero.
            if (titleId != 0) {
                string spriteName = GlobalDefine.GetSpecialTitleBgName(titleId);
                string content = _txtName.text;
                int lastIndex = content.LastIndexOf("\n");
                float txtTitleHeight = 0;
                if (lastIndex > -1) {
                    string tipContent = content.Substring(0, lastIndex);
                    txtTitleHeight = UIUtil.GetTextPreferredHeight(tipContent, _txtName.font, _txtName.fontSize) - 17;
                } else {
                    txtTitleHeight = _txtName.preferredHeight;
                }
                _imgTitle.rectTransform.anchoredPosition = new Vector2(0, txtTitleHeight);
                ResourceManager.AddRef("ui/title", false);
                ResourceManager.LoadAsset("ui/title", (o, p) => {
                    _imgTitle.gameObject.SetActive(true);
                    UGUITools.SetSprite(_imgTitle, o as Sprite);
                    _imgTitle.SetNativeSize();
                    _imgTitleHeight = _imgTitle.rectTransform.rect.height;
                }, spriteName);
            } else {
                _imgTitle.gameObject.SetActive(false);
                _imgTitleHeight = 0;
            }
            // The name is rebuilt afterwards because GetPlayerName adds the custom top-name line
            // only for titles without a picture.
            UpdateTxtName();
        }
	}

	void RemoveTitleEffect()
	{
		// DestroyImmediate removes the effect at once. The field is not cleared, but Unity's
		// overloaded equality treats a destroyed object as null, so a second call does nothing.
		if (_effectGo != null) {
			GameObject.DestroyImmediate(_effectGo);
        }
	}

	/// <summary>
	/// Applies only to the main role's view, comparing its id with the team model's leader id.
	/// </summary>
	private void UpdateImageSelfTeamLeader()
	{
		if(_imgTeamLeaderIcon == null){
			return;
		}
		if (_rolePlayer == null) return;
        if (_rolePlayer._id == RoleControl.MainRole._id) {
            bool bIsLeader = _rolePlayer.RoleBaseData._id == _teamModel.TeamLeaderId;
            SetImageLeader(bIsLeader);
        }
	}

	/// <summary>
	/// Handles leader-icon events about other roles. Player bodies are skipped, and an isleader of
	/// 1 in the sender's team data shows the icon.
	/// </summary>
	private void UpdateImageOtherTeamLeader(object obj)
	{
		if(_imgTeamLeaderIcon == null){
			return;
		}
		if (_rolePlayer == null) return;
		if (_rolePlayer is RolePlayerBody) {
			return;
		}

		RolePlayerBase rolePlayerBase = obj as RolePlayerBase;
		if (rolePlayerBase != null && rolePlayerBase._id == _rolePlayer._id) {
			SetImageLeader(rolePlayerBase.RoleBaseData.SyncData.teamdata.isleader == 1);
		}
	}

	/// <summary>
	/// Runs for every mount change raised by a RoleSelf or RolePlayer. The id check compares the
	/// bound role with its own sync data, so each view with ScenePlayer data recomputes its offsets
	/// from its own mount state. The name, the head top and, in the battle scene, the bars get the
	/// new anchor height. The bar-height lift applies only when both the name item and the bar item
	/// exist.
	/// </summary>
	private void OnMountIdChange(object obj)
	{
		if (_rolePlayer == null)
					return;
		if (obj is RoleSelf || obj is RolePlayer) {
			ScenePlayer playerData = _rolePlayer.RoleBaseData.SyncData as ScenePlayer;
			if (playerData != null) {
				if (_rolePlayer._id == playerData.playerid) {
					float y = 0;
					var nameInfo = _hudItemInfoList.Find(itemInfo => itemInfo.hudInfoType == HUDInfoType.NAME);
					var bloodInfo = _hudItemInfoList.Find(info => info.hudInfoType == HUDInfoType.BLOOD_ENERGY);
					if (bloodInfo != null && nameInfo != null)
						y = bloodInfo.height;

					if (!SceneControl.IsInBattleScene)
						y = 0;

					float height = _rolePlayer.RoleBaseData.ResHeight;
					bool isRiding = playerData.mount_id == 0 && playerData.kun_id == 0 ? false : true;
					height = isRiding ? _rolePlayer.RoleBaseData.MountResHeight : _rolePlayer.RoleBaseData.ResHeight;
					
					if(_rtName != null)
					{
						UpdateFollowTarget (0, _rolePlayer._id, _rtName, new Vector3 (0, height, 0), new Vector2 (0, y));
					}
					if(_rtHeadTop != null)
					{
						UpdateFollowTarget (1, _rolePlayer._id, _rtHeadTop, new Vector3(0, height, 0), new Vector2(0, y));
					}
					if (SceneControl.IsInBattleScene && _rtBloodAndEnergy != null)
					{
						UpdateFollowTarget (2, _rolePlayer._id, _rtBloodAndEnergy, new Vector3(0, height, 0), new Vector2(0, 0));
					}
				}
			}
		}
	}
	
	private void SetImageLeader(bool isLeader)
	{
		// Showing the icon also repositions it, since the name width may have changed since it was
		// last placed.
		if (isLeader)
		{
			 _imgTeamLeaderIcon.gameObject.SetActive(true);

            RepositionImgLeader();
		}
		else
		{
			_imgTeamLeaderIcon.gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// The marker is cloned under the head-top block, so that block must exist first. For
    /// non-player roles, an existing marker is hidden. The marker is cloned once and afterwards
    /// only toggled.
    /// </summary>
    public void UpdateBossDrop(bool needShow) {
		if(_rtHeadTop == null){
			return;
		}
		ObjType objType = _rolePlayer.RoleBaseData._objType;
		if (objType != ObjType.PLAY && objType != ObjType.OtherPlayer) {
			if (_bossDropGo != null) {
				_bossDropGo.SetActive(false);
			}
			return;
		}
        _needShowBossDrop = needShow;
        if (_needShowBossDrop){
            if (_bossDropGo == null) {
                _bossDropGo = UGUITools.AddChild(_rtHeadTop.gameObject, _bossDropTemplateGo);
                _rtBossDrop = _bossDropGo.GetComponent<RectTransform>();
            }
            _bossDropGo.SetActive(true);
            
            RepositionBossDrop();
        } else {
            if (_bossDropGo != null) {
                _bossDropGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The ability icon sits at the left end of the name, raised by the bar height in the battle
    /// scene. Example: bar height 12, icon height 30 and name width 120 give (-60, 12 - 10 + 7) =
    /// (-60, 9).
    /// </summary>
    void RepositionImgAbilityIcon() {
        float y = 0;
        if (SceneControl.IsInBattleScene) {
            var bloodInfo = _hudItemInfoList.Find(info => info.hudInfoType == HUDInfoType.BLOOD_ENERGY);
            if (bloodInfo != null) y = bloodInfo.height;
        }

        if (_imgAbilityIcon != null)
		{
			float imgHeight = _imgAbilityIcon.rectTransform.rect.height;
            _imgAbilityIcon.rectTransform.anchoredPosition = new Vector2(-_nameRealWidth / 2, y - imgHeight / 3 + 7);
		}
    }
    
    /// <summary>
    /// The leader icon sits at the right end of the name, 5 units below the bar height. Example:
    /// bar height 12 and name width 120 give (60, 7).
    /// </summary>
    void RepositionImgLeader() {
        float y = 0;
        if (SceneControl.IsInBattleScene) {
            var bloodInfo = _hudItemInfoList.Find(info => info.hudInfoType == HUDInfoType.BLOOD_ENERGY);
            if (bloodInfo != null) y = bloodInfo.height;
        }

        if (_imgTeamLeaderIcon != null)
		{
			_imgTeamLeaderIcon.rectTransform.anchoredPosition = new Vector2(_nameRealWidth / 2, y - 5);
		}
    }

    /// <summary>
    /// Places the marker above the name and title. Example: name height 24 and title height 30 give
    /// y = 54. Only UpdateBossDrop calls this, so later changes to the name or title height leave
    /// the marker where it was.
    /// </summary>
    void RepositionBossDrop() {
        if (_needShowBossDrop)
        {
            float titleOffY = _txtNameHeight + _imgTitleHeight;
            _rtBossDrop.anchoredPosition = new Vector2(0, titleOffY);
        }
    }

	public void ChangeBloodColor()
	{
		// Returns until ShowBloodAndEnergy has created the bar. The local player or its own pet
		// gets the self colour, a same-camp role that is not red-named gets the team colour, and
		// every other role gets the enemy colour. Refresh applies the new blend colour.
		if(_imgBloodBleed == null){
			return;
		}
		if (RoleControl.SelfData == null) return;
		if(RoleControl.SelfData._id == _rolePlayer.RoleBaseData._id 
			|| RoleControl.SelfData._id == _rolePlayer.RoleBaseData.masterId) // 自已
		{
			_imgBloodBleed.color = GlobalDefine.COLOR_MY_HP;
        }
        else if (RoleControl.MainRole.IsSameCamp(_rolePlayer) && !NeedRedName())
        {    // 如果是同一阵营
            _imgBloodBleed.color = GlobalDefine.COLOR_TEAM_HP;
        }
        else // 敌对阵营
        {
            _imgBloodBleed.color = GlobalDefine.COLOR_ENERGY_HP;
        }
		_imgBloodBleed.Refresh ();
	}

	public void ChangeTxtNameColor()
	{
		// Pets use font size 16 and other roles use 20. Outside the battle scene, a non-pet's
		// colour depends only on its object type, and types not listed keep their previous colour.
		// In the battle scene the order is self first, then same camp unless red-named, and
		// otherwise enemy.
		if(_txtName == null){
			return;
		}
        RoleBaseData roleBaseData = _rolePlayer.RoleBaseData;
        if (roleBaseData._objType == ObjType.PET)
        {
            _txtName.fontSize = 16;
            if (roleBaseData.masterId == RoleControl.MainRole.RoleBaseData._id)
            {
                _txtName.color = GlobalDefine.Comm_pet_color;
                return;
            }

            // 宠物占时只有自己的和其他玩家的
            RoleBase masterRole = _roleControl.GetRole(roleBaseData.masterId);
            if (masterRole == null || masterRole.RoleBaseData == null)
            {
                _txtName.color = GlobalDefine.Comm_other_player_color;
                return;
            }

            // 在战场里
            if (SceneControl.IsInBattleScene)
            {
                // 其他玩家的宠物判断为敌对状态
                if (RoleControl.MainRole.IsSameCamp(masterRole))
                {
                    _txtName.color = GlobalDefine.Comm_pet_color;
                    return;
                }
                else
                {
                    _txtName.color = GlobalDefine.Comm_enemy_color;
                    return;
                }

            }
            else
            {
                _txtName.color = GlobalDefine.Comm_pet_color;
                return;
            }

        }
        else
        {
            _txtName.fontSize = 20;
            // The single-pass do/while lets each case leave with break instead of nesting the
            // remaining checks.
            do // 假循环
            {
                // 在城镇里
                if (!SceneControl.IsInBattleScene)
                {
                    if (_rolePlayer.RoleBaseData._objType == ObjType.PLAY)
                    {
                        _txtName.color = GlobalDefine.Comm_my_color;
                        break;
                    }
                    else if (_rolePlayer.RoleBaseData._objType == ObjType.OtherPlayer)
                    {
                        _txtName.color = GlobalDefine.Comm_other_player_color;
                        break;
                    }
                    else if (_rolePlayer.RoleBaseData._objType == ObjType.PlayBody)
                    {
                        _txtName.color = GlobalDefine.Comm_other_player_color;
                        break;
                    }
                    else if (_rolePlayer.RoleBaseData._objType == ObjType.NPC ||
                        _rolePlayer.RoleBaseData._objType == ObjType.MONSTER)
                    {
                        _txtName.color = GlobalDefine.Comm_npc_color;
                        break;
                    }

                }
                else // 在战场里
                {
                    // 自己
                    if (RoleControl.SelfData._id == _rolePlayer._id
                        || RoleControl.SelfData._id == _rolePlayer.RoleBaseData.masterId)
                    {
                        _txtName.color = GlobalDefine.Comm_my_color;
                        break;
                    }

                    // 如果是同一阵营
                    if (RoleControl.MainRole.IsSameCamp(_rolePlayer) && !NeedRedName())
                    {
                        _txtName.color = GlobalDefine.Comm_other_player_color;
                        break;
                    }
                    else // 敌对阵营
                    {
                        _txtName.color = GlobalDefine.Comm_enemy_color;
                        break;
                    }

                }

            } while (false);
        }
    }

	bool NeedRedName() {
        // A role is red-named only when it is in the friend model's enemy dictionary and the local
        // player's fight mode is EnemyMode; the local player itself never is. Red-named roles get
        // enemy colours even when they are in the same camp.
        if (RoleControl.SelfData._id == _rolePlayer._id)
            return false;

        bool isInFriend = _friendModel.friendItemInfoList.EnemyInfoDic.ContainsKey(_rolePlayer._id);
        if (isInFriend) {
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.fight_mode == AttackStateModel.EnemyMode) {
                return true;
            }
        }
        return false;
    }

    public void SetTextNameColor(Color nameColor)
    {
        // Sets the colour directly; the next ChangeTxtNameColor call replaces it.
        if (_txtName == null)
        {
            return;
        }
        _txtName.color = nameColor;
    }

	// 显示血条
	public void ShowBloodAndEnergy()
	{
        // 只在战场里显示头顶血条
        if (!SceneControl.IsInBattleScene && !SceneControl.IsInHunteScene)
        {
            return;
        }

        // Bars exist only in battle or hunt scenes, and never for pets, trumps or NPCs.
        if (_rolePlayer is RolePet || _rolePlayer is RoleTrump || _rolePlayer is RoleNpc)
        {
            return;
        }

		HUDItemInfo findItemInfo = _hudItemInfoList.Find(delegate(HUDItemInfo itemInfo) {
			return itemInfo.hudInfoType == HUDInfoType.BLOOD_ENERGY;
		});
		
		if(findItemInfo == null)
		{
			GameObject goBloodAndEnergy;
			
			if(!HUDItemViewGoDic.ContainsKey(BloodAndEnergyBlock))
			{
				return;
			}
			
			goBloodAndEnergy = UGUITools.AddChild(_bloodAndEnergyInfoGo, HUDItemViewGoDic[BloodAndEnergyBlock]);
			
			_rtBloodAndEnergy = goBloodAndEnergy.GetComponent<RectTransform>();
			_imgBloodEffect = UGUITools.GetComponent<Image>(goBloodAndEnergy, "blood/imgBloodEffect");
            _imgBloodDun = UGUITools.GetComponent<Image>(goBloodAndEnergy, "blood/imgBloodDun");
            _imgBlood = UGUITools.GetComponent<Image>(goBloodAndEnergy, "blood/imgBlood");
			
			_imgEnergy = UGUITools.GetComponent<Image>(goBloodAndEnergy, "energy/imgEnergy");
			
			_imgBloodBleed = UGUITools.AddMissingComponent<UIBlendColor>(_imgBlood.gameObject);
			_imgBloodEffectBleed = UGUITools.AddMissingComponent<UIBlendColor>(_imgBloodEffect.gameObject);
            _imgBloodDun.gameObject.SetActive(false);
			findItemInfo = new HUDItemInfo();
			findItemInfo.gameObject = goBloodAndEnergy;
			findItemInfo.hudInfoType = HUDInfoType.BLOOD_ENERGY;
			_hudItemInfoList.Add(findItemInfo);
		}
		
		// The stored height is the bar image height plus 2. The name, the head top and the side
		// icons read it as the gap to leave above the bars, so the icons are repositioned and the
		// name's UI offset is raised right after.
		float bloodBgHeight = UIUtil.Height(_imgBlood.rectTransform) + 2;
		findItemInfo.height = bloodBgHeight;
		
		ChangeBloodColor();
		UpdateBloodView();

		RepositionImgAbilityIcon();
        RepositionImgLeader();

        var playerId = _rolePlayer._id;
		float height = _rolePlayer.RoleBaseData.ResHeight;
		if (_rolePlayer is RolePlayer || _rolePlayer is RoleSelf) {
			ScenePlayer sp = _rolePlayer.RoleBaseData.SyncData as ScenePlayer;
			bool isRiding = sp.mount_id == 0 && sp.kun_id == 0 ? false : true;
			height = isRiding ? _rolePlayer.RoleBaseData.MountResHeight : _rolePlayer.RoleBaseData.ResHeight;
		}

        // The bars anchor at the role's height, or the mount height while riding, with no UI
        // offset; the other items stack above them.
        UpdateFollowTarget(2, playerId, _rtBloodAndEnergy, new Vector3(0, height, 0), new Vector2(0, 0));
        _followerManager.SetItemVisible(2, playerId, true);

        if (_rtName != null)
        {
            var uid = _rolePlayer._id;
            float y = findItemInfo.height;
            _followerManager.UpdateItemUIOffset(0, uid, new Vector2(0, y));
        }
    }

	// 隐藏血条
	public void HideBloodAndEnergy()
	{
        // Setting the stored height to zero makes later layout ignore the bars. The bar object
        // stays for reuse.
        if (_rtBloodAndEnergy == null)
        {
            return;
        }

        var playerId = _rolePlayer._id;
        _followerManager.SetItemVisible(2, playerId, false);

        var findItemInfo = _hudItemInfoList.Find(itemInfo => itemInfo.hudInfoType == HUDInfoType.BLOOD_ENERGY);

        if (findItemInfo != null)
        {
            findItemInfo.height = 0;
            _followerManager.RemoveObjectFollowerInfo(2, playerId);
        }
	}
	
	// 更新血条视图
	public void UpdateBloodView()
    {
		// Two images animate a change in life. When healing, the effect bar jumps to the new fill
		// and the main bar grows into it. When taking damage, the main bar drops at once and the
		// effect bar shrinks down to it. When life is unchanged, the effect bar just snaps.
		// Example: life falling from 800 to 500 of 1000 sets the main fill to 0.5 and starts the
		// effect bar sliding from its previous fill.
		if (_imgBloodEffectBleed == null) {
			return;
		}
		
		if (_lastHp == -1)
		{
			_lastHp = _rolePlayer.RoleBaseData.Life;
		}
		
		// 加血
		if(_rolePlayer.RoleBaseData.Life > _lastHp)
		{
			_imgBloodEffectBleed.color = GlobalDefine.COLOR_ADD_HP_REEN;
			_imgBloodEffect.fillAmount = (float)_rolePlayer.RoleBaseData.Life / (float)_rolePlayer.RoleBaseData.MaxLife;
			SetHpEffect(_lastHp, _rolePlayer.RoleBaseData.Life, _rolePlayer.RoleBaseData.MaxLife);
		}
		else // 掉血
		{
			_imgBloodEffectBleed.color = GlobalDefine.COLOR_DIV_HP_RED;
			_imgBlood.fillAmount = (float)_rolePlayer.RoleBaseData.Life / (float)_rolePlayer.RoleBaseData.MaxLife;

			if (_rolePlayer.RoleBaseData.Life < _lastHp)
			{   // 受伤
				SetHpEffect(_lastHp, _rolePlayer.RoleBaseData.Life, _rolePlayer.RoleBaseData.MaxLife);
			}
			else
			{
                _imgBloodEffect.fillAmount = (float)_rolePlayer.RoleBaseData.Life / (float)_rolePlayer.RoleBaseData.MaxLife;
            }
		}

        _lastHp = _rolePlayer.RoleBaseData.Life;
	}

    /// <summary>
    /// Animation state written by SetHpEffect and read by Update. A _changeHp of 0 means no
    /// animation is running.
    /// </summary>
    double _changeHp;
    double _changeSingleHp;
    float _curFillAmount;
    double _maxHp;
    Image _changeImage;

    /// <summary>
    /// 计算血在update中的变化
    /// </summary>
    void SetHpEffect(double lastHp, double curHp, double maxHp) {
        // Spreads the change over about 0.3 seconds at the frame time of this call. Example: 800
        // to 500 of 1000 with a 0.02 s frame gives 15 steps of -20 life, so the image moves 0.02
        // fill per frame from 0.8 to the 0.5 target. A new change that arrives before the previous
        // one ends replaces the target and the step.
        _curFillAmount = (float)(curHp / maxHp);
        _changeHp = curHp - lastHp;
        _maxHp = maxHp;
        
        _changeSingleHp = _changeHp / (0.3f / Time.deltaTime);
        if (_changeHp < 0) {
            _changeImage = _imgBloodEffect;
        } else {
            _changeImage = _imgBlood;
        }
    }

    public void UpdateCharAbosor() {

    }

	// 更新体力视图
	public void UpdateEnergyView()
	{
        // Outside hunt scenes the bar shows energy over max energy; 30 of 120 gives 0.25. In hunt
        // scenes, player roles show hunteproactive over HunteUtil.Max_Spirit instead. The float
        // cast keeps the division from truncating to 0.
        if ( !SceneControl.IsInHunteScene)
        {
        if(null != _imgEnergy)
		{
			_imgEnergy.fillAmount = _rolePlayer.RoleBaseData.Energy / (float)_rolePlayer.RoleBaseData.MaxEnergy;
		}
        }
        else if (_rolePlayer is RolePlayerBase)
        {
            if (null != _imgEnergy)
            {
                RolePlayerBaseData roleData = _rolePlayer.RoleBaseData as RolePlayerBaseData;
                _imgEnergy.fillAmount = roleData.hunteproactive / (float)HunteUtil.Max_Spirit;
            }
        }
	}

	// 弹出临时对话
	public void ShowPopTalk(string content)
	{
		// The bubble object and its PopopTalkItem are created once; later calls reuse them and
		// replace the text.
		HUDItemInfo findItemInfo = _hudItemInfoList.Find(delegate(HUDItemInfo itemInfo) {
			return itemInfo.hudInfoType == HUDInfoType.POPOP_TALK;
		});
		
		if(findItemInfo == null)
		{
			GameObject goPopTalk;
			
			if(!HUDItemViewGoDic.ContainsKey(PopTalkBlock))
			{
				return;
			}
			
			goPopTalk = UGUITools.AddChild(_popTalkGo, HUDItemViewGoDic[PopTalkBlock]);
			_rtPopTalk = goPopTalk.GetComponent<RectTransform>();
			
			Image bgImage = UGUITools.GetComponent<Image>(goPopTalk, "imgBg");
			Transform txtTranform = UGUITools.GetComponent<Transform>(goPopTalk, "txtTalk");
			_popTalkItem = new PopopTalkItem();
			_popTalkItem.InitView(bgImage, txtTranform);

			findItemInfo = new HUDItemInfo();
			findItemInfo.gameObject = goPopTalk;
			findItemInfo.hudInfoType = HUDInfoType.POPOP_TALK;
			
			_hudItemInfoList.Add(findItemInfo);
		}
		
		// Only the main role's bubble uses the self style; every other role gets the other style.
		bool isMyself = true;
		if (_rolePlayer == RoleControl.MainRole)
		{
			isMyself = true;
		}
		else if (_rolePlayer.RoleBaseData._objType == ObjType.OtherPlayer)
		{
			isMyself = false;
		}
		else
		{
			isMyself = false;
		}
		
		_popTalkItem.UpdateView(isMyself);
		_popTalkItem.ShowTalk(content);

		var playerId = _rolePlayer._id;
		// The bubble anchors at ResHeight, without the riding adjustment that the name and head
		// top use.
		UpdateFollowTarget(6, playerId, _rtPopTalk, new Vector3(0, _rolePlayer.RoleBaseData.ResHeight, 0), new Vector2(0, 0));
		
		_followerManager.SetItemVisible(6, playerId, true);

		// Each call registers its own timer, which calls HidePopTalk after the stay time. The stay
		// time differs inside and outside the battle scene.
		float stayTime = SceneControl.IsInBattleScene ? GlobalDefine.InBattleScenePopStayTime : GlobalDefine.NotInBattleScenePopStayTime;
		
		TimerManager.Regist(stayTime, delegate(int i) {
			HidePopTalk();
		}, 1);
	}
	
	// 隐藏弹出视图
	public void HidePopTalk()
	{
		if(null != _rtPopTalk)
		{
			var playerId = _rolePlayer._id;
			
			_followerManager.SetItemVisible(6, playerId, false);
			
			var findItemInfo = _hudItemInfoList.Find(itemInfo => itemInfo.hudInfoType == HUDInfoType.POPOP_TALK);
			
			if (null != findItemInfo)
            {
				findItemInfo.height = 0;
				_followerManager.RemoveObjectFollowerInfo(6, playerId);
			}
		}
	}
	
	// 显示头顶状态图标
    public void UpdateHeadStateIcon(NPC_TYPE_ICON npcType, string npcTypeIcon)
    {
		string spriteName = "";
		bool isSpecial = false;
		
		// Known NPC states map to fixed sprites in the task atlas. An unmapped state falls back to
		// npcTypeIcon, which also forces the icon to show.
		switch(npcType)
		{
		case NPC_TYPE_ICON.NPC_CAN_COMMIT:
			spriteName = "wenhao";
			break;
		case NPC_TYPE_ICON.NPC_CAN_ACCEPT:
			spriteName = "gantanhao";
			break;
		case NPC_TYPE_ICON.NPC_FIGHT:
			spriteName = "zhandou-tubiao";
			break;
		case NPC_TYPE_ICON.NPC_MAIN_TASK:
			spriteName = "zhuxian-tubiao";
			break;
		case NPC_TYPE_ICON.NPC_HUNTE_TOWER_LOCK:
			spriteName = "suo";
			break;
		case NPC_TYPE_ICON.NPC_HUNTE_TOWER_UNLOCK:
			spriteName = "gongji";
			break;
		}
		
		if(string.IsNullOrEmpty(spriteName) && !string.IsNullOrEmpty(npcTypeIcon)){
			spriteName = npcTypeIcon;
			isSpecial = true;
		}
		
		// A state above NPC_NONE shows the icon even without a sprite name, in which case the
		// image keeps whatever sprite it had.
		if(npcType > NPC_TYPE_ICON.NPC_NONE || isSpecial){
			ShowHeadStateIcon();
			
			if(spriteName != ""){
				UGUITools.SetImageSprite(_imgHeadStateIcon, "ui/task", spriteName, true);
			}
        }else {
			HideHeadStateIcon();
		}
    }

	public void ShowHeadStateIcon()
	{
		HUDItemInfo findItemInfo = _hudItemInfoList.Find(delegate(HUDItemInfo itemInfo) {
			return itemInfo.hudInfoType == HUDInfoType.HEAD_STATE;
		});
		
		if(findItemInfo == null)
		{
			GameObject goHeadStateIcon;
			
			if(!HUDItemViewGoDic.ContainsKey(HeadStateIconBlock))
			{
				return;
			}
			
			goHeadStateIcon = UGUITools.AddChild(_headIconGo, HUDItemViewGoDic[HeadStateIconBlock]);
			_rtImgHeadState = goHeadStateIcon.GetComponent<RectTransform>();
			_imgHeadStateIcon = goHeadStateIcon.GetComponent<Image>();
			
			findItemInfo = new HUDItemInfo();
			findItemInfo.gameObject = goHeadStateIcon;
			findItemInfo.hudInfoType = HUDInfoType.HEAD_STATE;
			
			_hudItemInfoList.Add(findItemInfo);
		}
		
		var playerId = _rolePlayer._id;
        // The icon floats above the name by the name's cached height and anchors at ResHeight,
        // without the riding adjustment.
        float y = _txtNameHeight;
        UpdateFollowTarget(3, playerId, _rtImgHeadState, new Vector3(0, _rolePlayer.RoleBaseData.ResHeight, 0), new Vector2(0, y));

        _followerManager.SetItemVisible(3, playerId, true);
	}
	
	// 隐藏头顶状态图标
	public void HideHeadStateIcon()
	{
		// Only follower slot 3 is removed; the icon object stays for the next ShowHeadStateIcon.
		if(null != _rtImgHeadState)
		{
			var playerId = _rolePlayer._id;
			
			_followerManager.SetItemVisible(3, playerId, false);
			
			var findItemInfo = _hudItemInfoList.Find(itemInfo => itemInfo.hudInfoType == HUDInfoType.HEAD_STATE);
			
			if (null != findItemInfo)
            {
				findItemInfo.height = 0;
				_followerManager.RemoveObjectFollowerInfo(3, playerId);
			}
		}
	}

	public void Update()
    {
		// Called each frame to advance the blood animation set up by SetHpEffect. The image fill
		// moves by the step divided by max life and is clamped at the target, where _changeHp is
		// set to zero to stop. Nothing moves while _changeHp is 0, max life is not positive, or no
		// image was chosen.
		if (_changeHp == 0)
        {
			return;
		}
		
		if (_maxHp <= 0)
        {
			return;
		}
		
		if (_changeImage == null)
        {
			return;
		}
		
		var fillAmount = _changeImage.fillAmount;
		fillAmount += (float)(_changeSingleHp / _maxHp);
		_changeImage.fillAmount = fillAmount;
		
		if (_changeHp < 0)
        {
			if (_changeImage.fillAmount < _curFillAmount)
            {
				_changeImage.fillAmount = _curFillAmount;
				_changeHp = 0;
			}
		}
		else
        {
			if (_changeImage.fillAmount > _curFillAmount)
            {
				_changeImage.fillAmount = _curFillAmount;
				_changeHp = 0;
			}
		}
	}
	
	private void UpdateFollowTarget(int type, uint uid, RectTransform target, Vector3 worldOffset, Vector2 uiOffset)
	{
		// Registers the slot for this role with the follower manager, then sets the world offset
		// (height above the role) and the UI offset (screen-space lift) in that order. The Show
		// methods call it every time, so changed heights take effect.
		_followerManager.AddObjectFollower(type, uid, target, _rolePlayer);
		_followerManager.UpdateItemWorldOffset(type, uid, worldOffset);
		_followerManager.UpdateItemUIOffset(type, uid, uiOffset);
	}

    public void Dispose() {
        // Undoes RegistEvent. The attack-mode and enemy-data handlers added by ShowName are not
        // touched here; HideName removes them.
        EventManager.UnRegist(EventEnum.onSceneAbilityStateChange, UpdateAbility);
        EventManager.UnRegist(EventEnum.OnSelfTeamInfoUpdate, OnTeamLeaderChange);
        EventManager.UnRegist(EventEnum.OnPlayerNameChanged, OnPlayerNameChanged);
        EventManager.UnRegist(EventEnum.OnShowLeaderIcon, UpdateImageOtherTeamLeader);
        EventManager.UnRegist(EventEnum.OnMountIdChange, OnMountIdChange);
    }

    public void ClearOnChangeRole() {
        // Empties the template dictionary that all views share, so no view can create new items
        // until Setup fills it again. This also lets Setup run again without duplicate-key errors.
        if (HUDItemViewGoDic != null) {
            HUDItemViewGoDic.Clear();
        }
        EventManager.UnRegist(EventEnum.onAttackModeChanged, OnAttackModeChanged);
    }

}
