/*
 * Draws and maintains the overhead UI for scene characters: name text, health, energy and shield
 * bars, NPC state icons, ability icons, boss-drop flags, chat bubbles and floating combat text.
 * Events registered in Init drive everything. A character that appears gets a TopInfo in
 * _topInfoMap, or is queued in _cachedCharMap until the window object and a scene both exist.
 * Later events update that TopInfo's parts, and deletion or scene disposal tears it down.
 * Visibility requests that arrive before a part exists are kept per id and consumed once when the
 * part is built. After each main camera update, TopInfos are moved from world to UI coordinates,
 * and floating figures follow their configured paths until they expire.
 */
using UIText = UnityEngine.UI.Text;
using UIImage = UnityEngine.UI.Image;
using UnityEngine;
using BRIBETEC;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using game_common.net_msg;
using BRIBETEC.Linq;

/// <summary>
/// Every map in this window is keyed by character id (or NPC template id for _cachedNpcStateMap).
/// The layer containers are only assigned in InitUI, so handlers that touch them must run after the
/// window's GameObject exists.
/// </summary>
public class WndNames : WndBase
{
    private RoleControl _roleControl;

    /// <summary>
    /// Master switch applied to all seven layer containers. It is stored even while the UI is not
    /// built, so SetAllNameLayer in InitUI applies the latest value.
    /// </summary>
    bool isShowAllNameLayer = true;//是否显示名字层

    /// <summary>
    /// Floating figures currently alive. UpdateFightFigure advances and expires them each camera
    /// update, and OnSceneDispose disposes and clears them all.
    /// </summary>
    private List<FightFigureInfo> _fightFigureInfoList = new List<FightFigureInfo>();

    /// <summary>
    /// Characters created while CachedGo or the current scene was missing. InitUI (when a scene
    /// exists) and OnSceneLoaded replay each one through OnCreateChar and then clear the map.
    /// </summary>
    private Dictionary<uint, RoleBase> _cachedCharMap = new Dictionary<uint, RoleBase>();

    /// <summary>
    /// A TopInfo here means the character already has overhead UI. Most handlers return early for
    /// ids that are not present.
    /// </summary>
    private Dictionary<uint, TopInfo> _topInfoMap = new Dictionary<uint, TopInfo>();

    /// <summary>
    /// Pending visibility per id for blood bars, fight icons and names, recorded when a hide or
    /// show request arrives before the TopInfo exists. visibleBlood, visibleFightIcon and
    /// visibleName read and remove these entries, and OnDelChar drops them.
    /// </summary>
    private Dictionary<uint, bool> _cachedVisibleMap = new Dictionary<uint, bool>();
    private Dictionary<uint, bool> _cachedFightIconVisibleMap = new Dictionary<uint, bool>();
    private Dictionary<uint, bool> _cachedNameVisibleMap = new Dictionary<uint, bool>();

    /// <summary>
    /// Last NPC state per template id, kept even in battle scenes or before the NPC exists, so
    /// OnCreateChar can replay it. Cleared on role change.
    /// </summary>
    private Dictionary<int, NPC_TYPE_ICON> _cachedNpcStateMap = new Dictionary<int, NPC_TYPE_ICON>();

    /// <summary>
    /// Same as the template-id cache, but keyed by unique id for RoleCountryMonster characters.
    /// </summary>
    private Dictionary<uint, NPC_TYPE_ICON> _cachedNpcUIDStateMap = new Dictionary<uint, NPC_TYPE_ICON>();

    private WorldBossModel _worldBossModel;
    /// <summary>
    /// Ids of characters whose template is a world-boss dead NPC. While the list is non-empty, the
    /// born timer keeps re-rendering their names so the respawn countdown stays current.
    /// </summary>
    private List<uint> _dirtyWorldBossDeadNpcId;
    private Timer _worldbossBornTimer;

    /// <summary>
    /// Current holder of the boss drop. A team id above 0 means the whole team holds it; 0 means
    /// only _bossDropPlayerId does. ListenBroadCastUseSkill sets these and ReadyForWorldBoss resets
    /// both to 0.
    /// </summary>
    private uint _bossDropPlayerId;
    private int _bossDropTeamId;

    /// <summary>
    /// Layer containers, one per kind of overhead part, each given its own Canvas in InitUI.
    /// SetAllNameLayer toggles them together.
    /// </summary>
    private RectTransform _rtNames;
    private RectTransform _rtBloodAndEnergys;
    private RectTransform _rtHurts;
    private RectTransform _rtPopupTalkBg;
    private RectTransform _rtPopupTalk;
    private RectTransform _rtTeamLeaderIcons;
    private RectTransform _rtgoNpcType;

    /// <summary>
    /// Margin beyond the UI rectangle within which TopInfos still count as on screen. New TopInfos
    /// are parked at (-offset, -offset) until their first positioning.
    /// </summary>
    private float OUT_SCREEN_OFFSET;

    /// <summary>
    /// Collects asset dependencies, wires the world-boss timer and subscribes every handler.
    /// InitColor runs last and overwrites the shared name colors from config.
    /// </summary>
    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.name;

        _roleControl = ControlManager.Get<RoleControl>();

        // These paths are the same keys later passed to GetAssetByName when parts are
        // instantiated.
        DependentList.Add("ui/fight");
        DependentList.Add("ui/font");
        DependentList.Add("prefab/ui/gobloodandenergybg");
        DependentList.Add("prefab/ui/gobloodboss");
        DependentList.Add("prefab/ui/gobloodmonster");
        DependentList.Add("prefab/ui/txtname");
        DependentList.Add("prefab/ui/txthurt");
        DependentList.Add("prefab/ui/imgpopuptalk");
        DependentList.Add("prefab/ui/goteamleadericon");
        DependentList.Add("prefab/ui/gonpcstate");
        DependentList.Add("prefab/ui/goabilitystate");
        DependentList.Add("prefab/ui/gobossdrop");

        // Captured by the timer callback below, which looks up each dirty id on every tick.
        var roleController = ControlManager.Get<RoleControl>();
        _dirtyWorldBossDeadNpcId = new List<uint>();
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _worldbossBornTimer = new Timer();
        // On each tick, re-renders the name of every dirty dead-boss NPC still present. Ids whose
        // role is gone are skipped here and are only removed by OnDelChar.
        _worldbossBornTimer.Set(1, (i) =>
        {
            _dirtyWorldBossDeadNpcId.Foreach(v =>
            {
                var role = roleController.GetRole<RoleBase>(v);
                if (null != role)
                {
                    UpdateTxtName(role);
                }
            });
        }, true);

        #region 事件监听

        // Self-player creation and general character creation share OnCreateChar. A second
        // creation for an id that already has a TopInfo only logs a warning.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnCreateChar);

        EventManager.Regist(EventEnum.onCreatedChar, OnCreateChar);
        EventManager.Regist(EventEnum.onDelChar, OnDelChar);

