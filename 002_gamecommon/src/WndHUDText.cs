/*
 * Keeps one HUDView overlay per scene role, covering the name, head-top, blood/energy bar, NPC
 * state icon, boss-drop marker and popup talk. It is driven mostly by EventManager events
 * registered in Init, plus a per-frame Update. Roles reported while the window is hidden or not
 * yet built are queued and created once InitUI, OnShow or a scene load runs. Deleted roles hand
 * their views to a free list that GetHudView reuses. NPC head-state changes are cached by template
 * id or uid so a view created later can replay them. Boss timers poll dead-NPC names, and server
 * boss-drop ownership maps mark the owning player and team members.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using Extensions = BRIBETEC.Base.Utils.Extensions;


/// <summary>
/// Lifecycle as shown here: Init wires data and events, InitUI builds the HUD root and drains
/// queued roles, and OnShow and OnSceneLoaded run the one-time full refresh. ClearOnChangeRole
/// tears everything down and resets the flags that gate that refresh.
/// </summary>
public class WndHUDText : WndBase
{
    /// <summary>
    /// Static handle to this window's transform, assigned in InitUI; it stays null until the UI has
    /// been built.
    /// </summary>
    public static RectTransform wndHudTextRt;

    /// <summary>
    /// Active views keyed by role uid (RoleBaseData._id). Most handlers look up here and ignore
    /// roles with no entry, so a role must go through CreateChar or GetHudView before updates reach
    /// it.
    /// </summary>
    Dictionary<uint, HUDView> _hudViewMap = new Dictionary<uint, HUDView>();
    /// <summary>
    /// Pool of views detached by DeleteHudView or HideHudView; GetHudView takes from here before
    /// allocating, preferring a view whose last role had the same uid.
    /// </summary>
    List<HUDView> _freeHudViewList = new List<HUDView>();
    /// <summary>
    /// Roles reported while the window is hidden or its GameObject is missing; drained in order by
    /// DelayCreateRoleTopView and emptied on role change.
    /// </summary>
    List<RoleBase> _cacheNeedCreateRoleList = new List<RoleBase>();

    //缓存格斗台中npc 对应的头顶类型
    Dictionary<int, NPC_TYPE_ICON> _cachedNpcStateMap = new Dictionary<int, NPC_TYPE_ICON>();
    /// <summary>
    /// Same caching as the template-id map above, but keyed by uid; it feeds the RoleCountryMonster
    /// head icons, whose handler finds the role by uid.
    /// </summary>
    Dictionary<uint, NPC_TYPE_ICON> _cachedNpcUIDStateMap = new Dictionary<uint, NPC_TYPE_ICON>();


    //缓存等BOSS死後被遗弃的role的uid

    //控制器
    RoleControl _roleCtr;
    /// <summary>
    /// Consulted to tell whether a template id is a world-boss dead NPC and whether the current
    /// scene is the world-boss battle scene.
    /// </summary>
    WorldBossModel _worldBossModel;
    /// <summary>
    /// Uids of world-boss dead NPCs in the scene whose names the timer keeps refreshing; entries
    /// stay unique because InsertDirtyRoleBaseId checks Contains before adding.
    /// </summary>
    List<uint> _dirtyWorldBossDeadNpcId;
    /// <summary>
    /// Repeating timer built in Init; it is started when the dirty list gains an id and stopped
    /// when the list empties or the scene is disposed.
    /// </summary>
    Timer _worldbossBornTimer;


    InterServiceBossModel _interServiceBossModel;
    /// <summary>
    /// InterService counterpart of the world-boss dirty list, kept by
    /// InsertInterServiceDirtyRoleBaseId and RemoveInterServiceDirtyRoleBaseId under the same
    /// rules.
    /// </summary>
    List<uint> _dirtyInterServiceBossDeadNpcId;
    /// <summary>
    /// Timer for the InterService dirty list, started and stopped the same way as the world-boss
    /// timer.
    /// </summary>
    Timer _interServicebossBornTimer;

    /// <summary>
    /// Holds BossDropId and BossDropRoleIdList, which UpdateRoleListId rebuilds and then announces
    /// with OnBossDropChanged.
    /// </summary>
    private WorldBossControl _worldBossControl;

    /// <summary>
    /// Maps a boss uid to its owning player uid, taken from the server's boss-drop list; it is
    /// filled in the same loop as _bossDropTeamIdMap, so both maps have the same keys.
    /// </summary>
    private Dictionary<uint, uint> _bossDropPlayerIdMap;

    /// <summary>
    /// Maps a boss uid to its owning team id; a team id of 0 or less adds no team members, so only
    /// the owning player is counted.
    /// </summary>
    private Dictionary<uint, int> _bossDropTeamIdMap;

    /// <summary>
    /// Set in InitUI and cleared on role change; OnSceneLoaded refreshes views only once this is
    /// true.
    /// </summary>
    private bool _isInit;

    /// <summary>
    /// Becomes true after DelayUpdateTopView has run its full refresh; OnShow and OnSceneLoaded
    /// skip that refresh while it stays true.
    /// </summary>
    private bool _isDelayCreateSuc;


    /// <summary>
    /// Builds the boss lists and timers, reads pop-talk stay times and name colors from config, and
    /// registers events last. Registering last means no handler can run before the lists and timers
    /// it touches exist.
    /// </summary>
    public override void Init()
    {
        base.Init();

        //依赖关系
        DependentList.Add("font/fzhtjw.ttf");


        _uiLayerConfig = UIConfig.UILayer.name;
        _roleCtr = ControlManager.Get<RoleControl>();


        //世界boss
        _dirtyWorldBossDeadNpcId = new List<uint>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldbossBornTimer = new Timer();
        // Each tick re-applies the name text for every dirty world-boss id whose role still
        // exists. Ids whose role is gone are skipped, but they stay listed until OnDelChar or
        // scene dispose removes them.
        _worldbossBornTimer.Set(1, (i) =>
        {
            _dirtyWorldBossDeadNpcId.Foreach((v) =>
            {
                RoleBase roleBase = _roleCtr.GetRole<RoleBase>(v);
                if (null != roleBase)
                {
                    OnUpdateTxtName(roleBase);
                }
            });//存在脏id
        }, true, 0);


        //跨服boss
        _dirtyInterServiceBossDeadNpcId = new List<uint>();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _interServicebossBornTimer = new Timer();
        // Same polling as the world-boss timer, applied to the InterService dead-NPC ids.
        _interServicebossBornTimer.Set(1, (i) =>
        {
            _dirtyInterServiceBossDeadNpcId.Foreach((v) =>
            {
                RoleBase roleBase = _roleCtr.GetRole<RoleBase>(v);
                if (null != roleBase)
                {
                    OnUpdateTxtName(roleBase);
                }
            });//存在脏id
        }, true, 0);



        //boss掉落
        this._worldBossControl = ControlManager.Get<WorldBossControl>();
        this._bossDropPlayerIdMap = new Dictionary<uint, uint>();
        this._bossDropTeamIdMap = new Dictionary<uint, int>();


        // These config entries are optional: when one is missing, the matching GlobalDefine stay
        // time keeps the value it already had.
        ConfigConstconfig ccc = ConfigManager.GetConfig<ConfigConstconfig>(82);
        if (ccc != null)
        {
            GlobalDefine.InBattleScenePopStayTime = (float)ccc.ConstValue;
        }


        ConfigConstconfig naCfg = ConfigManager.GetConfig<ConfigConstconfig>(81);
        if (naCfg != null)
        {
            GlobalDefine.NotInBattleScenePopStayTime = (float)naCfg.ConstValue;
        }

        InitColor();

        AddEvent();
    }

    /// <summary>
    /// Each config entry holds a list of 0-255 ints read as RGB. When it parses to at least three
    /// values, the matching GlobalDefine color is replaced; otherwise the existing color stays.
    /// Example: 255, 128, 0 becomes Color(1, about 0.502, 0).
    /// </summary>
    void InitColor()
    {
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(71);
        if (cfg != null)
        {
            List<int> colorList = cfg.ConstList.FormatStr2ListInt();
            if (colorList != null && colorList.Count >= 3)
            {
                GlobalDefine.Comm_npc_color = new Color(colorList[0] / 255f, colorList[1] / 255f, colorList[2] / 255f);
            }
        }

        cfg = ConfigManager.GetConfig<ConfigConstconfig>(72);
        if (cfg != null)
        {
            List<int> colorList = cfg.ConstList.FormatStr2ListInt();
            if (colorList != null && colorList.Count >= 3)
            {
                GlobalDefine.Comm_other_player_color = new Color(colorList[0] / 255f, colorList[1] / 255f, colorList[2] / 255f);
                // The other-player color is copied into Other_player_COLOR so both globals hold
                // the same value.
                GlobalDefine.Other_player_COLOR = GlobalDefine.Comm_other_player_color;
            }
        }

        cfg = ConfigManager.GetConfig<ConfigConstconfig>(73);
        if (cfg != null)
        {
            List<int> colorList = cfg.ConstList.FormatStr2ListInt();
            if (colorList != null && colorList.Count >= 3)
            {
                GlobalDefine.Comm_my_color = new Color(colorList[0] / 255f, colorList[1] / 255f, colorList[2] / 255f);
            }
        }

        cfg = ConfigManager.GetConfig<ConfigConstconfig>(74);
        if (cfg != null)
        {
            List<int> colorList = cfg.ConstList.FormatStr2ListInt();
            if (colorList != null && colorList.Count >= 3)
            {
                GlobalDefine.Comm_enemy_color = new Color(colorList[0] / 255f, colorList[1] / 255f, colorList[2] / 255f);
            }
        }

        cfg = ConfigManager.GetConfig<ConfigConstconfig>(75);
        if (cfg != null)
        {
            List<int> colorList = cfg.ConstList.FormatStr2ListInt();
            if (colorList != null && colorList.Count >= 3)
            {
                GlobalDefine.Comm_guild_color = new Color(colorList[0] / 255f, colorList[1] / 255f, colorList[2] / 255f);
                // A Color32 with alpha 255 is built from the raw ints to produce the hex string
                // kept next to the float color.
                Color32 color = new Color32((byte)colorList[0], (byte)colorList[1], (byte)colorList[2], 255);
                GlobalDefine.Comm_guild_color_hex = ColorUtil.ToHexString(color);
            }
        }


        cfg = ConfigManager.GetConfig<ConfigConstconfig>(76);
        if (cfg != null)
        {
            List<int> colorList = cfg.ConstList.FormatStr2ListInt();
            if (colorList != null && colorList.Count >= 3)
            {
                GlobalDefine.Comm_title_color = new Color(colorList[0] / 255f, colorList[1] / 255f, colorList[2] / 255f);
                Color32 color = new Color32((byte)colorList[0], (byte)colorList[1], (byte)colorList[2], 255);
                GlobalDefine.Comm_title_color_hex = ColorUtil.ToHexString(color);
            }
        }
    }

    /// <summary>
    /// Publishes the transform, installs the follower manager into HUDView and marks the window
    /// built. It then creates the roles that OnCreateChar queued because _go was null or the window
    /// was hidden.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        wndHudTextRt = this.CachedTramsform;

        ObjectFollower2DManager manager = ObjectFollower2DManager.Get(_go);
        HUDView.Setup(_go, manager);//persistent map

        _isInit = true;

        DelayCreateRoleTopView();

    }

    /// <summary>
    /// Both selfPlayerCreated and onCreatedChar go to OnCreateChar, so the main role and other
    /// roles share one creation path. The boss-drop events are registered separately, per scene, in
    /// ReadyForWorldBossAndInterServiceBoss.
    /// </summary>
    void AddEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnCreateChar);
        EventManager.Regist(EventEnum.onCreatedChar, OnCreateChar);

        EventManager.Regist(EventEnum.onDelChar, OnDelChar);
        EventManager.Regist(EventEnum.hideRoleName, HideName);
        EventManager.Regist(EventEnum.Rename, OnRename);
        EventManager.Regist(EventEnum.UpdateTxtName, OnUpdateTxtName);
        EventManager.Regist(EventEnum.OnPlayerTitleUpdate, OnPlayerTitleUpdate);
        EventManager.Regist(EventEnum.hideBloodAndEnergy, OnHideBloodAndEnergy);
        EventManager.Regist(EventEnum.onCharHpUpdate, OnCharHpUpdate);
        EventManager.Regist(EventEnum.OnCampChange, OnCampChange);
        EventManager.Regist(EventEnum.GuildBattlePlayerCdChange, GuildBattlePlayerCdChange);
        EventManager.Regist(EventEnum.OnGuildManorStateUpdate, ListenGuildManorStateUpdate);
        EventManager.Regist(EventEnum.onCharPopupTalk, OnCharPopupTalk);

        EventManager.Regist(EventEnum.OnNpcStateChange, OnNpcStateChangeHander);
        EventManager.Regist(EventEnum.OnNpcUIDStateChange, OnNpcUIDStateChangeHander);

        EventManager.Regist(EventEnum.onSceneLoaded, this.OnSceneLoaded);
        EventManager.Regist(EventEnum.onSceneDispose, this.OnSceneDispose);
    }

    /// <summary>
    /// Mirror of AddEvent: every registration made there has a matching removal here.
    /// </summary>
    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnCreateChar);
        EventManager.UnRegist(EventEnum.onCreatedChar, OnCreateChar);
        EventManager.UnRegist(EventEnum.onDelChar, OnDelChar);
        EventManager.UnRegist(EventEnum.hideRoleName, HideName);
        EventManager.UnRegist(EventEnum.Rename, OnRename);
        EventManager.UnRegist(EventEnum.UpdateTxtName, OnUpdateTxtName);
        EventManager.UnRegist(EventEnum.OnPlayerTitleUpdate, OnPlayerTitleUpdate);
        EventManager.UnRegist(EventEnum.hideBloodAndEnergy, OnHideBloodAndEnergy);
        EventManager.UnRegist(EventEnum.onCharHpUpdate, OnCharHpUpdate);
        EventManager.UnRegist(EventEnum.OnCampChange, OnCampChange);
        EventManager.UnRegist(EventEnum.GuildBattlePlayerCdChange, GuildBattlePlayerCdChange);
        EventManager.UnRegist(EventEnum.OnGuildManorStateUpdate, ListenGuildManorStateUpdate);
        EventManager.UnRegist(EventEnum.onCharPopupTalk, OnCharPopupTalk);

        EventManager.UnRegist(EventEnum.OnNpcStateChange, OnNpcStateChangeHander);
        EventManager.UnRegist(EventEnum.OnNpcUIDStateChange, OnNpcUIDStateChangeHander);
        EventManager.UnRegist(EventEnum.onSceneLoaded, this.OnSceneLoaded);
        EventManager.UnRegist(EventEnum.onSceneDispose, this.OnSceneDispose);
    }

    /// <summary>
    /// Resets the boss-drop state for the current scene, then runs the full delayed refresh only
    /// once. Later shows skip it because _isDelayCreateSuc stays true until role change.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        ReadyForWorldBossAndInterServiceBoss();

        if (!_isDelayCreateSuc)
        {
            DelayUpdateTopView();
        }
    }

    /// <summary>
    /// Creates the queued roles and ensures the main role has a view. It then sets each active
    /// view's blood/energy bar by scene: shown in a battle scene or when the hunt-scene check
    /// passes for that role, hidden otherwise.
    /// </summary>
    void DelayUpdateTopView()
    {
        DelayCreateRoleTopView();

        //检查主角
        RoleSelf roleSelf = RoleControl.MainRole;
        // The main role goes through OnCreateChar here whatever happened earlier. If it already
        // has a view, GetHudView returns that view instead of adding a second one; a null MainRole
        // is logged and skipped.
        OnCreateChar(roleSelf);

        var ie = _hudViewMap.GetEnumerator();

        while (ie.MoveNext())
        {


            HUDView hudView = ie.Current.Value;

            RoleBase roleBase = hudView._rolePlayer;

            if (SceneControl.IsInBattleScene || HunteUtil.CheckShowBloodInHunteScene(roleBase))
            {
                hudView.ShowBloodAndEnergy();
            }
            else
            {
                hudView.HideBloodAndEnergy();
            }
        }
        _isDelayCreateSuc = true;


    }

    /// <summary>
    /// Creates views in queue order, then empties the queue. A uid queued more than once resolves
    /// to the same view, because GetHudView looks up the map first.
    /// </summary>
    void DelayCreateRoleTopView()
    {
        for (int i = 0; i < _cacheNeedCreateRoleList.Count; i++)
        {
            RoleBase roleBase = _cacheNeedCreateRoleList[i];
            CreateChar(roleBase);
        }
        _cacheNeedCreateRoleList.Clear();
    }

    /// <summary>
    /// Entry point for both creation events. An argument that is not a RoleBase is logged and
    /// dropped, and while the window is hidden or not built the role is queued instead of created.
    /// </summary>
    void OnCreateChar(object obj)
    {

        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null)
        {
            Debug.LogError("roleBase == null");
            return;
        }
        if (!this.IsVisible || this._go == null)
        {
            _cacheNeedCreateRoleList.Add(roleBase);
            return;
        }
        CreateChar(roleBase);
    }

    /// <summary>
    /// The event argument must be a boxed uint uid. The role leaves both boss dirty lists,
    /// boss-drop markers are recomputed in a boss-drop scene, and its view has every part hidden
    /// before DeleteHudView returns it to the pool.
    /// </summary>
    void OnDelChar(object obj)
    {
        uint uid = (uint)obj;
        RemoveDirtyRoleBaseId(uid);
        RemoveInterServiceDirtyRoleBaseId(uid);
        if (ControlManager.Get<WorldBossControl>().IsInBossDropScene())
        {
            this.RefreshBossDropInfo();
        }
        if (_hudViewMap.ContainsKey(uid))
        {
            var hud = DeleteHudView(uid);
            if (hud != null)
            {
                hud.HideBloodAndEnergy();
                hud.HideHeadTop();
                hud.HideName();
                hud.HideHeadStateIcon();
                hud.UpdateBossDrop(false);
                hud.HidePopTalk();
            }
            hud.Dispose();
        }

        // Every queued entry for this uid is removed. HideName can queue the same role
        // more than once.
        _cacheNeedCreateRoleList.RemoveAll(info => info._id == uid);
    }

    /// <summary>
    /// Ignores its argument and refreshes only the main role's name text.
    /// </summary>
    void OnRename(object obj)
    {
        uint uid = RoleControl.MainRole._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];
            hudView.UpdateTxtName();
        }
    }


    /// <summary>
    /// Called both for the UpdateTxtName event and by the boss timers; roles without RoleBaseData
    /// or without a view are ignored.
    /// </summary>
    void OnUpdateTxtName(object obj)
    {
        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null || roleBase.RoleBaseData == null)
            return;

        uint uid = roleBase._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];
            hudView.UpdateTxtName();
        }
    }

    /// <summary>
    /// A title change refreshes the name text as well as the title image.
    /// </summary>
    void OnPlayerTitleUpdate(object obj)
    {
        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null || roleBase.RoleBaseData == null)
            return;

        uint uid = roleBase._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];
            hudView.UpdateTxtName();
            hudView.UpdateImageTitle();
        }
    }
    #region 国战
    /// <summary>
    /// Colors the role's name from GuildBattleModel.GetColorByState and does nothing if the role
    /// has no view. The argument must be non-null, since its _id is read first.
    /// </summary>
    void SetNameColorInGuildBattleScene(RolePlayerBase roleBase)
    {
        uint uid = roleBase._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];
            Color color = GuildBattleModel.GetColorByState(roleBase);
            hudView.SetTextNameColor(color);//刷新名字颜色
        }
    }

    #endregion



    /// <summary>
    /// Expects object[] { RoleBase, bool }. A true flag makes the name and head-top visible,
    /// creating the view if needed or queuing the role while the window is hidden. A false flag
    /// hides them, but only on an existing view.
    /// </summary>
    void HideName(object obj)
    {
        object[] objs = (object[])obj;
        RoleBase roleBase = objs[0] as RoleBase;
        bool hide = (bool)objs[1];
        uint uid = roleBase._id;
        // Transports of the effect type never get a name view here, matching the filter in
        // CreateChar.
        if (roleBase.RoleBaseData._objType == ObjType.TRANSPORT
            && (roleBase as Transport).typeEffect == SceneEffectType.effect)
        {
            return;
        }
        if (hide)
        {
            if (this.IsVisible == false || this._go == null)
            {
                _cacheNeedCreateRoleList.Add(roleBase);
                return;
            }
            // GetHudView creates or reuses a view here, so this path produces one even for a role
            // that never went through CreateChar.
            HUDView hudView = GetHudView(roleBase);
            if (hudView != null)
            {
                hudView.ShowName();
                hudView.ShowHeadTop();
            }
        }
        else
        {

            HUDView hudView;
            _hudViewMap.TryGetValue(uid, out hudView);
            if (hudView != null)
            {
                hudView.HideName();
                hudView.HideHeadTop();
            }
        }
    }

    /// <summary>
    /// Skips object types that never carry a HUD, then gets or creates the view. If the role's data
    /// allows a name, it shows the name and sets the blood bar, guild-battle color and NPC head
    /// icon for the scene. Finally it records world-boss and InterService dead NPCs so their names
    /// are polled.
    /// </summary>
    void CreateChar(RoleBase roleBase)
    {
        if (roleBase.RoleBaseData != null)
        {
            if (roleBase.RoleBaseData._objType == ObjType.Trump
                || roleBase.RoleBaseData._objType == ObjType.Inter
                || roleBase.RoleBaseData._objType == ObjType.BULLET
                || roleBase.RoleBaseData._objType == ObjType.Trap
                || roleBase.RoleBaseData._objType == ObjType.Drop
                || roleBase.RoleBaseData._objType == ObjType.TreaSure)
            {
                return;
            }

            if (roleBase.RoleBaseData._objType == ObjType.NPC && (roleBase as RoleNpc).IsPendAnt)
            {
                return;
            }

            if (roleBase.RoleBaseData._objType == ObjType.TRANSPORT
                && ((roleBase as Transport).typeEffect == SceneEffectType.effect
                    || (roleBase as Transport).typeEffect == SceneEffectType.none))
            {
                return;
            }

            // A monster appearing in a boss-drop scene may be a boss whose owner is already known,
            // so every player's marker is recomputed.
            if (roleBase.RoleBaseData._objType == ObjType.MONSTER
                && ControlManager.Get<WorldBossControl>().IsInBossDropScene())
            {
                this.RefreshBossDropInfo();
            }
        }

        HUDView hudView = GetHudView(roleBase);
        // Roles must carry RoleBaseData by this point; the earlier null check only guards the type
        // filters.
        if (hudView != null && roleBase.RoleBaseData.isShowName)
        {
            hudView.visible = true;
            hudView.ShowName();
            hudView.ShowHeadTop();
            this.DoCheckBossDropFlag(roleBase);
            if (SceneControl.IsInBattleScene || HunteUtil.CheckShowBloodInHunteScene(roleBase))
            {
                hudView.ShowBloodAndEnergy();
            }
            else
            {
                if (SceneControl.IsInGuildBattleScene && roleBase is RolePlayerBase)
                {
                    this.SetNameColorInGuildBattleScene(roleBase as RolePlayerBase);
                }
                hudView.HideBloodAndEnergy();
                // Replays a cached head-state icon, trying the template-id cache first, then the
                // uid cache. With nothing cached, plain NPCs and country monsters are sent
                // NPC_NONE so their icon is still set explicitly.
                if (_cachedNpcStateMap.ContainsKey(roleBase.RoleBaseData._templateId))
                {
                    OnNpcStateChangeHander(new object[] { _cachedNpcStateMap[roleBase.RoleBaseData._templateId], roleBase.RoleBaseData._templateId });

                }
                else if (_cachedNpcUIDStateMap.ContainsKey(roleBase.RoleBaseData._id))
                {
                    OnNpcUIDStateChangeHander(new object[] { _cachedNpcUIDStateMap[roleBase.RoleBaseData._id], roleBase.RoleBaseData._id });
                }
                else if (roleBase.RoleBaseData._objType == ObjType.NPC)
                {
                    OnNpcStateChangeHander(new object[] { NPC_TYPE_ICON.NPC_NONE, roleBase.RoleBaseData._templateId });
                }
                else if (roleBase is RoleCountryMonster)
                {
                    OnNpcUIDStateChangeHander(new object[] { NPC_TYPE_ICON.NPC_NONE, roleBase.RoleBaseData._id });
                }
            }
        }
        // Dead-NPC tracking runs for every role that passed the filters, even if no view was
        // shown. Both insert calls return early outside their boss battle scene.
        if (_worldBossModel.IsWorldBossDeadNpc(roleBase.RoleBaseData._templateId))
        {
            InsertDirtyRoleBaseId(roleBase.RoleBaseData._id);
        }


        if (_interServiceBossModel.IsInterServiceBossDeadNpc(roleBase.RoleBaseData._templateId))
        {
            InsertInterServiceDirtyRoleBaseId(roleBase.RoleBaseData._id);
        }

    }

    /// <summary>
    /// Detaches the view for uid and pools it hidden. It returns null when there is no view, in
    /// which case the map removal changes nothing.
    /// </summary>
    HUDView DeleteHudView(uint uid)
    {
        HUDView hudView;
        _hudViewMap.TryGetValue(uid, out hudView);
        _hudViewMap.Remove(uid);
        if (hudView == null)
        {
            return null;
        }
        hudView.visible = false;
        _freeHudViewList.Add(hudView);
        return hudView;
    }

    /// <summary>
    /// Returns the uid's existing view refreshed with this role; otherwise it takes a pooled view
    /// or builds a new one and registers it. Example: the pool holds views last used by uids 5 and
    /// 9. A role with uid 9 takes index 1, while uid 7 finds index -1 and takes the uid-5 view. A
    /// null role gives null.
    /// </summary>
    HUDView GetHudView(RoleBase roleBase)
    {
        if (roleBase == null) { return null; }
        HUDView hudView = null;

        uint uid = roleBase.RoleBaseData._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            hudView = _hudViewMap[uid];
            hudView.UpdateInfo(roleBase);
        }
        else
        {
            if (_freeHudViewList.Count > 0)//reinitial
            {
                int index = _freeHudViewList.FindIndex(hudItem => hudItem._rolePlayer._id == uid);
                int getIndex = 0;
                if (index == -1)
                {
                    getIndex = 0;//default
                    hudView = _freeHudViewList[0];
                }
                else
                {
                    getIndex = index;
                    hudView = _freeHudViewList[getIndex];
                }
                // UpdateInfo rebinds the pooled view to the new role before the view leaves the
                // pool and enters the map.
                hudView.UpdateInfo(roleBase);
                _freeHudViewList.RemoveAt(getIndex);
            }
            else
            {
                hudView = new HUDView(roleBase, this);
            }
            _hudViewMap.Add(uid, hudView);
        }
        return hudView;
    }

    /// <summary>
    /// Same show logic as CreateChar's visible branch, but with no type filter, no isShowName
    /// check, no guild-battle coloring and no boss checks. roleBase must be non-null, because the
    /// view returned by GetHudView is used without a check.
    /// </summary>
    HUDView ShowHudView(RoleBase roleBase)
    {
        HUDView hudView = null;
        uint uid = roleBase.RoleBaseData._id;
        hudView = GetHudView(roleBase);
        hudView.visible = true;
        hudView.ShowName();
        hudView.ShowHeadTop();
        if (SceneControl.IsInBattleScene || HunteUtil.CheckShowBloodInHunteScene(roleBase))
        {

            hudView.ShowBloodAndEnergy();
        }
        else
        {
            hudView.HideBloodAndEnergy();

            if (_cachedNpcStateMap.ContainsKey(roleBase.RoleBaseData._templateId))
            {
                OnNpcStateChangeHander(new object[] { _cachedNpcStateMap[roleBase.RoleBaseData._templateId], roleBase.RoleBaseData._templateId });

            }
            else if (_cachedNpcUIDStateMap.ContainsKey(roleBase.RoleBaseData._id))
            {
                OnNpcUIDStateChangeHander(new object[] { _cachedNpcUIDStateMap[roleBase.RoleBaseData._id], roleBase.RoleBaseData._id });
            }
            else if (roleBase.RoleBaseData._objType == ObjType.NPC)
            {
                OnNpcStateChangeHander(new object[] { NPC_TYPE_ICON.NPC_NONE, roleBase.RoleBaseData._templateId });
            }
            else if (roleBase is RoleCountryMonster)
            {
                OnNpcUIDStateChangeHander(new object[] { NPC_TYPE_ICON.NPC_NONE, roleBase.RoleBaseData._id });
            }
        }

        return hudView;
    }

    /// <summary>
    /// Like DeleteHudView, but it also hides the blood bar, head-top and name of the pooled view
    /// before returning it.
    /// </summary>
    HUDView HideHudView(uint uid)
    {
        HUDView hudView;
        _hudViewMap.TryGetValue(uid, out hudView);
        _hudViewMap.Remove(uid);
        if (hudView == null)
        {
            return null;
        }
        hudView.visible = false;
        _freeHudViewList.Add(hudView);

        hudView.HideBloodAndEnergy();
        hudView.HideHeadTop();
        hudView.HideName();

        return hudView;
    }

    /// <summary>
    /// Expects object[] { RoleBase, bool }. A true flag shows the bar and false hides it, and a
    /// view is created through GetHudView if the role has none.
    /// </summary>
    void OnHideBloodAndEnergy(object obj)
    {
        object[] objs = (object[])obj;
        RoleBase roleBase = objs[0] as RoleBase;
        bool hide = (bool)objs[1];
        if (roleBase == null) { return; }
        uint uid = roleBase._id;
        HUDView hudView = GetHudView(roleBase);

        if (hide)
        {
            hudView.ShowBloodAndEnergy();
        }
        else
        {
            hudView.HideBloodAndEnergy();
        }
    }

    /// <summary>
    /// HP changes redraw only in battle scenes and only on visible views, so the bar is not
    /// refreshed outside battle.
    /// </summary>
    void OnCharHpUpdate(object obj)
    {
        if (!SceneControl.IsInBattleScene) { return; }

        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null) { return; }

        uint uid = roleBase._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];

            if (hudView.visible)
            {
                hudView.UpdateBloodView();
            }
        }
    }

    /// <summary>
    /// When the self player's camp changes, every name is recolored: all players by guild-battle
    /// state in a guild battle scene, otherwise the name and blood colors of every active view.
    /// When another role changes, only that role and the self player are recolored.
    /// </summary>
    void OnCampChange(object obj)
    {
        //只有阵营关系才可能会出现名字颜色变化 多此一举  ， 只有战场才有阵营的问题，，
        if (!SceneControl.IsInBattleScene && !SceneControl.IsInGuildBattleScene) { return; }
        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null) return;

        uint uid = roleBase._id;
        if (uid == RoleControl.SelfPlayerID)
        {
            if (SceneControl.IsInGuildBattleScene)
            {
                List<RolePlayerBase> playerList = ControlManager.Get<RoleControl>().PlayerList;
                for (int i = 0, max = playerList.Count; i < max; i++)
                {
                    SetNameColorInGuildBattleScene(playerList[i]);
                }
            }
            else
            {
                var ie = _hudViewMap.GetEnumerator();

                while (ie.MoveNext())
                {
                    var keyValue = ie.Current;
                    keyValue.Value.ChangeTxtNameColor();
                    ie.Current.Value.ChangeBloodColor();
                };
            }
        }

        else
        {
            if (SceneControl.IsInGuildBattleScene)
            {
                if (roleBase is RolePlayerBase)
                {
                    SetNameColorInGuildBattleScene(roleBase as RolePlayerBase);
                }
                // The main role is recolored as well; SetNameColorInGuildBattleScene reads its
                // _id, so MainRole must exist here.
                SetNameColorInGuildBattleScene(RoleControl.MainRole);
            }
            else
            {
                HUDView hudView;
                _hudViewMap.TryGetValue(uid, out hudView);
                if (hudView != null)
                {
                    hudView.ChangeTxtNameColor();
                    hudView.ChangeBloodColor();
                }

                HUDView hudViewSelf;
                _hudViewMap.TryGetValue(RoleControl.SelfPlayerID, out hudViewSelf);
                if (hudViewSelf != null)
                {
                    hudViewSelf.ChangeTxtNameColor();
                    hudViewSelf.ChangeBloodColor();
                }
            }
        }
    }

    /// <summary>
    /// Expects a boxed uint role id. Roles unknown to RoleControl are ignored, and recoloring
    /// happens only in guild battle or hunt scenes.
    /// </summary>
    void GuildBattlePlayerCdChange(object obj)
    {
        uint roleId = (uint)obj;//循环过来的 有roleId
        RolePlayer player = _roleCtr.GetRole<RolePlayer>(roleId);
        if (player == null) return;
        if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
        {
            SetNameColorInGuildBattleScene(player);
        }
    }
    /// <summary>
    /// Recolors every player's name, but only in the guild manor ready scene.
    /// </summary>
    void ListenGuildManorStateUpdate(object obj)//GuildManorStateInfo
    {
        if (!SceneControl.IsInGuildManorReadyScene) return;
        List<RolePlayerBase> roleList = _roleCtr.PlayerList;
        for (int i = 0, max = roleList.Count; i < max; ++i)
        {
            SetNameColorInGuildBattleScene(roleList[i]);
        }
    }



    /// <summary>
    /// Absorb redraw follows the same rules as HP updates: battle scene only, and only on a visible
    /// existing view.
    /// </summary>
    void onCharAbosorbUpdateHander(object obj)
    {
        if (!SceneControl.IsInBattleScene) { return; }
        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null) { return; }

        uint uid = roleBase._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];
            if (hudView.visible)
            {
                hudView.UpdateCharAbosor();
            }
        }
    }

    /// <summary>
    /// Expects object[] { RoleBase, text }. Any other length and any hidden role are ignored; the
    /// text is taken with ToString and shown only on a visible existing view.
    /// </summary>
    void OnCharPopupTalk(object obj)
    {
        object[] objs = obj as object[];
        if (2 != objs.Length) { return; }
        RoleBase roleBase = objs[0] as RoleBase;
        if (roleBase == null) { return; }
        if (!roleBase.GetVisible()) { return; }

        string str = objs[1].ToString();

        uint uid = roleBase._id;
        if (_hudViewMap.ContainsKey(uid))
        {
            HUDView hudView = _hudViewMap[uid];
            if (hudView.visible)
            {
                hudView.ShowPopTalk(str);
            }
        }
    }

    /// <summary>
    /// Resets boss-drop state for the new scene. If the window is built but the full refresh has
    /// not run, the refresh runs now. After that the main role is passed to OnCreateChar, so on a
    /// first load both steps run and the second finds the view just made.
    /// </summary>
    void OnSceneLoaded(object obj)
    {
        this.ReadyForWorldBossAndInterServiceBoss();

        if (!_isDelayCreateSuc && _isInit)
        {
            DelayUpdateTopView();
        }


        if (this._isInit && _isDelayCreateSuc)
        {
            //检查主角
            RoleSelf roleSelf = RoleControl.MainRole;
            OnCreateChar(roleSelf);
        }

    }

    /// <summary>
    /// Removes the main role's view as if it had been deleted. It then empties both dead-NPC lists
    /// and stops both timers, so no tick looks for roles from the disposed scene.
    /// </summary>
    void OnSceneDispose(object obj)
    {
        RoleSelf roleSelf = RoleControl.MainRole;
        if (null != roleSelf)
        {
            this.OnDelChar(roleSelf._id);
        }

        _dirtyWorldBossDeadNpcId.Clear();
        _worldbossBornTimer.Stop();


        _dirtyInterServiceBossDeadNpcId.Clear();
        _interServicebossBornTimer.Stop();
    }


    /// <summary>
    /// Expects object[] { NPC_TYPE_ICON, int templateId }. The cache is updated first, even in
    /// battle scenes or when the NPC or its view is absent, so CreateChar can replay it later. The
    /// icon itself is drawn only outside battle scenes on an existing view.
    /// </summary>
    void OnNpcStateChangeHander(object obj)
    {
        object[] objs = (object[])obj;
        int npcId = (int)objs[1];
        NPC_TYPE_ICON npcType = (NPC_TYPE_ICON)objs[0];
        UpdateCacheNpcState(npcId, npcType);

        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        RoleNpc roleNpc = _roleCtr.GetNpcByTemplateId(npcId);
        if (roleNpc == null)
        {
            return;
        }

        uint uid = roleNpc._id;
        if (!_hudViewMap.ContainsKey(uid))
        {
            return;
        }

        // A type of zero or less is dropped from the cache once it has been applied, so CreateChar
        // no longer replays it. If the view did not exist yet, the entry stays cached.
        if ((int)npcType <= 0 && _cachedNpcStateMap.ContainsKey(npcId))
        {
            _cachedNpcStateMap.Remove(npcId);
        }
        // The icon name comes from the NPC's config when both data and config are present;
        // otherwise it is left empty.
        string headStateIcon = "";
        if (roleNpc.RoleBaseData != null && roleNpc.RoleBaseData._npcConfig != null)
        {
            headStateIcon = roleNpc.RoleBaseData._npcConfig.npcTypeIcon;
        }


        HUDView view = _hudViewMap[uid];
        view.UpdateHeadStateIcon(npcType, headStateIcon);

    }

    /// <summary>
    /// Uid-keyed counterpart for RoleCountryMonster. It expects object[] { NPC_TYPE_ICON, uint uid
    /// } and follows the same caching, battle-scene and removal rules.
    /// </summary>
    void OnNpcUIDStateChangeHander(object obj)
    {
        object[] objs = (object[])obj;
        uint npcId = (uint)objs[1];
        NPC_TYPE_ICON npcType = (NPC_TYPE_ICON)objs[0];
        UpdateCacheNpcUIState(npcId, npcType);

        if (SceneControl.IsInBattleScene)
        {
            return;
        }
        RoleCountryMonster roleNpc = _roleCtr.GetRole<RoleCountryMonster>(npcId);
        if (roleNpc == null)
        {
            return;
        }

        uint uid = roleNpc._id;
        if (!_hudViewMap.ContainsKey(uid))
        {
            return;
        }

        if ((int)npcType <= 0 && _cachedNpcUIDStateMap.ContainsKey(roleNpc._id))
        {
            _cachedNpcUIDStateMap.Remove(roleNpc._id);
        }
        string headStateIcon = "";
        if (roleNpc.RoleBaseData != null && roleNpc.RoleBaseData._npcConfig != null)
        {
            headStateIcon = roleNpc.RoleBaseData._npcConfig.npcTypeIcon;
        }


        HUDView view = _hudViewMap[uid];
        view.UpdateHeadStateIcon(npcType, headStateIcon);

    }

    /// <summary>
    /// Insert or overwrite, so each template id keeps only its latest state.
    /// </summary>
    void UpdateCacheNpcState(int npcId, NPC_TYPE_ICON npcType)
    {
        if (_cachedNpcStateMap.ContainsKey(npcId))
        {
            _cachedNpcStateMap[npcId] = npcType;
            return;
        }
        _cachedNpcStateMap.Add(npcId, npcType);
    }

    /// <summary>
    /// Insert or overwrite, so each uid keeps only its latest state.
    /// </summary>
    void UpdateCacheNpcUIState(uint npcId, NPC_TYPE_ICON npcType)
    {
        if (_cachedNpcUIDStateMap.ContainsKey(npcId))
        {
            _cachedNpcUIDStateMap[npcId] = npcType;
            return;
        }
        _cachedNpcUIDStateMap.Add(npcId, npcType);
    }

    /// <summary>
    /// worldbossmodel
    /// </summary>
    void InsertDirtyRoleBaseId(uint id)
    {
        // Only world-boss battle scenes track dead NPCs; elsewhere the id is ignored. The Contains
        // check keeps ids unique, and Start is called after each insert because the list is then
        // non-empty.
        if (!_worldBossModel.IsInWorldBossBattleScene())
        {
            return;
        }
        if (!_dirtyWorldBossDeadNpcId.Contains(id))
        {
            _dirtyWorldBossDeadNpcId.Add(id);
        }
        if (_dirtyWorldBossDeadNpcId.Count > 0)
        {
            _worldbossBornTimer.Start(true);
        }
    }

    /// <summary>
    /// Polling stops when this removal leaves the list empty; ids that were never listed change
    /// nothing.
    /// </summary>
    void RemoveDirtyRoleBaseId(uint id)
    {
        if (_dirtyWorldBossDeadNpcId.Contains(id))
        {
            _dirtyWorldBossDeadNpcId.Remove(id);
            if (_dirtyWorldBossDeadNpcId.Count == 0)
            {
                _worldbossBornTimer.Stop();
            }
        }
    }

    /// <summary>
    /// InterServiceBossModel
    /// </summary>
    /// <param name="id"></param>
    void InsertInterServiceDirtyRoleBaseId(uint id)
    {
        // Same rules as the world-boss insert, checked against the InterService battle scene.
        if (!_interServiceBossModel.IsInInterServiceBossBattleScene())
        {
            return;
        }
        if (!_dirtyInterServiceBossDeadNpcId.Contains(id))
        {
            _dirtyInterServiceBossDeadNpcId.Add(id);
        }
        if (_dirtyInterServiceBossDeadNpcId.Count > 0)
        {
            _interServicebossBornTimer.Start(true);
        }
    }

    /// <summary>
    /// Stops the InterService timer when this removal leaves its list empty.
    /// </summary>
    void RemoveInterServiceDirtyRoleBaseId(uint id)
    {
        if (_dirtyInterServiceBossDeadNpcId.Contains(id))
        {
            _dirtyInterServiceBossDeadNpcId.Remove(id);
            if (_dirtyInterServiceBossDeadNpcId.Count == 0)
            {
                _interServicebossBornTimer.Stop();
            }
        }
    }

    /// <summary>
    /// Clears all boss-drop ownership and the control's published list, then announces the empty
    /// state. In a boss-drop scene it subscribes to drop-list and team-change events and requests
    /// the list; elsewhere it unsubscribes. It runs on every show and scene load, so ownership from
    /// a previous scene is dropped.
    /// </summary>
    void ReadyForWorldBossAndInterServiceBoss()
    {
        this._bossDropTeamIdMap.Clear();
        this._bossDropPlayerIdMap.Clear();
        this._worldBossControl.BossDropRoleIdList.Clear();
        this._worldBossControl.BossDropId = 0;

        EventManager.Send(EventEnum.OnBossDropChanged, null);
        if (ControlManager.Get<WorldBossControl>().IsInBossDropScene())
        {
            EventManager.Regist(EventEnum.OnBossDropListUpdate, this.ListenBossDropListUpdate);
            EventManager.Regist(EventEnum.OnRolePlayerTeamIdChanged, this.ListenRolePlayerTeamInfoUpdate);
            ModelManager.Get<WorldBossMsg>().ReqBossDropList();
        }
        else
        {
            EventManager.UnRegist(EventEnum.OnBossDropListUpdate,
                this.ListenBossDropListUpdate);
            EventManager.UnRegist(EventEnum.OnRolePlayerTeamIdChanged,
                this.ListenRolePlayerTeamInfoUpdate);
        }
    }

    /// <summary>
    /// Merges the server list into the two ownership maps; a repeated boss uid overwrites its owner
    /// and team. It then clears every marker, re-marks each player plus the main role, and rebuilds
    /// the control's id list. Entries are merged, not replaced, so bosses missing from this list
    /// keep their earlier owners until the next reset.
    /// </summary>
    private void ListenBossDropListUpdate(object obj)
    {
        List<WorldBossDropAwardObj> list = obj as List<WorldBossDropAwardObj>;

        // PlayerList is copied so the main role can be appended without changing RoleControl's
        // list; the Contains check keeps it from being added twice.
        List<RolePlayerBase> roleList = this._roleCtr.PlayerList.ToList();
        if (!roleList.Contains(RoleControl.MainRole))
        {
            roleList.Add(RoleControl.MainRole);
        }
        list.Foreach((v) =>
        {
            uint bossId = v.boss_uid;
            uint roleId = v.obj_uid;
            if (!this._bossDropPlayerIdMap.ContainsKey(bossId))
            {
                this._bossDropPlayerIdMap.Add(bossId, roleId);
            }
            else
            {
                this._bossDropPlayerIdMap[bossId] = roleId;
            }
            int teamId = v.team_id;
            if (!this._bossDropTeamIdMap.ContainsKey(bossId))
            {
                this._bossDropTeamIdMap.Add(bossId, teamId);
            }
            else
            {
                this._bossDropTeamIdMap[bossId] = teamId;
            }
        });


        // Every marker is cleared first, so players who no longer own a boss lose theirs before
        // DoCheckBossDropFlag sets the current ones.
        this._hudViewMap.Values.Foreach((v) =>
        {
            v.UpdateBossDrop(false);
        });

        roleList.Foreach(this.DoCheckBossDropFlag);
        UpdateRoleListId();
    }

    private void ListenRolePlayerTeamInfoUpdate(object obj)
    {
        this.RefreshBossDropInfo();
    }

    /// <summary>
    /// Recomputes markers from the current maps without new server data. It runs on team changes
    /// and when a monster appears or any role leaves in a boss-drop scene.
    /// </summary>
    private void RefreshBossDropInfo()
    {
        //刷新队伍归属，同时要刷新队长归属
        List<RolePlayerBase> roleList = this._roleCtr.PlayerList.ToList();
        if (!roleList.Contains(RoleControl.MainRole))
        {
            roleList.Add(RoleControl.MainRole);
        }

        this._hudViewMap.Values.Foreach((v) =>
        {
            v.UpdateBossDrop(false);
        });


        roleList.Foreach(this.DoCheckBossDropFlag);
        UpdateRoleListId();
    }

    /// <summary>
    /// For each owned boss still in MonsterList in a boss-drop scene, sets BossDropId to that boss
    /// and adds its owner, plus every player whose team id equals the boss's team id when that id
    /// is above 0. Example: boss 300 owned by player 12 with team 0 gives BossDropId 300 and list
    /// [12]. If several bosses qualify, BossDropId ends as the last one enumerated.
    /// </summary>
    private void UpdateRoleListId()
    {
        List<RolePlayerBase> roleList = this._roleCtr.PlayerList.ToList();
        if (!roleList.Contains(RoleControl.MainRole))
        {
            roleList.Add(RoleControl.MainRole);
        }
        this._worldBossControl.BossDropRoleIdList.Clear();
        this._worldBossControl.BossDropId = 0;
        _bossDropPlayerIdMap.Foreach((v) =>
        {
            if (this._worldBossControl.IsInBossDropScene()
                && this._roleCtr.MonsterList.Any(vv => vv.RoleBaseData._id == v.Key))
            {   //boss在战场内
                // Both maps receive the same boss uids in ListenBossDropListUpdate, so the team
                // lookup that follows finds this key.
                this._worldBossControl.BossDropId = v.Key;
                this._worldBossControl.BossDropRoleIdList.Add(v.Value);
                //插入队员
                int teamId = this._bossDropTeamIdMap[v.Key];
                if (teamId > 0)
                {
                    roleList.Where(vv => vv.RoleBaseData.SyncData.teamdata.teamid == teamId)
                        .Select(vv => vv.RoleBaseData._id).Foreach((vv) =>
                          {
                              this._worldBossControl.BossDropRoleIdList.Add(vv);
                          });
                }
            }
        });
        EventManager.Send(EventEnum.OnBossDropChanged, null);
    }

    /// <summary>
    /// Takes object so it can be passed to Foreach over players. Non-players, players without team
    /// data and players without a view are skipped, and outside a boss-drop scene the marker is
    /// cleared. Otherwise it shows when the player's team (above 0) or the player personally owns a
    /// boss still in MonsterList. Example: with team map {300: 4} and boss 300 present, a team-4
    /// player is marked.
    /// </summary>
    private void DoCheckBossDropFlag(object obj)
    {
        RolePlayerBase roleBase = obj as RolePlayerBase;
        if (roleBase == null)
        {
            return;
        }
        uint uid = roleBase._id;
        if (roleBase.RoleBaseData == null || roleBase.RoleBaseData.SyncData == null
            || roleBase.RoleBaseData.SyncData.teamdata == null)
        {
            return;
        }
        int teamId = roleBase.RoleBaseData.SyncData.teamdata.teamid;
        if (!(this._hudViewMap.ContainsKey(uid)))
        {
            return;
        }
        HUDView hudView = _hudViewMap[uid];
        if (!this._worldBossControl.IsInBossDropScene())
        {
            hudView.UpdateBossDrop(false);
            return;
        }
        //boss在战场中
        //是队长&&根据队长ID查找有无队员
        if (teamId > 0
            && this._bossDropTeamIdMap.Any(v => v.Value == teamId && _roleCtr.MonsterList.Any(vv => vv.RoleBaseData._id == v.Key)))
        {
            hudView.UpdateBossDrop(true);
        }
        //根据队员查找有无队长
        else if (this._bossDropPlayerIdMap.Any(v => (v.Value == uid) && _roleCtr.MonsterList.Any(vv => vv.RoleBaseData._id == v.Key)))
        {
            hudView.UpdateBossDrop(true);
        }
        else
        {
            hudView.UpdateBossDrop(false);
        }
    }

    /// <summary>
    /// Ticks each active view every frame; pooled views are not updated.
    /// </summary>
    public override void Update()
    {
        base.Update();

        var ie = this._hudViewMap.GetEnumerator();

        while (ie.MoveNext())
        {
            var item = ie.Current.Value;
            item.Update();
        };

    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Tears down every view, active and pooled, and empties the queue and both NPC caches. It
    /// resets visibility and both init flags so the next InitUI and OnShow rebuild everything, then
    /// disposes the window.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        if (_hudViewMap != null)
        {
            var ie = _hudViewMap.GetEnumerator();
            while (ie.MoveNext())
            {
                var item = ie.Current.Value;
                if (item != null) { item.ClearOnChangeRole(); }
                item = null;
            };
            _hudViewMap.Clear();
        }

        if (_freeHudViewList != null)
        {
            for (int i = 0; i < _freeHudViewList.Count; i++)
            {
                var item = _freeHudViewList[i];
                if (item != null) { item.ClearOnChangeRole(); }
                item = null;
            }
            _freeHudViewList.Clear();
        }
        _cacheNeedCreateRoleList.Clear();

        _cachedNpcStateMap.Clear();
        _cachedNpcUIDStateMap.Clear();

        this.IsVisible = false;
        _isInit = false;

        _isDelayCreateSuc = false;
        Dispose();
    }
}