        EventManager.Regist(EventEnum.onCharHpUpdate, OnCharHpUpdate);
        EventManager.Regist(EventEnum.onCharAbosorbUpdate, onCharAbosorbUpdateHander);

        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);

        EventManager.Regist(EventEnum.onCharPopupTalk, OnCharPopupTalk);

        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstLoadedScene);

        // The payload is object[]{RoleBase, bool}, the same shape used by the other hide handlers.
        EventManager.Regist(EventEnum.hideRoleName, HideName);

        EventManager.Regist(EventEnum.OnCampChange, OnCampChange);

        EventManager.Regist(EventEnum.GuildBattlePlayerCdChange, GuildBattlePlayerCdChange);

        //变身写死了npc模型，需要在这里同步更改血条type
        EventManager.Regist(EventEnum.OnNpcStateChange, OnNpcStateChangeHander);
        EventManager.Regist(EventEnum.OnNpcUIDStateChange, OnNpcUIDStateChangeHander);

        // At PVP start, every player, monster and pet is passed through OnCampChange to recolor
        // bars and names.
        EventManager.Regist(EventEnum.OnPVPStartFight, ResetAllBloodColor);

        //隐藏任务显示隐藏场景显示，聊天选项 头顶name 隐藏
        EventManager.Regist(EventEnum.EscapeAllNameLayer, EscapeAllNameLayer);

        //起名成功!
        EventManager.Regist(EventEnum.Rename, OnRename);//需求变动。全屏起名才用到。

        //队长队员改变名称颜色
        EventManager.Regist(EventEnum.OnInstructorChange, UpdateTxtName);

        //职业，伴侣，师徒关系改变
        EventManager.Regist(EventEnum.OnPlayerTitleUpdate, UpdateTxtName);
        // Several different events funnel into UpdateTxtName, which ignores any payload that is
        // not a RoleBase with data.
        EventManager.Regist(EventEnum.UpdateTxtName, UpdateTxtName);

        //队员数量改变
        EventManager.Regist(EventEnum.OnPlayerTeamNumChange, OnPlayerTeamNumChange);

        EventManager.Regist(EventEnum.onSceneAbilityStateChange, CheckAbilityIcon);
        EventManager.Regist(EventEnum.OnGuildManorStateUpdate, ListenGuildManorStateUpdate);

        EventManager.Regist(EventEnum.addFightFigure, OnAddFightFigure);
        
        #endregion


        InitColor();

    }
    /// <summary>
    /// The payload is a bool. It is stored first so a later InitUI still applies it if the UI is
    /// not built yet.
    /// </summary>
    private void EscapeAllNameLayer(object obj)
    {
        isShowAllNameLayer = (bool)obj;
        SetAllNameLayer();
    }

    private void SetAllNameLayer()
    {
        // The containers are only assigned in InitUI, so before the window object exists only the
        // flag is kept.
        if (null == CachedGo)
        {
            return;
        }

        _rtNames.gameObject.SetActive(isShowAllNameLayer);
        _rtBloodAndEnergys.gameObject.SetActive(isShowAllNameLayer);
        _rtHurts.gameObject.SetActive(isShowAllNameLayer);
        _rtPopupTalkBg.gameObject.SetActive(isShowAllNameLayer);
        _rtPopupTalk.gameObject.SetActive(isShowAllNameLayer);
        _rtTeamLeaderIcons.gameObject.SetActive(isShowAllNameLayer);
        _rtgoNpcType.gameObject.SetActive(isShowAllNameLayer);
    }

    /// <summary>
    /// The payload is ignored. OnCampChange itself returns early unless the scene is a battle,
    /// guild battle or hunte scene.
    /// </summary>
    private void ResetAllBloodColor(object obj)
    {
        List<RolePlayerBase> playerList = ControlManager.Get<RoleControl>().PlayerList;
        for (int i = 0, imax = playerList.Count; i < imax; i++)
        {
            OnCampChange(playerList[i]);
        }

        List<RoleMonster> monsterList = ControlManager.Get<RoleControl>().MonsterList;
        for (int i = 0, imax = monsterList.Count; i < imax; i++)
        {
            OnCampChange(monsterList[i]);
        }

        List<RolePet> petList = ControlManager.Get<RoleControl>().PetList;
        for (int i = 0, imax = petList.Count; i < imax; i++)
        {
            OnCampChange(petList[i]);
        }
    }


    /// <summary>
    /// The payload is object[]{RoleBase, bool}. Without a TopInfo the request is stored for later.
    /// With one, the value goes through visibleBlood, so any pending entry for the id is consumed.
    /// </summary>
    private void HideBloodAndEnergy(object obj)
    {
        object[] objs = (object[])obj;

        RoleBase roleBase = objs[0] as RoleBase;

        bool isShow = (bool)objs[1];

        if (roleBase == null)
        {
            return;
        }

        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            if (!_cachedVisibleMap.ContainsKey(id))
            {
                _cachedVisibleMap.Add(id, isShow);
            }
            else
            {
                _cachedVisibleMap[id] = isShow;
            }
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        // visibleBlood returns a stored pending value instead of isShow when one exists, and
        // removes it.
        topInfo.SetBloodVisible(visibleBlood(id, isShow));
    }

    /// <summary>
    /// Same pattern as HideBloodAndEnergy, for the fight icon, using _cachedFightIconVisibleMap.
    /// </summary>
    private void OnhideRoleFightIcon(object obj)
    {
        object[] objs = (object[])obj;

        RoleBase roleBase = objs[0] as RoleBase;

        bool isShow = (bool)objs[1];

        if (roleBase == null)
        {
            return;
        }

        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            if (!_cachedFightIconVisibleMap.ContainsKey(id))
            {
                _cachedFightIconVisibleMap.Add(id, isShow);
            }
            else
            {
                _cachedFightIconVisibleMap[id] = isShow;
            }
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        topInfo.SetFightIconVisible(visibleFightIcon(id, isShow));
    }

    /// <summary>
    /// Same pattern for the name. When the TopInfo exists, isShow is applied directly and any
    /// pending entry is left in place.
    /// </summary>
    private void HideName(object obj)
    {
        object[] objs = (object[])obj;

        RoleBase roleBase = objs[0] as RoleBase;

        bool isShow = (bool)objs[1];

        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            if (!_cachedNameVisibleMap.ContainsKey(id))
            {
                _cachedNameVisibleMap.Add(id, isShow);
            }
            else
            {
                _cachedNameVisibleMap[id] = isShow;
            }
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        topInfo.SetNameVisible(isShow);
    }

    /// <summary>
    /// The payload is object[]{RoleBase, bool}. It forwards the id, flag and display name to
    /// ChangeLeaderIcon.
    /// </summary>
    private void OnShowLeaderIconHander(object obj)
    {
        object[] objs = (object[])obj;

        RoleBase roleBase = objs[0] as RoleBase;

        bool isShow = (bool)objs[1];

        uint id = roleBase._id;

        ChangeLeaderIcon(id, isShow, roleBase.RoleBaseData._name);
    }

    /// <summary>
    /// Insert-or-overwrite of the latest state for a template id.
    /// </summary>
    private void CheckCashNpcState(int npcId, NPC_TYPE_ICON npcType)
    {
        if (_cachedNpcStateMap.ContainsKey(npcId))
        {
            _cachedNpcStateMap[npcId] = npcType;
        }
        else
        {
            _cachedNpcStateMap.Add(npcId, npcType);
        }       
    }

    /// <summary>
    /// Insert-or-overwrite of the latest state for a unique id.
    /// </summary>
    private void CheckCashNpcUIDState(uint uId, NPC_TYPE_ICON npcType)
    {
        if (_cachedNpcUIDStateMap.ContainsKey(uId))
        {
            _cachedNpcUIDStateMap[uId] = npcType;
        }
        else
        {
            _cachedNpcUIDStateMap.Add(uId, npcType);
        }
    }

    /// <summary>
    /// The payload order is object[]{NPC_TYPE_ICON state, int templateId}. The state is cached
    /// before any early return, so battle scenes and NPCs not yet created still keep it for
    /// OnCreateChar to replay.
    /// </summary>
    private void OnNpcStateChangeHander(object obj)
    {
        object[] objs = (object[])obj;

        int npcId = (int)objs[1];
        NPC_TYPE_ICON npcType = (NPC_TYPE_ICON)objs[0];

        CheckCashNpcState(npcId, npcType);

        // State icons are never drawn in battle scenes; only the cache is updated there.
        if(SceneControl.IsInBattleScene)
        {
            return;
        }

        RoleNpc npc = ControlManager.Get<RoleControl>().GetNpcByTemplateId(npcId);
        if (npc == null)
        {
            return;
        }
        uint id = npc._id;
        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        // A non-positive state clears the cache entry. Execution continues, so the existing icon
        // is still hidden or replaced by the configured icon below.
        if ((int)npcType <= 0 && _cachedNpcStateMap.ContainsKey(npc.RoleBaseData._templateId))
        {
            _cachedNpcStateMap.Remove(npc.RoleBaseData._templateId);
        }

        // The NPC's configured icon name is the fallback used by CheckHeadIcon when the state maps
        // to no sprite.
        string npcTypeIcon = string.Empty;
        if(null != npc.RoleBaseData && null != npc.RoleBaseData._npcConfig)
        {
            npcTypeIcon = npc.RoleBaseData._npcConfig.npcTypeIcon;
        }
    
        CheckHeadIcon(npcType, npc, npcTypeIcon);
    }

    /// <summary>
    /// The payload is object[]{NPC_TYPE_ICON state, uint uid}. It follows the template-id handler,
    /// but for RoleCountryMonster characters found by unique id.
    /// </summary>
    private void OnNpcUIDStateChangeHander(object obj)
    {
        object[] objs = (object[])obj;

        uint uId = (uint)objs[1];
        NPC_TYPE_ICON npcType = (NPC_TYPE_ICON)objs[0];

        CheckCashNpcUIDState(uId, npcType);

        if (SceneControl.IsInBattleScene)
        {
            return;
        }

        RoleCountryMonster npc = ControlManager.Get<RoleControl>().GetRole<RoleCountryMonster>(uId);
        if (npc == null)
        {
            return;
        }
        uint id = npc._id;
        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        if ((int)npcType <= 0 && _cachedNpcUIDStateMap.ContainsKey(npc._id))
        {
            _cachedNpcUIDStateMap.Remove(npc._id);
        }

        string npcTypeIcon = string.Empty;
        if (null != npc.RoleBaseData && null != npc.RoleBaseData._npcConfig)
        {
            npcTypeIcon = npc.RoleBaseData._npcConfig.npcTypeIcon;
        }

        CheckHeadIcon(npcType, npc, npcTypeIcon);
    }

    /// <summary>
    /// Requires an existing TopInfo for the role, because the indexer below throws otherwise; both
    /// callers check this first. The icon widget is created lazily, only once there is a positive
    /// state or a configured icon to show.
    /// </summary>
    private void CheckHeadIcon(NPC_TYPE_ICON npcType, RoleBase roleBase, string npcTypeIcon)
    {
        uint id = roleBase._id;
        TopInfo topInfo = _topInfoMap[id];
        if (topInfo._srtNpcState == null)
        {
            if ((int)npcType <= 0 && string.IsNullOrEmpty(npcTypeIcon))
            {
                return;
            }

            UnityEngine.Object asset = GetAssetByName("prefab/ui/gonpcstate");
            GameObject go = UnityEngine.Object.Instantiate(asset) as GameObject;
            SimulativeRectTransform srt = SimulativeRectTransform.Parse(go);
            srt.parent = topInfo._srtTop;
            // The icon follows _srtTop for position but is drawn in the NPC-type layer container,
            // offset by (5, 35).
            srt.SetRTParent(_rtgoNpcType);

            topInfo._srtNpcState = srt;
            topInfo._imgNpcType = srt._rt.GetComponent<UIImage>();

            topInfo._imgNpcType.gameObject.SetActive(true);
            srt.name = roleBase.RoleBaseData._name;

            srt.anchodedPosition = new Vector2(5, 35);
        }

        string iconSpriteName = "";
        // Maps states to sprite names in the "ui/task" atlas. Any other state leaves the name
        // empty.
        switch (npcType)
        {
            case NPC_TYPE_ICON.NPC_CAN_COMMIT:
                iconSpriteName = "wenhao";
                break;
            case NPC_TYPE_ICON.NPC_CAN_ACCEPT:
                iconSpriteName = "gantanhao";
                break;
            case NPC_TYPE_ICON.NPC_FIGHT:
                iconSpriteName = "zhandou-tubiao";
                break;
            case NPC_TYPE_ICON.NPC_MAIN_TASK:
                iconSpriteName = "zhuxian-tubiao";
                break;
            case NPC_TYPE_ICON.NPC_HUNTE_TOWER_LOCK:
                iconSpriteName = "suo";
                break;
            case NPC_TYPE_ICON.NPC_HUNTE_TOWER_UNLOCK:
                iconSpriteName = "gongji";
                break;
        }

        // The configured icon is used only when the state gave no sprite, and that alone makes the
        // icon visible. For example, a state of 0 with a configured icon shows that icon, while a
        // state of 0 without one hides the widget.
        var _isShowInfo = false;

        if(string.IsNullOrEmpty(iconSpriteName) && !string.IsNullOrEmpty(npcTypeIcon))
        {
            iconSpriteName = npcTypeIcon;
            _isShowInfo = true;
        }

        if (iconSpriteName != "")
        {
            UGUITools.SetImageSprite(topInfo._imgNpcType, "ui/task", iconSpriteName);
        }
        // Any positive state shows the widget, whether or not a sprite was just set.
        topInfo.SetNpcStateVisible((int)npcType > 0 ? true : _isShowInfo);
    }


    /// <summary>
    /// The payload must be a RolePlayerBase. A stateId of 0 or 1000 hides any existing ability
    /// icon. Otherwise the icon is created once, parented to the name text, and its sprite and
    /// position are refreshed on every call.
    /// </summary>
    private void CheckAbilityIcon(object obj)
    {
        RolePlayerBase role = obj as RolePlayerBase;
        if (role == null)
        {
            return;
        }
        uint id = role._id;
        if (role.RoleBaseData.stateId == 1000 || role.RoleBaseData.stateId == 0)
        {
            if (_topInfoMap.ContainsKey(id)) _topInfoMap[id].SetAbilityStateVisible(false);
            return;
        }

        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];
        // Creation needs the name text, because the icon is parented to it and positioned by its
        // width.
        if (topInfo._abilityIcon == null)
        {
            if(null == topInfo._txtName)
            {
                return ;
            }

            // Takes a pooled object registered under the TopInfo's ability key, and instantiates
            // the prefab only when the pool has none.
            int applyId = RecyclePoolControl.GetApplyId(topInfo.KeyAbilityState);

            GameObject go = RecyclePoolControl.ReUse(applyId);

            if (go == null)
            {
                UnityEngine.Object asset = GetAssetByName("prefab/ui/goabilitystate");
                go = UnityEngine.Object.Instantiate(asset) as GameObject;
            }

            var icRt = go.GetComponent<RectTransform>();
            // Anchoring and pivot at top-center of the name text make the x offset below relative
            // to the text's center.
            icRt.anchorMin = new Vector2(0.5f, 1f);
            icRt.anchorMax = new Vector2(0.5f, 1f);
            icRt.pivot = new Vector2(0.5f, 1f);
            Util.SetParentExt(icRt, topInfo._txtName.rectTransform);

            UIImage icImage = icRt.GetComponent<UIImage>();

            topInfo._abilityIcon = new IconHelper(icImage, true);

            icRt.name = role.RoleBaseData._name;

        }
        topInfo.SetAbilityStateVisible(true);

        ConfigStatelevel config = ConfigManager.GetConfig<ConfigStatelevel>(role.RoleBaseData.stateId);
        if (!string.IsNullOrEmpty(config.Icon))
        {
            topInfo._abilityIcon.SetIcon("ui/font", config.Icon, true);
        }

        UIImage icon = topInfo._abilityIcon.GetIconImage();

        // The icon sits left of the name, with its right edge touching the text's left edge. For
        // example, name width 100 and icon width 20 give x = -(50 + 10) = -60, and y is 8.
        float width = topInfo._txtName.preferredWidth;
        float imgWidth = icon.preferredWidth;

        icon.rectTransform.anchoredPosition = new Vector2(-1 * (width / 2 + imgWidth / 2), 8);
    }

    /// <summary>
    /// 跨服战玩家阵容改变
    /// </summary>
    /// <param name="obj"></param>
    private void GuildBattlePlayerCdChange(object obj)
    {
        uint id = (uint)obj;

        RolePlayer role = ControlManager.Get<RoleControl>().GetRole<RolePlayer>(id);
        if (role == null)
        {
            return;
        }
        if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
        {
            SetNameColorInGuildBattleScene(role);
        }
    }

    /// <summary>
    /// In the guild manor ready scene, recolors the name of every player in PlayerList.
    /// </summary>
    private void ListenGuildManorStateUpdate(object obj)
    {
        if (!SceneControl.IsInGuildManorReadyScene)
        {
            return;
        }
        List<RolePlayerBase> playerList = ControlManager.Get<RoleControl>().PlayerList;

        for (int i = 0, imax = playerList.Count; i < imax; i++)
        {
            SetNameColorInGuildBattleScene(playerList[i]);
        } 
    }
    /// <summary>
    /// Only acts in battle, guild battle and hunte scenes. In hunte scenes the name text is rebuilt
    /// first. Bars that exist are recolored by camp, and in guild battle and hunte scenes player
    /// names are recolored too.
    /// </summary>
    private void OnCampChange(object obj)
    {
        if (!SceneControl.IsInBattleScene && !SceneControl.IsInGuildBattleScene && !SceneControl.IsInHunteScene)
        {
            return;
        }
        if(SceneControl.IsInHunteScene)
        {
            UpdateTxtName(obj);
        }

        RoleBase roleBase = obj as RoleBase;

        if (roleBase == null)
        {
            return;
        }

        uint id = roleBase._id;
        if (_topInfoMap.ContainsKey(id))
        {
            TopInfo info = _topInfoMap[id];
            if (info._imgBloodBleed != null)
            {
                RoleBaseData data = roleBase.RoleBaseData;
                ChangeBloodColor(data, info);
            }
        }
        if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
        {
            if (roleBase is RolePlayerBase)
            {
                // A camp change on anyone but the main role recolors only that player. One on the
                // main role recolors every player in PlayerList.
                if (id != RoleControl.MainRole._id)
                {
                    SetNameColorInGuildBattleScene(roleBase as RolePlayerBase);
                    return;
                }

                List<RolePlayerBase> playerList = ControlManager.Get<RoleControl>().PlayerList;
                for (int i = 0, imax = playerList.Count; i < imax; i++)
                {
                    SetNameColorInGuildBattleScene(playerList[i]);
                }
            }
        }
    }

    /// <summary>
    /// 1.设置名颜色，传入text用于第一次创建时需要马上改变名字的颜色，切换阵容那种可不传text，传入则重置颜色！
    /// 2.包含是否存活颜色判定
    /// </summary>
    /// <param name="rolebase"></param>
    /// <param name="text"></param>
    private void SetNameColorInGuildBattleScene(RolePlayerBase rolebase, Text text = null)
    {
        if (text == null)
        {
            uint id = rolebase._id;
            if (!_topInfoMap.ContainsKey(id))
            {//如果还没加载完成就有其他提示，这里需要重写下设置颜色的方法
                return;
            }
            TopInfo topInfo = _topInfoMap[id];
            text = topInfo._txtName;
        }
        text.color = GuildBattleModel.GetColorByState(rolebase);
    }

    private void ChangeLeaderIcon(uint id, bool isShow, string _name)
    {
    }

    /// <summary>
    /// Builds the crossed fight icon once per TopInfo, only while a scene exists. The child parts
    /// "fight1" and "fight2" swing in opposite directions between 0 and ±30 degrees, ping-pong,
    /// every 0.3.
    /// </summary>
    private void CheckFightIcon(uint id, string _name)
    {
        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        if (SceneControl.CurScene == null)
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        if (topInfo._srtFightIcon == null)
        {
            int applyId = RecyclePoolControl.GetApplyId(topInfo.keyCheckFight);

            GameObject go = RecyclePoolControl.ReUse(applyId);

            UnityEngine.Object asset = null;
            TweenRotation tweenRotation1;
            TweenRotation tweenRotation2;
            // A freshly instantiated prefab needs the tween components added. A pooled object
            // already carries them, so they are only fetched.
            if (go == null)
            {
                asset = GetAssetByName("prefab/ui/goteamleadericon");
                go = UnityEngine.Object.Instantiate(asset) as GameObject;
                tweenRotation1 = UGUITools.AddMissingComponent<TweenRotation>(go.transform.FindChild("fight1").gameObject);
                tweenRotation2 = UGUITools.AddMissingComponent<TweenRotation>(go.transform.FindChild("fight2").gameObject);
            }
            else
            {
                tweenRotation1 = go.transform.FindChild("fight1").gameObject.GetComponent<TweenRotation>();
                tweenRotation2 = go.transform.FindChild("fight2").gameObject.GetComponent<TweenRotation>();
            }

            tweenRotation1.style = Tweener.Style.PingPong;
            tweenRotation1.from = Vector3.zero;
            tweenRotation1.to = new Vector3(0, 0, 30);
            tweenRotation1.duration = 0.3f;
            tweenRotation1.PlayForward();

            tweenRotation2.style = Tweener.Style.PingPong;
            tweenRotation2.from = Vector3.zero;
            tweenRotation2.to = new Vector3(0, 0, -30);
            tweenRotation2.duration = 0.3f;
            tweenRotation2.PlayForward();

            go.name = _name;
            SimulativeRectTransform srt = SimulativeRectTransform.Create(go);
            srt.parent = topInfo._srtTop;
            srt.SetRTParent(_rtTeamLeaderIcons);

            // Stored before visibility is set, so TopInfo can toggle it. visibleFightIcon applies
            // and consumes any pending request.
            topInfo._srtFightIcon = srt;

            srt.anchodedPosition = new Vector2(15, 20);
            topInfo.SetFightIconVisible(visibleFightIcon(id, true));
        }

    }

    /// <summary>
    /// Shows the drop flag on a player when they hold the boss drop, and hides it otherwise.
    /// Players without team data are left unchanged.
    /// </summary>
    private void CheckDropFlag(object obj)
    {
        RolePlayerBase rolebase = obj as RolePlayerBase;

        if (rolebase == null)
        {
            return;
        }

        var id = rolebase._id;

        if (rolebase.RoleBaseData == null || rolebase.RoleBaseData.SyncData == null || rolebase.RoleBaseData.SyncData.teamdata == null)
        {
            return;
        }

        var teamId = rolebase.RoleBaseData.SyncData.teamdata.teamid;

        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];


        // With a holder team id of 7, every player whose team id is 7 qualifies. With a holder
        // team id of 0 and holder player 42, only the player with id 42 does.
        if ((_bossDropTeamId > 0 && teamId == _bossDropTeamId) || (_bossDropTeamId == 0 && id == _bossDropPlayerId))
        {
            if (topInfo._imgDropFlag == null)
            {
                // The flag is parented to the name text, so it is not built for a player without a
                // name. Visibility is then left as it was.
                if (null == topInfo._txtName)
                {
                    return;
                }
                var applyId = RecyclePoolControl.GetApplyId(topInfo.keyCheckFight);

                var go = RecyclePoolControl.ReUse(applyId);

                if (go == null)
                {
                    UnityEngine.Object asset = GetAssetByName("prefab/ui/gobossdrop");
                    go = UnityEngine.Object.Instantiate(asset) as GameObject;
                }

                var icRt = go.GetComponent<RectTransform>();
                icRt.anchorMin = new Vector2(0.5f, 0);
                icRt.anchorMax = new Vector2(0.5f, 0);
                icRt.pivot = new Vector2(0.5f, 0);
                Util.SetParentExt(icRt, topInfo._txtName.rectTransform);
                // Anchored at bottom-center of the name and raised 90 units above it.
                icRt.anchoredPosition = new Vector2(0, 90);

                var qua = icRt.localRotation;
                qua.y = -180;
                icRt.localRotation = qua;

                icRt.name = "drop" + rolebase.RoleBaseData._name;

                var img = go.Search<UIImage>("flagDrop");
                topInfo._imgDropFlag = new IconHelper(img, false);
                topInfo._imgDropFlag.SetIcon("ui/worldboss", "drop", true);
            }

            topInfo.SetDropFlagVisible(true);
        }
        else
        {
            topInfo.SetDropFlagVisible(false);
        }
    }

    /// <summary>
    /// Called on scene load and on show. It resets the drop holder and notifies listeners, then
    /// subscribes to skill broadcasts only inside the world-boss battle scene and unsubscribes
    /// elsewhere.
    /// </summary>
    private void ReadyForWorldBoss()
    {
        _bossDropTeamId = 0;
        _bossDropPlayerId = 0;
        EventManager.Send(EventEnum.OnBossDropChanged, null);

        if (SceneControl.IsInWorldBossBattleScene)
        {
            EventManager.Regist(EventEnum.onPlayerUseSkill, ListenBroadCastUseSkill);

        }
        else
        {
            EventManager.UnRegist(EventEnum.onPlayerUseSkill, ListenBroadCastUseSkill);
        }
    }

    /// <summary>
    /// One-shot handler: it only removes its own subscription.
    /// </summary>
    private void OnFirstLoadedScene(object obj)
    {
        EventManager.UnRegist(EventEnum.firstLoadedScene, OnFirstLoadedScene);
    }

    /// <summary>
    /// Removes the main role's TopInfo and clears all floating figures, the single-instance figure
    /// slot, the dead-boss id list and its timer.
    /// </summary>
    private void OnSceneDispose(object obj)
    {
        RoleSelf role = RoleControl.MainRole;

        if (role != null)
        {
            OnDelChar(role._id);
        }

        for(int i = 0; i < _fightFigureInfoList.Count; ++i)
        {
            _fightFigureInfoList[i].Dispose();
        }

        _fightFigureInfoList.Clear();
        ffiOnlyInScreen = null;

        _dirtyWorldBossDeadNpcId.Clear();
        _worldbossBornTimer.Stop();
    }

    /// <summary>
    /// Needs the window object. The main role is created first, then queued characters are replayed
    /// in dictionary order. If CachedGo is missing, the queue is kept for InitUI.
    /// </summary>
    private void OnSceneLoaded(object obj)
    {
        if (null == CachedGo)
        {
            return;
        }

        ReadyForWorldBoss();

        RoleSelf roleSelf = RoleControl.MainRole;

        OnCreateChar(roleSelf);

        if (_cachedCharMap.Count != 0)
        {
            Dictionary<uint, RoleBase>.Enumerator e = _cachedCharMap.GetEnumerator();
            while (e.MoveNext())
            {
                OnCreateChar(e.Current.Value);
            }
            _cachedCharMap.Clear();
        }
    }

    /// <summary>
    /// Handles only casts where cast_etype is 2 (the caster is looked up as a monster) and
    /// target_etype is 1 (the target is looked up as a player). The drop passes to whoever was hit
    /// when their team differs from the holder team, or when both are teamless and the player
    /// differs.
    /// </summary>
    private void ListenBroadCastUseSkill(object obj)
    {
        var skillData = obj as MsgBroadCastUseSkill;

        if (skillData.cast_etype == 2 && skillData.target_etype == 1)
        {
            var cast = _roleControl.GetRole<RoleMonster>(skillData.cast_eid);

            if (cast == null)
            {
                return;
            }

            var target = _roleControl.GetRole<RolePlayerBase>(skillData.target_eid);

            if (target == null)
            {
                return;
            }

            var isChanged = false;

            var teamId = target.RoleBaseData.SyncData.teamdata.teamid;

            // Example: the holder is team 0, player 5. A hit on player 9 of team 3 sets the holder
            // to team 3, player 9. A later hit on another team-3 player changes nothing. A hit on
            // teamless player 11 switches the holder back to team 0, player 11.
            if (teamId != _bossDropTeamId)
            {
                _bossDropTeamId = teamId;
                _bossDropPlayerId = target._id;
                isChanged = true;
            }
            else
            {
                if (teamId == 0)
                {
                    if (target._id != _bossDropPlayerId)
                    {
                        _bossDropTeamId = teamId;
                        _bossDropPlayerId = target._id;
                        isChanged = true;
                    }
                }
            }

            if (isChanged)
            {
                // The affected list holds the new holder team's members from PlayerList, plus the
                // main role when it is in that team but not listed, plus the target.
                var teamList = new List<RolePlayerBase>();

                if (_bossDropTeamId > 0)
                {
                    teamList = _roleControl.PlayerList.Where(v => v.RoleBaseData.SyncData.teamdata.teamid == teamId).ToList();

                    if (RoleControl.SelfData.SyncData.teamdata.teamid == _bossDropTeamId && !teamList.Contains(RoleControl.MainRole))
                    {
                        teamList.Add(RoleControl.MainRole);
                    }
                }

                if (!teamList.Contains(target))
                {
                    teamList.Add(target);
                }


                // All flags are hidden first, so the previous holders lose theirs. Only the listed
                // players are then re-checked through CheckDropFlag.
                _topInfoMap.Values.Foreach(v =>
                {
                    v.SetDropFlagVisible(false);
                });

                teamList.Foreach(CheckDropFlag);

                EventManager.Send(EventEnum.OnBossDropChanged, null);
            }
        }
    }


    /// <summary>
    /// The payload is object[]{RoleBase, words} of exactly two items. Roles or TopInfos that are
    /// not visible get no bubble. The bubble is built once per TopInfo, and its text is cleared by
    /// a one-shot timer.
    /// </summary>
    private void OnCharPopupTalk(object obj)
    {
        object[] objs = obj as object[];
        if (2 != objs.Length)
        {
            return;
        }

        RoleBase roleBase = objs[0] as RoleBase;

        if (null == roleBase)
        {
            return;
        }
        if (!roleBase.GetVisible())
        {
            return;
        }
        string words = objs[1].ToString();
        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            Log.LogWarning("!_topInfoMap.ContainsKey(id): " + id);
            return;
        }

        TopInfo topInfo = _topInfoMap[id];
        if (topInfo != null && !topInfo.IsVisible)
        {
            return;
        }

        if (topInfo._srtPopupTalkBg == null)
        {
            UnityEngine.Object asset = GetAssetByName("prefab/ui/imgpopuptalk");
            GameObject go = UnityEngine.Object.Instantiate(asset) as GameObject;
            // The background and its "txtTalk" child follow _srtTop, but are drawn in separate
            // layer containers so all text renders above all backgrounds.
            SimulativeRectTransform srt = SimulativeRectTransform.Parse(go);
            srt.parent = topInfo._srtTop;
            srt.SetRTParent(_rtPopupTalkBg);
            srt.name = roleBase.RoleBaseData._name;
            topInfo._imgPopupTalkBg = srt.GetComponent<UIImage>();
            topInfo._srtPopupTalkBg = srt;

            srt = srt.FindChild("txtTalk");
            srt.SetRTParent(_rtPopupTalk);
            srt.name = roleBase.RoleBaseData._name;
            topInfo._txtPopupTalk = new PopopTalkItem();
            topInfo._srtPopupTalk = srt;

            // For the main role and other players, the background is mirrored horizontally and the
            // text is pivoted at its bottom-left at (12, 20). Every other role uses (-24, 20) and
            // is marked non-player for InitStyle.
            if (roleBase == RoleControl.MainRole)
            {
                topInfo._imgPopupTalkBg.rectTransform.localScale = new Vector3(-1, 1, 1);
                srt._rt.pivot = new Vector2(0, 0);
                srt.anchodedPosition = new Vector2(12, 20);
            }
            else if (roleBase.RoleBaseData._objType == ObjType.OtherPlayer)
            {
                topInfo._imgPopupTalkBg.rectTransform.localScale = new Vector3(-1, 1, 1);
                srt._rt.pivot = new Vector2(0, 0);
                srt.anchodedPosition = new Vector2(12, 20);
            }
            else
            {

                srt.anchodedPosition = new Vector2(-24, 20);
                topInfo.isPlayer = false;
            }
            topInfo._txtPopupTalk.InitStyle(topInfo._srtPopupTalk._rt, topInfo.isPlayer);
        }

        topInfo.SetTalkText(words);

        // A pending clear from an earlier line is cancelled, so new words get their full display
        // time: 4.0 in battle scenes, 2.0 elsewhere.
        if (topInfo._popupTalkTimerId > 0)
        {
            TimerManager.UnRegist(topInfo._popupTalkTimerId);
        }
        float time = SceneControl.IsInBattleScene ? 4.0f : 2.0f;
        topInfo._popupTalkTimerId = TimerManager.Regist(time, (int i) =>
        {
            // The character may have been deleted before the timer fires.
            if (!_topInfoMap.ContainsKey(id))
            {
                return;
            }
            _topInfoMap[id].SetTalkText(null);
        },
        1);
    }

    /// <summary>
    /// Runs only in battle and hunte scenes, and only for roles with a TopInfo. Outside hunte
    /// scenes, one of the two stacked fills jumps to the new value and PlayHpEffect animates the
    /// other from lastHp.
    /// </summary>
    private void OnCharHpUpdate(object obj)
    {
        if (!SceneControl.IsInBattleScene && !SceneControl.IsInHunteScene)
        {
            return;
        }

        RoleBase roleBase = obj as RoleBase;

        if (roleBase == null)
        {
            return;
        }

        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        RoleBaseData data = roleBase.RoleBaseData;

        if (!SceneControl.IsInHunteScene)
        {
            // lastHp is -1 until the first update, which syncs the effect fill with the current
            // life.
            if (topInfo.lastHp == -1)
            {
                topInfo.lastHp = data.Life;
                if (null != topInfo._imgBloodEffect)
                {
                    topInfo._imgBloodEffect.fillAmount = (float)(data.Life / data.MaxLife);
                }
            }

            if (null != topInfo._imgBlood)
            {
                // With BloodHideWay 0 (hidden while at full health), the first damage shows the
                // bar. Switching to 1 stops this from repeating.
                if (topInfo.BloodHideWay == 0 && data.Life < data.MaxLife)
                {
                    topInfo.BloodHideWay = 1;
                    topInfo.SetBloodVisible(true);
                }

                {
                    // On healing, the bleed effect is tinted green and the effect fill jumps up
                    // first. On damage, it is tinted red and the main fill drops at once, with the
                    // effect animated only when life actually fell.
                    if (data.Life > topInfo.lastHp)
                    {
                        topInfo._imgBloodEffectBleed.color = GlobalDefine.COLOR_ADD_HP_REEN;
                        topInfo._imgBloodEffect.fillAmount = (float)(data.Life / data.MaxLife);
                        topInfo.PlayHpEffect(topInfo.lastHp, data.Life, data.MaxLife);
                    }
                    else
                    {
                        topInfo._imgBloodEffectBleed.color = GlobalDefine.COLOR_DIV_HP_RED;
                        topInfo._imgBlood.fillAmount = (float)(data.Life / data.MaxLife);
                        if (data.Life < topInfo.lastHp)
                        {
                            topInfo.PlayHpEffect(topInfo.lastHp, data.Life, data.MaxLife);
                        }
                        else
                        {
                            topInfo._imgBloodEffect.fillAmount = (float)(data.Life / data.MaxLife);
                        }
                    }
                }
            }

            topInfo.lastHp = data.Life;
        }
        else
        {
            if (null != topInfo._imgBlood)
            {
                // In hunte scenes only non-player bars follow life; player bars are left unchanged
                // here.
                if (!(roleBase is RolePlayerBase))
                {
                    topInfo._imgBlood.fillAmount = (float)(data.Life / data.MaxLife);
                }
            }
        }
    }

    /// <summary>
    /// Outside hunte scenes, the energy fill is Energy / MaxEnergy, for example 30 of 100 gives
    /// 0.3. In hunte scenes only players' bars change, showing hunteproactive out of
    /// HunteUtil.Max_Spirit.
    /// </summary>
    private void OnCharEnergyUpdate(object obj)
    {
        if (!SceneControl.IsInBattleScene && !SceneControl.IsInHunteScene)
        {
            return;
        }

        RoleBase roleBase = obj as RoleBase;

        if (roleBase == null)
        {
            return;
        }

        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        RoleBaseData data = roleBase.RoleBaseData;

        if (!SceneControl.IsInHunteScene)
        {
            if (null != topInfo._imgEnergy)
            {
                topInfo._imgEnergy.fillAmount = (float)data.Energy / data.MaxEnergy;
            }
        }
        else
        {
            if (roleBase is RolePlayerBase)
            {
                if (null != topInfo._imgEnergy)
                {
                    RolePlayerBaseData player = data as RolePlayerBaseData;
                    topInfo._imgEnergy.fillAmount = player.hunteproactive / (float)HunteUtil.Max_Spirit;
                }
            }
        }
    }
    /// <summary>
    /// Battle scenes only. It draws the shield fill (_imgBloodDun), shown while AbosorbHP is above
    /// 0, and rescales the bars when life plus shield would overflow MaxLife.
    /// </summary>
    private void onCharAbosorbUpdateHander(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        RoleBase roleBase = obj as RoleBase;

        if (roleBase == null)
        {
            return;
        }

        uint id = roleBase._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        RoleBaseData data = roleBase.RoleBaseData;
        // A zero or negative last value is replaced by the current shield, so a first update
        // produces no change effect.
        if (topInfo.lastAbsort <= 0)
        {
            topInfo.lastAbsort = data.AbosorbHP;
        }
        if (null != topInfo._imgBlood)
        {
            if (data.AbosorbHP > 0 && !topInfo._imgBloodDun.gameObject.activeSelf)
            {
                topInfo._imgBloodDun.gameObject.SetActive(true);
            }
            else if (data.AbosorbHP <= 0 && topInfo._imgBloodDun.gameObject.activeSelf)
            {
                topInfo._imgBloodDun.gameObject.SetActive(false);
            }
            topInfo._imgBloodEffectBleed.color = GlobalDefine.COLOR_DIV_HP_RED;
            // Overflow example: Life 80, shield 40, MaxLife 100 gives a total of 120, so the blood
            // and effect fills become 80/120 ≈ 0.67 and the shield fills the bar.
            if (data.Life + data.AbosorbHP > data.MaxLife)
            {
                topInfo._imgBloodEffect.fillAmount = topInfo._imgBlood.fillAmount = (float)(data.Life / (data.Life + data.AbosorbHP));
                topInfo._imgBloodDun.fillAmount = 1;
            }
            else
            {
                // Non-overflow example: Life 50, shield 30, MaxLife 100 gives a blood fill of 0.5
                // and a shield fill of 0.8. The effect plays only when life plus shield differs
                // from lastHp plus lastAbsort.
                topInfo._imgBlood.fillAmount = (float)(data.Life / data.MaxLife);
                topInfo._imgBloodDun.fillAmount = ((float)data.Life + data.AbosorbHP) / (float)data.MaxLife;
                if (topInfo.lastHp + topInfo.lastAbsort != data.Life + data.AbosorbHP)
                {
                    topInfo.PlayHpEffect(topInfo.lastHp + topInfo.lastAbsort, data.Life + data.AbosorbHP, data.MaxLife);
                }
                else
                {
                    topInfo._imgBlood.fillAmount = (float)(data.Life / data.MaxLife);
                }
            }
        }
        topInfo.lastAbsort = data.AbosorbHP;
    }

    /// <summary>
    /// Finds the seven layer containers and gives each its own Canvas. It then applies the master
    /// visibility switch and replays queued characters when a scene already exists.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        _rtNames = GetChildTransform("goNames");
        _rtNames.gameObject.AddComponent<Canvas>();

        _rtBloodAndEnergys = GetChildTransform("goBloodAndEnergys");
        _rtBloodAndEnergys.gameObject.AddComponent<Canvas>();

        _rtHurts = GetChildTransform("goHurts");
        _rtHurts.gameObject.AddComponent<Canvas>();

        _rtPopupTalkBg = GetChildTransform("goPopupTalkBg");
        _rtPopupTalkBg.gameObject.AddComponent<Canvas>();

        _rtPopupTalk = GetChildTransform("goPopupTalk");
        _rtPopupTalk.gameObject.AddComponent<Canvas>();

        _rtTeamLeaderIcons = GetChildTransform("goTeamLeaderIcon");
        _rtTeamLeaderIcons.gameObject.AddComponent<Canvas>();

        _rtgoNpcType = GetChildTransform("goNpcType");
        _rtgoNpcType.gameObject.AddComponent<Canvas>();
        SetAllNameLayer();

        if (null != SceneControl.CurScene)
        {
            Dictionary<uint, RoleBase>.Enumerator e = _cachedCharMap.GetEnumerator();
            while (e.MoveNext())
            {
                OnCreateChar(e.Current.Value);
            }
            _cachedCharMap.Clear();
        }

        // Positions are recomputed after the main camera has updated, so the world-to-UI
        // conversion uses the camera's latest position.
        EventManager.Regist(EventEnum.AfterMainCameraUpdate, AfterMainCameraUpdate);
    }

    /// <summary>
    /// 根据自己的阵营设置不同颜色
    /// </summary>
    private void InitColor()
    {
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(71);
        if (null != config)
        {
            var list = StringUtil.FormatStr2ListInt(config.ConstList, ',');
            if (list != null && list.Count >= 3)
            {
                GlobalDefine.Comm_npc_color = new Color(list[0] / 255f, list[1] / 255f, list[2] / 255f);
            }
        }

        config = ConfigManager.GetConfig<ConfigConstconfig>(72);
        if (null != config)
        {
            var list = StringUtil.FormatStr2ListInt(config.ConstList, ',');
            if (list != null && list.Count >= 3)
            {
                GlobalDefine.Comm_other_player_color = new Color(list[0] / 255f, list[1] / 255f, list[2] / 255f);
            }
        }

        config = ConfigManager.GetConfig<ConfigConstconfig>(73);
        if (null != config)
        {
            var list = StringUtil.FormatStr2ListInt(config.ConstList, ',');
            if (list != null && list.Count >= 3)
            {
                GlobalDefine.Comm_my_color = new Color(list[0] / 255f, list[1] / 255f, list[2] / 255f);
            }
        }

        config = ConfigManager.GetConfig<ConfigConstconfig>(74);
        if (null != config)
        {
            var list = StringUtil.FormatStr2ListInt(config.ConstList, ',');
            if (list != null && list.Count >= 3)
            {
                GlobalDefine.Comm_enemy_color = new Color(list[0] / 255f, list[1] / 255f, list[2] / 255f);
            }
        }
    }

    private void RefreshName(uint roleId)
    {
    }
    /// <summary>
    /// 起名成功时会发这个协议。
    /// </summary>
    /// <param name="obj"></param>
    private void OnRename(object obj)
    {
        UpdateTxtName(RoleControl.SelfData);//刷新自己头上的名字。
    }


    private void OnPlayerTeamNumChange(object obj)
    {
        if (obj is RolePlayerBase)
        {
            RolePlayerBase roleBase = obj as RolePlayerBase;
            if (roleBase == null || roleBase.RoleBaseData == null || roleBase.RoleBaseData.SyncData == null || roleBase.RoleBaseData.SyncData.teamdata == null)
            {
                return;
            }
            TopInfo topInfo = null;
            if (!_topInfoMap.TryGetValue(roleBase.RoleBaseData._id, out topInfo))
            {
                return;
            }

            bool _isleader = roleBase.RoleBaseData.SyncData.teamdata.isleader == 1;
            if (!_isleader || !SceneControl.IsInGuildBattleScene)
            {
                if (topInfo._txtTopName != null)
                {
                    topInfo.DisposeTopName();
                }
                return;
            }
            Text info = topInfo._txtTopName;
            if (topInfo._txtTopName == null)
            {
                // Reuses a pooled text object when available, reactivating it if needed, otherwise
                // instantiating the name prefab.
                int applyId = RecyclePoolControl.GetApplyId(topInfo.WndTopInfoTeamNumText);
                GameObject go = RecyclePoolControl.ReUse(applyId);
                if (go == null)
                {
                    UnityEngine.Object asset = GetAssetByName("prefab/ui/txtname");
                    go = UnityEngine.Object.Instantiate(asset) as GameObject;
                }
                else if (!go.activeSelf)
                {
                    go.SetActive(true);
                }
                go.name = roleBase.RoleBaseData._name + LanguageManager.GetWord(1001890);

                SimulativeRectTransform srerct = SimulativeRectTransform.Create(go);
                topInfo.SRerctTopTxt = srerct;

                info = srerct.GetComponent<UIText>();

                srerct.parent = topInfo._srtTop;
                srerct.anchodedPosition = new Vector2(0, 50);
                srerct.SetRTParent(_rtNames);

                topInfo._txtTopName = info;
            }

            int teamNum = roleBase.RoleBaseData.SyncData.teamdata.teamnum;
            // A team number of 0 shows "(1/1)"; otherwise the count is out of 5, for example 3
            // gives "(3/5)".
            info.text = teamNum == 0 ? "(1/1)" : string.Format("({0}/5)", teamNum);
            // Goes through visibleName, so a pending name-visibility entry for this id is consumed
            // here.
            topInfo.SetTopDataVisible(visibleName(roleBase._id, true));
        }
    }

    /// <summary>
    /// 更新名字
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateTxtName(object obj)
    {
        RoleBase roleBase = obj as RoleBase;
        if (roleBase == null || roleBase.RoleBaseData == null)
        {
            return;
        }
        RoleBaseData _roleBaseData = roleBase.RoleBaseData;
        uint id = _roleBaseData._id;
        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }
        TopInfo topInfo = _topInfoMap[id];
        string txtNameStr = "";
        string guildStr = "";

        var sceneSelf = roleBase.RoleBaseData.SyncData as ScenePlayer;
        if (sceneSelf != null)
        {
            guildStr = sceneSelf.guild_name;
        }
 
        if(!string.IsNullOrEmpty(_roleBaseData.TopName))
        {
            txtNameStr = _roleBaseData.TopName + "\n" ;
        }

        if (!string.IsNullOrEmpty(guildStr))
        {
            txtNameStr = txtNameStr + "<" + guildStr + ">"+"\n";
        }
     
        txtNameStr = txtNameStr + _roleBaseData._name;

        if (!string.IsNullOrEmpty(_roleBaseData.BottomName))
        {
            txtNameStr = string.Format("{0}\n{1}", txtNameStr, _roleBaseData.BottomName);
        }

        if (_worldBossModel.IsWorldBossDeadNpc(_roleBaseData._templateId))
        {
            var worldBossId = _worldBossModel.GetWorldBossIdByDeadNpcId(_roleBaseData._templateId);
            var bossInfo = _worldBossModel.BossInfoHelper.GetBossInfoVo(worldBossId);
            // The countdown is NextBornTime minus the current server time, shown only while that
            // difference is zero or more.
            int diffTime = Util.GetServerTime();
            if (bossInfo.NextBornTime >= diffTime)
                txtNameStr = string.Format("{0}\n{1}", txtNameStr, Util.FormatTime(bossInfo.NextBornTime - diffTime, TimeFormatType.Hour_Min_Sec_EX, LanguageManager.GetWord(1001891)));

        }

        topInfo._txtName.text = txtNameStr;
        // The rect is resized to the text's preferred size, and CheckAbilityIcon then re-places
        // the icon from the new width.
        topInfo._txtName.rectTransform.sizeDelta = new Vector2(topInfo._txtName.preferredWidth, topInfo._txtName.preferredHeight);
        CheckAbilityIcon(roleBase);
    }

    /// <summary>
    /// Pets never get a TopInfo. Characters are queued until the window and a scene exist. Unnamed
    /// interactive objects and pendant NPCs are skipped. Otherwise a TopInfo is built once per id.
    /// </summary>
    private void OnCreateChar(object obj)
    {
        RoleBase tmp = obj as RoleBase;

        if (null == tmp)
        {
            return;
        }

        if (tmp is RolePet)
        {
            return;
        }

        if (null == CachedGo || null == SceneControl.CurScene)
        {
            // Queuing the same id again keeps a single entry for it.
            _cachedCharMap[tmp._id] = tmp;
            return;
        }

        if (null != tmp.RoleBaseData)
        {
            if(ObjType.Inter == tmp.RoleBaseData._objType && string.IsNullOrEmpty(tmp.RoleBaseData._name))
            {
                return;
            }

            if (ObjType.NPC == tmp.RoleBaseData._objType && (tmp as RoleNpc).IsPendAnt)
            {
                return;
            }
        }

        uint id = tmp._id;

        if (!_topInfoMap.ContainsKey(id))
        {
            RoleBaseData data = tmp.RoleBaseData;
            if (data == null)
            {
                Log.LogError(string.Format("传入的char id = {0} 没有对应的rolebasedata", id));
                return;
            }

            UnityEngine.Object asset = null;
            GameObject go = null;

            SimulativeRectTransform srt = null;
            TopInfo topInfo = new TopInfo();
            _topInfoMap.Add(id, topInfo);
            // Two transforms are chained: _srt is the root and carries the name at (0, 12), while
            // its child _srtTop carries the blood bar, NPC icon, chat bubble and fight icon.
            SimulativeRectTransform srtTmp = SimulativeRectTransform.Create(null);
            topInfo._srt = srtTmp;
            SimulativeRectTransform srtTop = SimulativeRectTransform.Create(null);
            topInfo._srtTop = srtTop;
            srtTop.parent = srtTmp;

            int applyId = 0;
            if (data.isShowName && !string.IsNullOrEmpty(data._name))
            {
                applyId = RecyclePoolControl.GetApplyId(topInfo.WndTopInfoNameText);

                go = RecyclePoolControl.ReUse(applyId);

                if (go == null)
                {
                    asset = GetAssetByName("prefab/ui/txtname");
                    go = UnityEngine.Object.Instantiate(asset) as GameObject;
                }
                else if (!go.activeSelf)
                {
                    go.SetActive(true);
                }

                go.name = data._name;
                srt = SimulativeRectTransform.Create(go);
                topInfo.SRerctTTxt = srt;

                UIText text = srt.GetComponent<UIText>(null);
                topInfo._txtName = text;

                // In guild battle and hunte scenes, players use state colors and others the
                // other-player color. Elsewhere the self, NPC and monster colors apply. Other
                // characters in battle scenes keep the prefab color here, and ChangeBloodColor
                // recolors their names when a bar is built.
                if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
                {
                    if (obj is RolePlayerBase)
                        SetNameColorInGuildBattleScene(obj as RolePlayerBase, text);
                    else
                    {
                        text.color = GlobalDefine.Other_player_COLOR;
                    }
                }
                else if (tmp is RoleSelf)
                {
                    text.color = GlobalDefine.Comm_my_color;
                }
                else
                {
                    if (data._objType == ObjType.NPC)
                    {
                        text.color = GlobalDefine.Comm_npc_color;
                    }
                    else
                    {
                        if (!SceneControl.IsInBattleScene)
                        {
                            if (data._objType == ObjType.MONSTER)
                            {
                                text.color = GlobalDefine.Comm_npc_color;
                            }
                            else
                            {
                                text.color = GlobalDefine.Comm_other_player_color;
                            }
                        }
                    }
                }

                // Runs before the name is positioned, so leaders' team-size lines exist on the
                // same TopInfo.
                OnPlayerTeamNumChange(obj);
                UpdateTxtName(tmp);

                srt.parent = srtTmp;
                srt.anchodedPosition = new Vector2(0, 12);
                srt.SetRTParent(_rtNames);
                topInfo.SetNameVisible(visibleName(id, true));
            }

            CheckAbilityIcon(tmp);

            CheckDropFlag(tmp);

            // Bars are built in battle scenes, or when HunteUtil allows it in hunte scenes. Drops,
            // player bodies and story-created characters are excluded.
            if (SceneControl.IsInBattleScene || HunteUtil.CheckShowBloodInHunteScene(tmp))
            {
                if (!(tmp is RoleDrop) && !(tmp is RolePlayerBody) && !tmp.RoleBaseData.isStoryCreate)
                {
                    string res = "prefab/ui/gobloodmonster";
                    // Players and the main player's pets use the bar with energy, bosses the boss
                    // bar, and all others the monster bar.
                    if (data._objType == ObjType.OtherPlayer || data._objType == ObjType.Player || (data._objType == ObjType.PET && data.masterId == RoleModel.PlayerId))
                    {
                        res = "prefab/ui/gobloodandenergybg";
                    }
                    else if (tmp is RoleMonster && (tmp as RoleMonster).isBoss)
                    {
                        res = "prefab/ui/gobloodboss";
                    }
                    topInfo.WndTopInfoBlood = res;
                    applyId = RecyclePoolControl.GetApplyId(topInfo.WndTopInfoBlood);
                    go = RecyclePoolControl.ReUse(applyId);
                    if (go == null)
                    {
                        asset = GetAssetByName(res);
                        go = UnityEngine.Object.Instantiate(asset) as GameObject;
                    }
                    else
                    {
                        go.SetActive(true);
                    }
                    bool isShow = true;
                    if (res == "prefab/ui/gobloodmonster" && data._objType == ObjType.MONSTER)
                    {
                        RoleMonsterData _roleMonsterData = data as RoleMonsterData;
                        if (_roleMonsterData != null)
                        {
                            if (_roleMonsterData.monsterLogicType == MonsterLogicType.attack_monster || _roleMonsterData.monsterLogicType == MonsterLogicType.call_monster)
                            {
                                // For attack or call monsters, ShowBloodType 1 shows the bar, 0
                                // hides it while life is full, and 2 hides it. The type is kept in
                                // BloodHideWay so OnCharHpUpdate can reveal a type-0 bar on first
                                // damage.
                                if (_roleMonsterData.ShowBloodType == 1)
                                {
                                    isShow = true;
                                }
                                else if (_roleMonsterData.ShowBloodType == 0 && tmp.RoleBaseData.Life == tmp.RoleBaseData.MaxLife)
                                {
                                    isShow = false;
                                }
                                else if (_roleMonsterData.ShowBloodType == 2)
                                {
                                    isShow = false;
                                }
                                topInfo.BloodHideWay = _roleMonsterData.ShowBloodType;
                            }
                        }
                    }
                    go.name = data._name;
                    srt = SimulativeRectTransform.Create(go);
                    srt.parent = srtTop;

                    topInfo.SRerctTBlood = srt;
                    srt.SetRTParent(_rtBloodAndEnergys);
                    topInfo._blood = srt._rt.FindChild("blood").gameObject;
                    topInfo._imgBlood = Util.GetComponent<UIImage>(srt._rt, "blood/imgBlood");

                    topInfo._imgBloodBleed = AddUIBlendColor(topInfo._imgBlood, id, "imgBlood");
                    topInfo._imgBloodEffect = Util.GetComponent<UIImage>(srt._rt, "blood/imgBloodEffect");
                    topInfo._imgBloodEffectBleed = AddUIBlendColor(topInfo._imgBloodEffect, id, "imgBloodEffect");
                    topInfo._imgBloodDun = Util.GetComponent<UIImage>(srt._rt, "blood/imgBloodDun");
                    if (topInfo._imgBloodDun != null)
                    {
                        topInfo._imgBloodDun.gameObject.SetActive(false);
                    }
                    // The bar is colored, filled with current life, and given its shield state at
                    // creation, because the update events may not fire again soon.
                    ChangeBloodColor(data, topInfo);

                    OnCharHpUpdate(obj);
                    if (data.AbosorbHP > 0)
                    {
                        onCharAbosorbUpdateHander(obj);
                    }
                    topInfo._imgEnergy = Util.GetComponent<UIImage>(srt._rt, "energy/imgEnergy");
                    if (topInfo._imgEnergy != null)
                    {
                        topInfo._energy = srt._rt.FindChild("energy").gameObject;
                        // The energy bar is moved to first sibling, so it draws beneath the blood
                        // bar.
                        topInfo._energy.GetComponent<RectTransform>().SetAsFirstSibling();
                    }
                    topInfo._srtBloodAndEnergy = srt;

                    // Boss bars always start hidden, whatever was decided above.
                    if (tmp is RoleMonster && (tmp as RoleMonster).isBoss)//boss的情况 血条初末隐藏
                    {
                        isShow = false;
                    }
                    if (isShow)
                    {
                        topInfo.SetBloodVisible(visibleBlood(id, true));
                    }
                    else
                    {
                        topInfo.SetBloodVisible(false);
                    }

                    OnCharEnergyUpdate(obj);

                    if (SceneControl.IsInHunteScene)
                    {
                        if (tmp is RolePlayerBase)
                        {
                            // In hunte scenes, players keep the container but the blood part
                            // itself is hidden.
                            topInfo.SetOnlyBloodVisible(false);
                        }
                    }
                }
            }
            else
            {
                // Without bars, NPC state icons are replayed in this order: the cached template-id
                // state, the cached unique-id state, then NPC_NONE for plain NPCs and country
                // monsters. NPC_NONE still shows a configured icon when the NPC has one.
                if (_cachedNpcStateMap.ContainsKey(data._templateId))
                {
                    OnNpcStateChangeHander(new object[] { _cachedNpcStateMap[data._templateId], data._templateId });
                }
                else if(_cachedNpcUIDStateMap.ContainsKey(data._id))
                {
                    OnNpcUIDStateChangeHander(new object[] { _cachedNpcUIDStateMap[data._id], data._id});
                }
                else if (data._objType == ObjType.NPC)
                {
                    OnNpcStateChangeHander(new object[] { (NPC_TYPE_ICON.NPC_NONE), data._templateId });
                }
                //可交任务的npc，如武神像
                else if (tmp is RoleCountryMonster)
                {
                    OnNpcUIDStateChangeHander(new object[] { (NPC_TYPE_ICON.NPC_NONE), data._id });
                }              
            }       
            // Parked outside the screen until UpdateTopInfoPosition first places it.
            topInfo._srt.anchodedPosition = new Vector2(-OUT_SCREEN_OFFSET, -OUT_SCREEN_OFFSET);
        }
        else
        {
            Log.LogWarning("_topInfoMap.ContainsKey(id),id: " + id);
        }

        // Dead-boss NPCs go on the countdown refresh list; InsertDirtyRoleBaseId does this only
        // inside the world-boss battle scene.
        if (_worldBossModel.IsWorldBossDeadNpc(tmp.RoleBaseData._templateId))
        {
            InsertDirtyRoleBaseId(tmp.RoleBaseData._id);
        }
    }

    /// <summary>
    /// Colors the bar, and where names exist the name, by relation to the main character. Self and
    /// own pets get the "my" bar color. Same-camp roles get the team color. Everyone else gets the
    /// enemy color.
    /// </summary>
    private void ChangeBloodColor(RoleBaseData roleData, TopInfo topInfo)
    {
        if (topInfo._imgBloodBleed == null)
        {
            Log.LogError("血调_imgBloodBleed为空，可能是缓存销毁了但是没有置空对象");
            return;
        }

        if (RoleControl.SelfData == null)
        {
            Log.LogError("主角还未创建无法改变血调颜色");
            return;
        }

        if (RoleControl.SelfData._id == roleData._id || RoleControl.SelfData._id == roleData.masterId)//主角字符
        {
            topInfo._imgBloodBleed.color = GlobalDefine.COLOR_MY_HP;

            if (RoleControl.SelfData._id == roleData.masterId && topInfo._txtName != null)
            {
                topInfo._txtName.color = GlobalDefine.Comm_other_player_color;
            }
        }
        else//非主角，队伍血条颜色
        {
            if (RoleControl.MainRole.IsSameCamp(roleData))
            {
                topInfo._imgBloodBleed.color = GlobalDefine.COLOR_TEAM_HP;

                if (topInfo._txtName != null)
                {
                    topInfo._txtName.color = GlobalDefine.Comm_other_player_color;
                }
            }
            else
            {
                topInfo._imgBloodBleed.color = GlobalDefine.COLOR_ENERGY_HP;

                if (topInfo._txtName != null)
                {
                    topInfo._txtName.color = GlobalDefine.Comm_enemy_color;
                }
            }
        }

        if (topInfo != null)
        {
             topInfo._imgBloodBleed.Refresh();
        }
    }

    /// <summary>
    /// Adds, or reuses, a UIBlendColor in Override mode on the image. It logs and returns null when
    /// the image is missing.
    /// </summary>
    private UIBlendColor AddUIBlendColor(UIImage targetImage, uint id, string type)
    {
        UIBlendColor addUIBlendColor = null;
        if (targetImage != null)
        {
            addUIBlendColor = UGUITools.AddMissingComponent<UIBlendColor>(targetImage.gameObject);
            addUIBlendColor.blendMode = UIBlendColor.BLEND_MODE.Override;

        }
        else
        {
            Log.LogError("addUIBlooedColor == null:id:" + id + "==type:" + type);
        }
        return addUIBlendColor;
    }

    /// <summary>
    /// One-shot override: a pending entry replaces the given default and is removed. For example, a
    /// hide request stored as false before creation makes the first visibleBlood(id, true) return
    /// false, and later calls return their argument again.
    /// </summary>
    private bool visibleBlood(uint id, bool isShow)
    {
        if (_cachedVisibleMap.ContainsKey(id))
        {
            isShow = _cachedVisibleMap[id];
            _cachedVisibleMap.Remove(id);
        }
        return isShow;
    }

    private bool visibleName(uint id, bool isShow)
    {
        if (_cachedNameVisibleMap.ContainsKey(id))
        {
            isShow = _cachedNameVisibleMap[id];
            _cachedNameVisibleMap.Remove(id);
        }
        return isShow;
    }

    private bool visibleFightIcon(uint id, bool isShow)
    {
        if (_cachedFightIconVisibleMap.ContainsKey(id))
        {
            isShow = _cachedFightIconVisibleMap[id];
            _cachedFightIconVisibleMap.Remove(id);
        }
        return isShow;
    }

    /// <summary>
    /// The payload is a uint id. Pending visibilities and the dead-boss entry are dropped first, so
    /// a later character with the same id starts clean.
    /// </summary>
    private void OnDelChar(object obj)
    {
        uint id = (uint)obj;

        if (_cachedVisibleMap.ContainsKey(id))
        {
            _cachedVisibleMap.Remove(id);
        }

        if (_cachedNameVisibleMap.ContainsKey(id))
        {
            _cachedNameVisibleMap.Remove(id);
        }

        if (_cachedFightIconVisibleMap.ContainsKey(id))
        {
            _cachedFightIconVisibleMap.Remove(id);
        }

        RemoveDirtyRoleBaseId(id);

        // Before the window exists there can be no TopInfo, only a queued creation, which is
        // discarded.
        if (null == CachedGo)
        {
            _cachedCharMap.Remove(id);
            return;
        }



        if (!_topInfoMap.ContainsKey(id))
        {
            return;
        }

        TopInfo topInfo = _topInfoMap[id];

        topInfo.Dispose();

        _topInfoMap.Remove(id);
    }

    /// <summary>
    /// Tests the head position (feet plus ResHeight times scale) against the screen, with the wider
    /// floating-text margin on both axes.
    /// </summary>
    private bool CheckNeedCreateFightFigure(RoleBase role)
    {
        var pos = role.GetPos();
        pos.y += role.RoleBaseData.ResHeight * role.GetScale();
        return PositionUtil.CheckIsInScreem(pos, OUT_SCREEN_OFFSET_FOR_PIAOZI, OUT_SCREEN_OFFSET_FOR_PIAOZI);
    }


    /// <summary>
    /// The payload is object[]{RoleBase, string[] text, int figureId, optional int type}. Figures
    /// for characters off screen, with unknown config or with disabled config are not created. A
    /// missing fourth item means type 0.
    /// </summary>
    private void OnCharDivHp(object obj)
    {
        if (null == CachedGo)
        {
            return;
        }
        object[] objs = obj as object[];
        if (objs.Length < 3)
        {
            Log.LogError("objs.Length < 3");
            return;
        }

        RoleBase roleBase = objs[0] as RoleBase;
        if (roleBase == null)
        {
            return;
        }

        if (!CheckNeedCreateFightFigure(roleBase))
        {
            return;
        }

        string[] strDescInfo = (string[])objs[1];
        int figureId = (int)objs[2];
        ConfigFightfigure config = ConfigManager.GetConfig<ConfigFightfigure>(figureId);

        if (config == null)
        {
            Log.LogError(string.Format("id={0}的票字不存在ConfigFightfigure", figureId));
            return;
        }

        if (!config.isEnable)
        {
            return;
        }

        int type = 0;
        if (4 <= objs.Length)
        {
            type = (int)objs[3];

        }

        AddFightFigureInfo(roleBase, config, strDescInfo, type);
    }

    /// <summary>
    /// The payload is a List&lt;object&gt; of a UintPacker role id, an IntPacker config id, a
    /// string[] of words and an IntPacker type.
    /// </summary>
    private void OnAddFightFigure(object obj)
    {
        var data = obj as List<object>;
        var roleBase = _roleControl.GetRole((data[0] as UintPacker)._ui);
        if (null == roleBase) return;

        var config = ConfigManager.GetConfig<ConfigFightfigure>((data[1] as IntPacker)._i);
        if (null == config) return;

        var wordList = data[2] as string[];
        var type = (data[3] as IntPacker)._i;//决定颜色

        AddFightFigureInfo(roleBase, config, wordList, type);
    }

    /// <summary>
    /// Takes a pooled FightFigureInfo or creates one. It gets random X and Y speed bonuses drawn
    /// independently from the config's speedRandomMin to speedRandomMax range.
    /// </summary>
    private void AddFightFigureInfo(RoleBase role, ConfigFightfigure config, string[] strDescInfo, int type)
    {
        var fightFigureInfo = RecyclePoolControl.GetDataStructObject<FightFigureInfo>();

        if (fightFigureInfo == null)
            fightFigureInfo = new FightFigureInfo();

        fightFigureInfo.Init(_rtHurts);
        fightFigureInfo.Config = config;
        fightFigureInfo.SetText(strDescInfo, type);
        fightFigureInfo._roleBase = role;
        fightFigureInfo.speedRandomX = UnityEngine.Random.Range(fightFigureInfo.Config.speedRandomMin, fightFigureInfo.Config.speedRandomMax);
        fightFigureInfo.speedRandomY = UnityEngine.Random.Range(fightFigureInfo.Config.speedRandomMin, fightFigureInfo.Config.speedRandomMax);
        _fightFigureInfoList.Add(fightFigureInfo);
    }



    private void onCharDescShow(object obj)
    {
        OnCharDivHp(obj);
    }
    /// <summary>
    /// The single screen-centered figure flagged as "only in screen". A newer one disposes and
    /// removes the previous one, so at most one such figure lives at a time.
    /// </summary>
    private FightFigureInfo ffiOnlyInScreen = null;
    /// <summary>
    /// Screen-centered configs create a figure with no role and fixed type 2; the optional fifth
    /// item is the "only in screen" flag. Other configs go through OnCharDivHp and are anchored on
    /// the character.
    /// </summary>
    private void onDescShow(object obj)
    {
        if (null == CachedGo)
        {
            return;
        }
        object[] objs = obj as object[];
        if (objs.Length < 3)
        {
            Log.LogError("objs.Length < 3");
            return;
        }
        string[] strDescInfo = (string[])objs[1];
        int figureId = (int)objs[2];
        ConfigFightfigure config = ConfigManager.GetConfig<ConfigFightfigure>(figureId);

        if (config == null)
        {
            Log.LogError(string.Format("id={0}的票字不存在ConfigFightfigure", figureId));
            return;
        }

        if (!config.isEnable)
        {
            return;
        }

        if (config.isScreenCenter)
        {
            FightFigureInfo fightFigureInfo = RecyclePoolControl.GetDataStructObject<FightFigureInfo>();

            if (fightFigureInfo == null)
                fightFigureInfo = new FightFigureInfo();

            fightFigureInfo.Init(_rtHurts);
            fightFigureInfo.Config = config;
            fightFigureInfo.SetText(strDescInfo, 2);
            fightFigureInfo._roleBase = null;
            fightFigureInfo.speedRandomX = UnityEngine.Random.Range(fightFigureInfo.Config.speedRandomMin, fightFigureInfo.Config.speedRandomMax);
            fightFigureInfo.speedRandomY = UnityEngine.Random.Range(fightFigureInfo.Config.speedRandomMin, fightFigureInfo.Config.speedRandomMax);
            _fightFigureInfoList.Add(fightFigureInfo);
            if (4 < objs.Length)
            {
                bool onlyInScreen = (bool)objs[4];
                if (onlyInScreen == true)
                {
                    if (ffiOnlyInScreen != null && !ffiOnlyInScreen.isDispose)
                    {
                        ffiOnlyInScreen.Dispose();
                        _fightFigureInfoList.Remove(ffiOnlyInScreen);
                        ffiOnlyInScreen = null;
                    }
                    ffiOnlyInScreen = fightFigureInfo;   
                }
            }
        }
        else
        {
            OnCharDivHp(obj);
        }

    }

    /// <summary>
    /// Moves both overhead parts and floating figures from the latest camera state.
    /// </summary>
    private void AfterMainCameraUpdate(object obj)
    {
        UpdateTopInfoPosition();
        UpdateFightFigure();
    }

    /// <summary>
    /// Margin used for floating figures, both when deciding to create them and when pausing them
    /// off screen.
    /// </summary>
    private float OUT_SCREEN_OFFSET_FOR_PIAOZI = 300f;
    /// <summary>
    /// Only TopInfos whose name is visible are moved; others, and those whose role can no longer be
    /// found, keep their last position. Visibility uses the feet position, while the head position
    /// (ResHeight times scale above) is passed for the bar.
    /// </summary>
    private void UpdateTopInfoPosition()
    {
        Dictionary<uint, TopInfo>.Enumerator e = _topInfoMap.GetEnumerator();
        while (e.MoveNext())
        {
            KeyValuePair<uint, TopInfo> kv = e.Current;
            uint id = kv.Key;
            TopInfo topInfo = e.Current.Value;

            if (topInfo.isNameVisible)
            {
                RoleBase roleBase = _roleControl.GetRole<RoleBase>(id);

                if (roleBase != null)
                {
                    Vector3 pos = roleBase.GetPos();

                    Vector3 uiPos = PositionUtil.WorldPos2UIPos(pos);

                    if (uiPos.x < -OUT_SCREEN_OFFSET || uiPos.y < -OUT_SCREEN_OFFSET || uiPos.x > GlobalDefine.UI_WIDTH + OUT_SCREEN_OFFSET || uiPos.y > GlobalDefine.UI_HEIGHT + OUT_SCREEN_OFFSET)
                    {
                        topInfo.IsVisible = false;
                        continue;
                    }

                    pos = roleBase.GetPos();
                    pos.y += roleBase.RoleBaseData.ResHeight * roleBase.GetScale();

                    Vector3 posBlood = PositionUtil.WorldPos2UIPos(pos);

                    topInfo.SetPosition(uiPos, posBlood);
                    topInfo.IsVisible = true;
                }
            }
        }

    }

    /// <summary>
    /// A figure's age is real time since its CreateTime. Expired figures are disposed and removed,
    /// and the index steps back so the next one is not skipped.
    /// </summary>
    private void UpdateFightFigure()
    {
        for (int i = 0; i < _fightFigureInfoList.Count; ++i)
        {
            var item = _fightFigureInfoList[i];
            var config = item.Config;

            float existTime = UnityEngine.Time.realtimeSinceStartup - item.CreateTime;
            if (config.existTime <= existTime)
            {
                item.Dispose();
                _fightFigureInfoList.RemoveAt(i);
                --i;
                continue;
            }

            SetFightPostion(existTime, config, item);

        }
    }

    /// <summary>
    /// Anchors to the screen center or to the role's head. When a figure leaves the margin,
    /// animation is disabled and its position is set one last time; it then stays frozen until it
    /// re-enters, when animation resumes.
    /// </summary>
    private void SetFightPostion(float existTime, ConfigFightfigure config, FightFigureInfo ffiItem)
    {
        Vector2 uiPos = Vector2.zero;
        if (config.isScreenCenter)
        {
            Vector2 v2 = new Vector2(Screen.width / 2, Screen.height / 2);

            uiPos = PositionUtil.ScreenPos2UIPos(v2);
        }
        else
        {
            RoleBase role = ffiItem._roleBase;

            Vector3 pos = role.GetPos();
            pos.y += role.RoleBaseData.ResHeight * role.GetScale();

            uiPos = PositionUtil.WorldPos2UIPos(pos);
        }

        if (uiPos.x < -OUT_SCREEN_OFFSET_FOR_PIAOZI || uiPos.y < -OUT_SCREEN_OFFSET_FOR_PIAOZI || uiPos.x > GlobalDefine.UI_WIDTH + OUT_SCREEN_OFFSET_FOR_PIAOZI ||
            uiPos.y > GlobalDefine.UI_HEIGHT + OUT_SCREEN_OFFSET_FOR_PIAOZI)
        {
            if (!ffiItem.lastInScreen)
                return;
            ffiItem.lastInScreen = false;
            ffiItem.EnableAnimation(false);
        }
        else
        {
            if (!ffiItem.lastInScreen)
                ffiItem.EnableAnimation(true);
            ffiItem.lastInScreen = true;
        }
        SetffiTemPos(existTime, config, ffiItem, uiPos);
    }



    /// <summary>
    /// X moves linearly for the whole life. Y follows speed plus gravity only up to upTime and then
    /// stays put. For example, offsetX 10, speedX 20, random 5 and t 0.5 give x = 22.5; offsetY 0,
    /// speedY 100, random 0, gravity -200 and upTime 1 give y = 50 - 10 = 40.
    /// </summary>
    private void SetffiTemPos(float existTime, ConfigFightfigure config, FightFigureInfo ffiItem, Vector2 uiPos)
    {
        float upTime = existTime > config.upTime ? config.upTime : existTime;
        float xPos = config.posOffsetX + (config.speedX + ffiItem.speedRandomX) * existTime;
        float yPos = config.posOffsetY + (config.speedY + ffiItem.speedRandomY) * upTime + config.gravity * upTime * upTime * 0.2f;

        uiPos.x += xPos;
        uiPos.y += yPos;

        ffiItem.RT.anchoredPosition = uiPos;
    }


    /// <summary>
    /// Per-frame TopInfo updates happen only in battle scenes.
    /// </summary>
    public override void Update()
    {
        base.Update();

        if (!SceneControl.IsInBattleScene)
        {
            return;
        }

        Dictionary<uint, TopInfo>.Enumerator e = _topInfoMap.GetEnumerator();
        while (e.MoveNext())
        {
            TopInfo topInfo = e.Current.Value;

            topInfo.Update();
        }
    }


    /// <summary>
    /// Drops cached NPC states, so creations after the role change do not replay icons recorded
    /// before it.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _cachedNpcStateMap.Clear();
        _cachedNpcUIDStateMap.Clear();
    }

    /// <summary>
    /// Resolves an asset by its path through ResourceManager.GetAsset.
    /// </summary>
    public UnityEngine.Object GetAssetByName(string name)
    {
        UnityEngine.Object asset = null;

        asset = ResourceManager.GetAsset(name, "");

        return asset;
    }


    /// <summary>
    /// Only inside the world-boss battle scene. Ids are kept unique, and the countdown timer is
    /// started whenever the list is non-empty.
    /// </summary>
    private void InsertDirtyRoleBaseId(uint id)
    {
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
    /// Stops the countdown timer once the last dead-boss id is removed.
    /// </summary>
    private void RemoveDirtyRoleBaseId(uint id)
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
    /// Showing the window re-applies the world-boss setup: a drop-holder reset and the skill
    /// subscription for the current scene.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        ReadyForWorldBoss();
    }
}
