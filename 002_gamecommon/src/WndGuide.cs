/*
 * Runs a step-by-step tutorial overlay. Guide configs for the player's career are grouped into
 * paragraphs of steps. The server's finished-guide bit flags split these paragraphs into finished
 * and pending lists. Game events then test the pending paragraphs against their trigger
 * conditions, and a match becomes the current paragraph, whose steps OperateNext walks by _index
 * while Operate carries out each one. For button steps the target control is lifted into this
 * window under a highlight circle and finger, then put back before the next step. InitData
 * registers the handlers and fills the lists, so nothing triggers before it runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MiniJSON;
using game_common;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;


public class WndGuide : WndBase
{
    /// <summary>
    /// Divisor that maps a config ID to its paragraph ID, so IDs 31..39 all fall into paragraph 3.
    /// </summary>
    private const int PARAGRAPH_DIS = 10;
    
    /// <summary>
    /// X positions for the guide girl image; UpdateImagDesBgPos picks one depending on which half
    /// of the screen the highlight circle is in.
    /// </summary>
    private const float GirlPosXLeft  = -287.0f;
    private const float GirlPosXRight = 266.0f;
    private const string PLAYER_PREFS_KEY = "WndGuide_FinishGuideIds";

    private const float MAX_DESC_WIDTH = 220f;

    /// <summary>
    /// Resting anchored position of the finger under the highlight circle; each highlight mode
    /// starts from it, and the drag mode offsets it further.
    /// </summary>
    private Vector2 ORIGIN_FINGER_POS = new Vector2(38, -34);

    private Transform _tMainCanvas;


    /// <summary>
    /// Pending paragraphs in config order; GetCurGuideParagraph scans this list front to back, and
    /// finishing a paragraph removes it from here.
    /// </summary>
    private List<GuideParagraph> _guideParagraphList                    = new List<GuideParagraph>();
    /// <summary>
    /// Paragraphs already done; GuideParagraphChanged2Finished checks this list first so a
    /// paragraph is reported only once.
    /// </summary>
    private List<GuideParagraph> _finishedGuideParagraphList            = new List<GuideParagraph>();

    /// <summary>
    /// Anchored position of the highlighted control taken before any offset is applied, so
    /// OnBtnClick can put the control back exactly where it was.
    /// </summary>
    private Vector3     _lastPos;
    /// <summary>
    /// Auto-attack setting saved when a skill-button step disables auto attack; OnBtnClick restores
    /// it when _shouldResetAutoState is set.
    /// </summary>
    private bool        _autoAttackState        = false;
    private bool        _shouldResetAutoState   = false;


    /// <summary>
    /// Set when OperateNext got a paragraph whose scene type differs from the current scene;
    /// OnSceneLoaded then retries the current paragraph after the next load.
    /// </summary>
    private bool    _hasCacheGuide = false;  //是否有场景的缓存，是的话到场景加载了再判断是否触发


    private Image _imgBg;
    private Image _imgCircle;
    private Image _imgFinger;

    private GameObject _imgEff;

    private GameObject _imgDescBg;

    private RectTransform _girlRect;
    private Text    _txtDesc;


    /// <summary>
    /// Two click sprites loaded in InitUI: index 0 is the normal finger, index 1 the pressed one.
    /// </summary>
    private Sprite[] _clickSps;


    private int  _dungeonidId                       = 0;
    /// <summary>
    /// Realtime timestamp of the last processed move event, used to throttle OnRoleMove to one
    /// check per 0.1 seconds.
    /// </summary>
    private float _onRoleMoveUpdateTime = 0;

    /// <summary>
    /// Paragraph currently being played, or null when none is active; _index is the step position
    /// inside it.
    /// </summary>
    private GuideParagraph _guideParagraph;
    /// <summary>
    /// Original parent and sibling index of the control lifted into this window, so OnBtnClick and
    /// OnBtnDown can return it to the same place in the hierarchy.
    /// </summary>
    private Transform _tBtnParent;
    private int _btnIdx;
    /// <summary>
    /// blocksRaycasts value of the target's CanvasGroup before it was forced on, restored when the
    /// step ends.
    /// </summary>
    private bool _blocksRaycasts;
    /// <summary>
    /// Step currently shown; Operate sets it and the handlers read it to decide whether an event
    /// completes the step.
    /// </summary>
    private GuideInfo _guideInfo;
    /// <summary>
    /// Child path of the target control, parsed from operateParam. It is static and shared with the
    /// window callbacks, so a newer step overwrites it before older callbacks run.
    /// </summary>
    private static string _UIPath;
    private KeyCode targetKeyCode;
    private GameObject _goPosGuide;

    public  override  void Init()
    {
        base.Init();
    }

    /// <summary>
    /// Sets up guide state for the current role: registers all event handlers, decodes the finished
    /// id from server data, then builds the pending and finished paragraph lists from config.
    /// </summary>
    private void InitData()
    {
        RegistEvent();
        int  lastFinishedId             = InitLastFinishId();
        List<GuideParagraph> guideParagraphList = GetAllCfgGuideInfoList();

        InitFinishAndUnDoGuideInfoList(lastFinishedId, guideParagraphList);

    }

    /// <summary>
    /// Splits the paragraphs by id: any id above lastFinishedId is pending, the rest count as
    /// finished. With lastFinishedId 3, paragraph 3 is finished and paragraph 4 is pending.
    /// </summary>
    private void InitFinishAndUnDoGuideInfoList(int lastFinishedId, List<GuideParagraph> guideParagraphList)
    {
        GuideModel model = ModelManager.Get<GuideModel>();
        for (int i = 0; i < guideParagraphList.Count; ++i)
        {
            GuideParagraph guideParagraph = guideParagraphList[i];
            int paragraphId = guideParagraph._id;
            if (paragraphId > lastFinishedId)
            {                
                _guideParagraphList.Add(guideParagraph);
            }
            else
            {
                //  已完成
                _finishedGuideParagraphList.Add(guideParagraph);
            }
        }

        // If the next pending paragraph is a single step with a skill filter, the forbid list is
        // applied right away. That way the skill bar is already restricted before the step is
        // triggered.
        if (_guideParagraphList.Count > 0)
        {
            GuideParagraph guideParagraph = _guideParagraphList[0];
            if (guideParagraph._guideInfoList.Count == 1)
            {
                GuideInfo guideInfo = guideParagraph._guideInfoList[0];
                if (null != guideInfo._flterList && guideInfo._flterList.Count > 0)
                {
                    model.GuideForbidList = guideInfo._flterList;
                    RoleControl.MainRole.SetSkillIconList(true);
                }
            }            
        }
    }

    /// <summary>
    /// Builds paragraphs from the guide configs that match the player's career. Configs must arrive
    /// grouped, because a new paragraph starts whenever ID / PARAGRAPH_DIS differs from the
    /// previous paragraph's id. For example, IDs 31, 32, 33 form paragraph 3 with three steps. The
    /// trigger, type and scene of a paragraph come from its first config row.
    /// </summary>
    private List<GuideParagraph> GetAllCfgGuideInfoList()
    {
        List<GuideParagraph> guideParagraphList = new List<GuideParagraph>();
        List<ConfigBase> listCfg = ConfigManager.GetConfigs<ConfigGuide>();
        GuideParagraph guideParagraph = null;
        for (int i = 0; i < listCfg.Count; ++i)
        {
            ConfigGuide cfg = listCfg[i] as ConfigGuide;
            
            if (cfg.career == RoleControl.SelfData.SyncData.career)
            {
                int paragraphID = cfg.ID / PARAGRAPH_DIS;
                int nextIdx     = guideParagraphList.Count;
                // nextIdx - 1 is the last paragraph added; an empty list or a changed quotient
                // opens a new paragraph.
                if (guideParagraphList.Count == 0 || guideParagraphList[nextIdx - 1]._id != paragraphID)
                {
                    guideParagraphList.Add(new GuideParagraph());
                    guideParagraph = guideParagraphList[nextIdx];
                    guideParagraph.Prase(paragraphID, cfg);
                }

                GuideInfo info = new GuideInfo();
                info.Prase(cfg);
                guideParagraph._guideInfoList.Add(info);
            }
        }
        return guideParagraphList;
    }

    /// <summary>
    /// Decodes the finished-guide bit flags from task sync data. Bit j of the i-th value means
    /// guide i*32 + j + 1 is done, and the highest such id is returned. For values [5], bits 0 and
    /// 2 are set, giving ids 1 and 3, so it returns 3. Without sync data it returns 0, which leaves
    /// every paragraph pending.
    /// </summary>
    private static int InitLastFinishId()
    {
        int finishId    = 0;
        HashSet<int> idSet = new HashSet<int>();
        TasksSyncData tsd = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.task_sync_data;
        if (tsd != null && tsd.finish_guides != null && tsd.finish_guides.finishs != null)
        {
            List<int> finishedList = new List<int>();
            int idx = 0;
            // Reads values in sequence until the first null, which ends the list.
            while (true)
            {
                object finish = tsd.finish_guides.finishs.GetValue(idx++);
                if (finish == null)
                {
                    break;
                }
                finishedList.Add((int)finish);
            }
            for (int i = 0; i < finishedList.Count; ++i)
            {
                int id = finishedList[i];
                for (int j = 0; j < 32; ++j)
                {
                    int finish = (id >> j) & 1;
                    if (1 == finish)
                    {
                        int realFinishId = i * 32 + j + 1;
                        finishId = Mathf.Max(finishId, realFinishId);
                        idSet.Add(realFinishId);
                    }
                }
            }
        }
        return finishId;
    }

    /// <summary>
    /// Hooks every trigger event to its handler, plus the TCP connection-state message; each
    /// handler re-evaluates pending paragraphs for one trigger kind.
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.onSelfHpUpdate,       OnSelfHpUpdate);
        EventManager.Regist(EventEnum.OnChangeMyLevel,      OnChangeMyLevel);
        EventManager.Regist(EventEnum.OnDungeonIdChange,    OnDungeonidChange);
        EventManager.Regist(EventEnum.onWndOpen,            OnWndOpen);
        EventManager.Regist(EventEnum.onSceneLoaded,        OnSceneLoaded);
        EventManager.Regist(EventEnum.onRoleMove,           OnRoleMove);
        EventManager.Regist(EventEnum.OnOpenNewFunction,    OnOpenNewFunction);
        EventManager.Regist(EventEnum.bagUpdate,            OnBagUpdate);
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd,    OnAcceptTask);
        EventManager.Regist(EventEnum.OnTaskItemFinish,     OnFinishTask);
        EventManager.Regist(EventEnum.onRoleSelfDead,       OnRoleSelfDead);
        EventManager.Regist(EventEnum.onCreatedChar,        OnCreateChar);
        EventManager.Regist(EventEnum.firstLoadedScene,     OnFirstLoadedScene);
        EventManager.Regist(EventEnum.OnStoryEndEd,         OnStoryEnded);
        EventManager.Regist(EventEnum.OnGuideError,         OnGuideError);
        EventManager.Regist(EventEnum.OnGuideInSkillMove,   OnInSkillMove);
        EventManager.Regist(EventEnum.OnMonterCreated,      OnMonsterCreate);
        EventManager.Regist(EventEnum.onRoleDead,           OnRoleBaseDead);

        MsgRouter.instance.AddMsgListener<MsgConnectStateChange>(OnMsgConnectStateChange);

        EventManager.Regist(EventEnum.OnReConnection, OnReconnection);
    }

    /// <summary>
    /// Ends the current button step when the pressed key matches targetKeyCode, or on any key when
    /// no target key is set.
    /// </summary>
    private void OnSkillKeyDown(object obj)
    {
        KeyCode keycode = (KeyCode)obj;
        if (targetKeyCode == KeyCode.None || targetKeyCode == keycode) 
        {
            CloseBtnClickGuide();
        }
        
    }

    /// <summary>
    /// Completes a visible clickBtn step as if the player had clicked it. The path is looked up
    /// under this window because SetCircleAndFinger moved the target here, and OnBtnClick then puts
    /// it back and advances.
    /// </summary>
    private void CloseBtnClickGuide()
    {
        if (this.IsVisible && _guideInfo._operation == Operation.clickBtn)
        {
            string[] infos = _guideInfo._operateParam.Split(':');
            if (2 < infos.Length)
            {
                Log.LogError("2 != infos.Length: " + _guideInfo._operateParam);
            }
            string _wndName = infos[0];
            _UIPath = infos[1];
            RectTransform t   = this.CachedTramsform.FindChild(_UIPath) as RectTransform;
            GameObject go     = null != t ? t.gameObject : null;
            if (null != go)
            {
                OnBtnClick(go);
            }
        }
    }

    void OnMouseDownTest(object obj)
    {
        if (!this.IsVisible)
        {
            return;
        }
        Log.LogError("mouse Down --------" + EventSystem.current.ToString());
    }


    /// <summary>
    /// On role change this reuses the reconnection logic, which stops server AI again when the
    /// player is in the guide scene or that dungeon.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        OnReconnection(null);
    }

    //逻辑项与按键的相关映射
    public KeyCode GetKeyCode(int key)
    {
        switch (key)
        {
            case 1:
                return KeyCode.Alpha1;
            case 2:
                return KeyCode.Alpha2;
            case 3:
                return KeyCode.Alpha3;
            case 4:
                return KeyCode.Alpha4;
            case 5:
                return KeyCode.Space;
            case 6:
                return KeyCode.Q;
        }
        return KeyCode.None;
    }

    /// <summary>
    /// Picks the pending paragraph whose trigger kind and parameter are met right now, or null. A
    /// current forced paragraph (_guideType 1) with the same trigger blocks any switch. The scan
    /// stops after the first forced paragraph, so later ones wait behind it. When several
    /// paragraphs match before that point, each earlier match is marked finished and only the last
    /// one is returned. With pending [A match, B match, C forced and not matching], A is finished
    /// and B is returned.
    /// </summary>
    private GuideParagraph GetCurGuideParagraph(TriggerCondition triggerCondition)
    {
        if (null != _guideParagraph)
        {
            //  不是返回触发条件的第一个类型，再当前_guideParagraph不能跳过
            if (1 == _guideParagraph._guideType && _guideParagraph._triggerCondition == triggerCondition)
            {
                return null;
            }
        }
        GuideParagraph cachedParagraph = null;
        for (int i = 0; i < _guideParagraphList.Count; ++i)
        {
            bool shouldPush = false;

            GuideParagraph guideParagraph = _guideParagraphList[i];
            if (guideParagraph._triggerCondition == triggerCondition)
            {
                String triggerParam = guideParagraph._triggerParam;
                switch (triggerCondition)
                {
                    case TriggerCondition.hpLower:
                        // Fires when current life is at or below the configured number.
                        if (RoleControl.SelfData.Life <= StringUtil.Str2Int(triggerParam))
                        {
                            shouldPush = true;
                        }
                        break;
                    case TriggerCondition.clickButton:
                    // Button and window triggers both just require the named window to exist and
                    // be visible.
                    case TriggerCondition.openWnd:
                        {
                            ViewBase view = ViewManager.Get(triggerParam);
                            if (view != null)
                            {
                                WndBase wnd = view as WndBase;
                                if (wnd != null && wnd.IsVisible)
                                {
                                    shouldPush = true;
                                }                                
                            }
                        }
                        break;
                    case TriggerCondition.enterScene:
                        {                            
                            if (SceneControl.CurScene.SceneId == StringUtil.Str2Int(triggerParam))
                            {
                                shouldPush  = true;
                            }
                        }
                        break;
                    case TriggerCondition.enterCopy:
                        {
                            int copyId          = StringUtil.Str2Int(triggerParam);
                            if (RoleControl.SelfData.SyncData.syncselfset.dungeonid == copyId)
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.move2Position:
                        {
                            RoleSelf self   = RoleControl.MainRole;
                            Vector2 v2Pos   = StringUtil.Str2V2(triggerParam);
                            // The radius argument is 1.7 squared (2.89); the step check in
                            // OnRoleMove uses 2 squared.
                            if (PositionUtil.CheckInDistance(new Vector3(v2Pos.x, 0, v2Pos.y), self.GetPos(), Mathf.Pow(1.7f, 2)))
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.levelEqual:
                        {
                            // The comparison is at-least, so a player who is already above the
                            // configured level also triggers.
                            if (RoleControl.SelfData.SyncData.player.level >= StringUtil.Str2Int(triggerParam))
                            {
                                shouldPush = true;
                            }                        
                        }
                        break;
                    case TriggerCondition.openFunction:
                        {    
                            string configID = triggerParam;
                            if (OpenFunctionUIManager.Instance.hadOpenedFunction.Contains(configID))
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.getProp:
                        {
                            BagModel bagModel   = ModelManager.Get<BagModel>();
                            uint itemId         = StringUtil.Str2UInt(triggerParam);
                            if (null != bagModel.Pack.GetItemByItemID(itemId))  //  已获得该物品
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.getTask:
                        {
                            TaskModel taskModel = ModelManager.Get<TaskModel>();
                            if (taskModel.acceptsTaskInfoDic.ContainsKey(StringUtil.Str2Int(triggerParam)))
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.finishTask:
                        {
                            TaskModel taskModel = ModelManager.Get<TaskModel>();
                            int id              = StringUtil.Str2Int(triggerParam);
							if (taskModel.IsFinishTask(id))
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.dead:
                        {
                            if (RoleControl.SelfData.IsDead)
                            {
                                shouldPush = true;
                            }
                        }
                        break;
                    case TriggerCondition.getActivity:
                        {
                            Log.LogError("暂时不检测: " + triggerCondition);
                        }
                        break;
                    case TriggerCondition.createMonster:
                        int typeId  = StringUtil.Str2Int(triggerParam);
                        //  检测现在场景是否已经有怪物
                        RoleMonster roleMonster = ControlManager.Get<RoleControl>().GetMonsterByTemplateId(typeId);
                        if (null != roleMonster)
                        {
                            shouldPush = true;
                        }
                        break;
                    case TriggerCondition.enterSkillArea:
                        if (SceneControl.IsInGuideScene)
                        {                            
                            shouldPush = true;
                            // Entering a skill area freezes game time; OnBtnClick sets timeScale
                            // back to 1 when the step is clicked.
                            Time.timeScale  = 0;
                        }
                        break;
                    default:
                        break;

                }
            }

            // GuideParagraphChanged2Finished removes the earlier match from _guideParagraphList,
            // shifting the current item down one index. The --i keeps the loop from skipping the
            // paragraph after it.
            if (shouldPush)
            {
                if (null != cachedParagraph)
                {
                    GuideParagraphChanged2Finished(cachedParagraph);
                    --i;
                }
                cachedParagraph = guideParagraph;
            }

            //  遇到强制类型的引导，立即结束该循环
            if (1 == guideParagraph._guideType)
            {
                break;
            }
        }
        // If the best match is already playing, null is returned so the caller does not restart
        // it.
        if (_guideParagraph != cachedParagraph)
        {
            return cachedParagraph;
        }
        return null;
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject go       = null;

        // Caches the overlay parts: imgBg is the full-screen background, imgCircle the highlight
        // with imgFinger inside it, and imgDescBg the text bubble with the girl image.
        _imgBg          = GetComponent<Image>("imgBg");
        go              = _imgBg.gameObject;
        UIEventListener.Get(go);


        _imgCircle      = GetComponent<Image>("imgCircle");
        go              = _imgCircle.gameObject;


        _imgFinger      = GetComponent<Image>("imgCircle/imgFinger");

        _imgDescBg      = GetGameObject("imgDescBg");

        _txtDesc        = GetComponent<Text>("imgDescBg/txtDesc");
        
        _girlRect       = GetGameObject("imgDescBg/girl").GetComponent<RectTransform>();

        List<Sprite>  spList  = new List<Sprite>();
        Object  o       = ResourceManager.GetAsset("ui/guide", "dianji");
        spList.Add(o as Sprite);
        o               = ResourceManager.GetAsset("ui/guide", "dianji_down");
        spList.Add(o as Sprite);        
        _clickSps       = spList.ToArray();


    }

    /// <summary>
    /// Per-role list of ids stored in PlayerPrefs as JSON, keyed by the prefix and the main role
    /// id. MiniJSON returns numbers as long or double, so each one is converted to int. A missing
    /// key gives an empty list.
    /// </summary>
    List<int> PlayerPrefsFinsihedIds
    {
        get
        {
            List<int> finishedIdsList = new List<int>();
            string key = PLAYER_PREFS_KEY + "_" + RoleControl.MainRole._id;
            if (!PlayerPrefs.HasKey(key))
            {
                return finishedIdsList;
            }
            string pres = PlayerPrefs.GetString(key);
            List<object> ids = Json.Deserialize(pres) as List<object>;
            for (int i = 0; i < ids.Count; ++i)
            {
                finishedIdsList.Add(Convert.ToInt32(ids[i]));
            }
            return finishedIdsList;
        }

        set
        {
            string key = PLAYER_PREFS_KEY + "_" + RoleControl.MainRole._id;
            string values   = Json.Serialize(value);
            PlayerPrefs.SetString(key, values);
        }
    }

    /// <summary>
    /// Stores the new dungeon id, then checks enterCopy triggers against the synced dungeon id.
    /// </summary>
    private void OnDungeonidChange(object obj)
    {
        _dungeonidId       = (int)obj;

        GuideParagraph guideParagraph = GetCurGuideParagraph(TriggerCondition.enterCopy);
        OperateNext(guideParagraph);
    }

    private void OnAcceptTask(object obj)
    {
        GuideParagraph guideParagraph = GetCurGuideParagraph(TriggerCondition.getTask);
        OperateNext(guideParagraph);
    }

    private void OnFinishTask(object obj)
    {
        GuideParagraph guideParagraph = GetCurGuideParagraph(TriggerCondition.finishTask);
        OperateNext(guideParagraph);
    }

    /// <summary>
    /// Handles movement for three cases. The first move after a joystick drag step completes that
    /// step through OnBtnDown. Then, at most every 0.1 real seconds, it either checks the active
    /// move2Position step or looks for move2Position triggers.
    /// </summary>
    private void OnRoleMove(object obj)
    {
        //  摇杆步进调用
        if (_isJoystickGuide && IsVisible)
        {
            _isJoystickGuide = false;
            if (null == CachedTramsform)
            {
                return;
            }
            RectTransform rt = GetChildTransform("goJoystick");
            if (null != rt)
            {
                OnBtnDown(rt.gameObject);
            }
        }
        // realtimeSinceStartup keeps ticking while timeScale is 0, so the throttle also works
        // during a frozen skill-area step.
        float now       = Time.realtimeSinceStartup;
        if (now - _onRoleMoveUpdateTime < 0.1f)
        {
            return;
        }
        _onRoleMoveUpdateTime   = now;

        if (null !=  _guideParagraph && null != _guideInfo && _guideInfo._operation == Operation.move2Position)
        {    
            RoleSelf self   = RoleControl.MainRole;
            Vector2 v2Pos   = StringUtil.Str2V2(_guideInfo._operateParam);
            // Counts as arrived within a radius argument of 4 (2 squared). The area marker is
            // destroyed and the step advances.
            if (PositionUtil.CheckInDistance(new Vector3(v2Pos.x, 0, v2Pos.y), self.GetPos(), Mathf.Pow(2f, 2)))
            {
                if (null != _goPosGuide)
                {
                    GameObject.Destroy(_goPosGuide);
                }
                self.CreateConfigEffect(100010);
                OperateNext(_guideParagraph);
            }    
        }
        else
        {
            GuideParagraph guideParagraph = GetCurGuideParagraph(TriggerCondition.move2Position);
            OperateNext(guideParagraph);
        }
    }

    private void OnMonsterCreate(object obj)
    {
        GuideParagraph guideParagraph  = GetCurGuideParagraph(TriggerCondition.createMonster);
        OperateNext(guideParagraph);
    }

    /// <summary>
    /// Advances a killMonster step when the dead monster has the target typeid, or when no monster
    /// of that typeid is left in the scene.
    /// </summary>
    private void OnRoleBaseDead(object obj)
    {
        if (_guideInfo == null || _guideInfo._operation != Operation.killMonster || !(obj is RoleMonster))
        {
            return;
        } 

        RoleMonster roleMonster = obj as RoleMonster;
        if (StringUtil.Str2Int(_guideInfo._operateParam) == roleMonster.RoleBaseData.SyncData.typeid 
            || !CheckMonsterIsInScene(StringUtil.Str2Int(_guideInfo._operateParam)))
        {
            if (roleMonster != null)
            {
                roleMonster.RemoveConfigEffect(100005);
            }
            OperateNext(_guideParagraph);
        }
    }

    /// <summary>
    /// A monster created while a killMonster step is waiting reruns the step, so the target marker
    /// gets attached to a newly spawned target.
    /// </summary>
    private void OnCreateChar(object obj)
    {

        if (_guideInfo != null && _guideInfo._operation == Operation.killMonster && obj is RoleMonster)
        {
            Operate(_guideInfo);
        }
    }

    private void OnRoleSelfDead(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.dead);
        OperateNext(guideParagraph);
    }

    private void OnOpenNewFunction(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.openFunction);
        OperateNext(guideParagraph);
    }

    private void OnBagUpdate(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.getProp);
        OperateNext(guideParagraph);
    }

    private void OnWndOpen(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.openWnd);
        OperateNext(guideParagraph);
    }

    /// <summary>
    /// After the first scene load, server AI is stopped in the guide scene or that dungeon. The
    /// first pending paragraph's trigger is then rechecked, unless it is a skill-area trigger,
    /// since that check would freeze game time before the area is entered.
    /// </summary>
    private void OnFirstLoadedScene(object obj)
    {
            if (SceneControl.IsInGuideScene || RoleControl.SelfData.SyncData.syncselfset.dungeonid == 240003)
            {
                ModelManager.Get<GuideModel>().SendStopOrStartAI(0);
            }        
                
            if (_guideParagraphList.Count == 0)
            {
                return;
            }
            if (_guideParagraphList[0]._triggerCondition != TriggerCondition.enterSkillArea)
            {
                GuideParagraph guideParagraph = GetCurGuideParagraph(_guideParagraphList[0]._triggerCondition);
                OperateNext(guideParagraph);
            }
    }

    private void OnStoryEnded(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.onStoryEnded);
        OperateNext(guideParagraph);
    }

    private void OnInSkillMove(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.enterSkillArea);
        OperateNext(guideParagraph);
    }

    /// <summary>
    /// Recovers from a step that cannot be shown: passStep skips to the next step, and
    /// passParagraph drops the whole paragraph.
    /// </summary>
    private void OnGuideError(object obj)
    {
        GuidePassType passType  = (GuidePassType)obj;
        switch (passType)
        {
            case GuidePassType.passStep:
                OperateNext(_guideParagraph);
                break;
            case GuidePassType.passParagraph:
                FinishCurGuide();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Handles a scene load in order. It checks scene triggers, abandons an unfinished move step
    /// that had a marker, clears skill limits and skill-area paragraphs outside the guide scene,
    /// and completes a pending button step outside battle. Last, it retries a paragraph deferred
    /// for scene type.
    /// </summary>
    private void OnSceneLoaded(object obj)
    {
        GuideParagraph guideParagraph = GetCurGuideParagraph(TriggerCondition.enterScene);
        OperateNext(guideParagraph);

        if (null != _guideInfo && _guideInfo._operation == Operation.move2Position && null != _goPosGuide)
        {
            IsVisible = false;
            if (_goPosGuide)
            {
                GameObject.Destroy(_goPosGuide);
            }
            FinishCurGuide();
        }

        if (!SceneControl.IsInGuideScene)
        {
            GuideModel model = ModelManager.Get<GuideModel>();
            RoleSelf self = RoleControl.MainRole;
            if (model.GuideForbidList.Count > 0)
            {
                model.GuideForbidList.Clear();
                self.SetSkillIconList(true);
            }

            if (null != _guideParagraph && _guideParagraph._triggerCondition == TriggerCondition.enterSkillArea)
            {
                FinishCurGuide();
            }
        }
        if (IsVisible && _guideInfo._operation == Operation.clickBtn && !SceneControl.IsInBattleScene)
        {
            CloseBtnClickGuide();
        }

        if (_hasCacheGuide && null != _guideParagraph)
        {
            _hasCacheGuide = false;
            OperateNext(_guideParagraph);
        }
    }

    /// <summary>
    /// Only the main TCP connection counts. On connect, server AI is stopped again in guide
    /// contexts. On disconnect, a visible button step is completed so the player is not left behind
    /// the overlay.
    /// </summary>
    void OnMsgConnectStateChange(Msg message, BaseConnector connector)
    {

        MsgConnectStateChange  msg = message as MsgConnectStateChange;
        if (connector != NetManager.TcpClient)
        {                    
            return;
        }
        if (msg.NewState == BaseConnector.CS_CONNECTED)
        {
            if (null == RoleControl.SelfData || null == RoleControl.SelfData.SyncData || null == RoleControl.SelfData.SyncData.syncselfset)
            {
                return;
            }
            if (SceneControl.IsInGuideScene || RoleControl.SelfData.SyncData.syncselfset.dungeonid == 240003)
            {
                ModelManager.Get<GuideModel>().SendStopOrStartAI(0);
            }
        }
        else if (msg.NewState == BaseConnector.CS_NOTCONNECT)
        {
            if (this.IsVisible && _guideInfo._operation == Operation.clickBtn)
            {
                CloseBtnClickGuide();
            }
        }
    }


    void OnReconnection(object obj)
    {
        if (null == RoleControl.SelfData || null == RoleControl.SelfData.SyncData || null == RoleControl.SelfData.SyncData.syncselfset)
        {
            return;
        }
        if (SceneControl.IsInGuideScene || RoleControl.SelfData.SyncData.syncselfset.dungeonid == 240003)
        {
            ModelManager.Get<GuideModel>().SendStopOrStartAI(0);
        }
    }

    /// <summary>
    /// Reports the last pending paragraph's id as finished, moves every pending paragraph to the
    /// finished list, drops the current paragraph and lifts all skill limits.
    /// </summary>
    public void PassAllGuide()
    {
        if (null != _guideParagraphList && _guideParagraphList.Count > 0)
        {
            ModelManager.Get<GuideModel>().OnMsgRequestFinishedGuide(_guideParagraphList[_guideParagraphList.Count - 1]._id);
        
            for (int i = 0; i < _guideParagraphList.Count; ++i)
            {

                _finishedGuideParagraphList.Add(_guideParagraphList[i]);                
            }
            _guideParagraphList.Clear();
        }
        _guideParagraph = null;

        GuideModel model = ModelManager.Get<GuideModel>();
        model.GuideForbidList.Clear();
        RoleControl.MainRole.SetSkillIconList(true);
    }

    /// <summary>
    /// Initialises guide data, then checks the hp and level triggers, which may already hold when
    /// the player is created.
    /// </summary>
    private void OnSelfPlayerCreated(object obj)
    {
        InitData();
        CheckSelf();
    }

    private void OnSelfHpUpdate(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.hpLower);
        OperateNext(guideParagraph);
    }

    private void OnChangeMyLevel(object obj)
    {
        GuideParagraph guideParagraph   = GetCurGuideParagraph(TriggerCondition.levelEqual);
        OperateNext(guideParagraph);
    }

    
    //  根据玩家当前状态，检测下一步应该调哪个引导

    private void CheckSelf()
    {
        GuideParagraph guideParagraph   = null;
        guideParagraph   = GetCurGuideParagraph(TriggerCondition.hpLower);
        
        OperateNext(guideParagraph);        
        guideParagraph   = GetCurGuideParagraph(TriggerCondition.levelEqual);
        OperateNext(guideParagraph);
    }

    //  获取该层对应的UI所在路径， 如果该层不是出现在MainCanvas下则返回空串
    private string GetUIPath(GameObject go)
    {
        Transform t             = Main.Instance.MainCanvas.transform;
        string uiPath = go.name;

        Transform parent = go.transform;
        for (; null != parent.parent && parent.parent != t; parent = parent.parent)
        {
            uiPath = uiPath.Insert(0, string.Format("{0}/", parent.parent.name));
        }

        if (null == parent.parent)
        {
            Log.LogError("null == t.parent");
            return "";
        }
        return uiPath.ToLower();
    }


    /// <summary>
    /// Carries out one step. It records it as _guideInfo, applies or clears the skill forbid list,
    /// then dispatches on the operation. Steps that cannot be shown, and openSkill and openWnd,
    /// call OperateNext at once, so several steps can chain in one call. Early returns skip the
    /// voice playback after the switch.
    /// </summary>
    private void Operate(GuideInfo guideInfo)
    {
        _guideInfo              = guideInfo;

        Operation operation     = guideInfo._operation;
        string     operateParam = guideInfo._operateParam;
        bool operationSucceed   = false;
        

        if (null != guideInfo._flterList && guideInfo._flterList.Count > 0)
        {
            GuideModel model = ModelManager.Get<GuideModel>();
            model.GuideForbidList = guideInfo._flterList;
            RoleControl.MainRole.SetSkillIconList(true);
        }
        else
        {
            GuideModel model = ModelManager.Get<GuideModel>();
            if (model.GuideForbidList.Count > 0)
            {
                model.GuideForbidList.Clear();
                RoleControl.MainRole.SetSkillIconList(true);
            }
        }
        


        switch (operation)
        {
            case Operation.click:
                {
                    operationSucceed        = true;

                    ViewBase view           = ViewManager.Get("WndGuide");
                    if (null == view)
                    {
                        Log.LogError("null == view: " + operateParam);
                        OperateNext(_guideParagraph);
                        return;
                    }
                    WndBase wnd             = view as WndBase;
                    // Hooks a click on the guide's own background, then positions the highlight
                    // once the guide window shows.
                    wnd.AddCallback(() => 
                        {
                            RectTransform t = wnd.CachedTramsform.FindChild("imgBg") as RectTransform;
                            UIEventListener.Get(t.gameObject)._onClick  += OnBtnClick;
                            
                            OpenGuildCallbackByClick(_guideInfo);
                        });
                    wnd.IsVisible           = true;
                }
                break;
            case Operation.clickBtn:
                {
                    operationSucceed        = true;
                    
                    // operateParam has the form "WindowName:child/path". A missing window skips
                    // the step.
                    string[] infos          = operateParam.Split(':');
                    if (2 < infos.Length)
                    {
                        Log.LogError("2 != infos.Length: " + operateParam);                        
                    }
                    string _wndName         = infos[0];
                    _UIPath                 = infos[1];
                    ViewBase view           = ViewManager.Get(_wndName);                    
                    if (null == view)
                    {
                        
                        Log.LogError("null == view: " + operateParam);
                        OperateNext(_guideParagraph);                        
                        return;
                    }
                    OpenTargetView(Operation.clickBtn, view, infos);
                }
                break;
            case Operation.killMonster:            
            {
                operationSucceed            = true;
                // Kill steps only run in battle scenes; elsewhere the step is skipped. Only the
                // first monster with the matching typeid gets the marker effect. If none exists
                // yet, OnCreateChar reruns this step when one spawns.
                if (!SceneControl.IsInBattleScene)
                {
                    Log.LogError("主城不能杀怪");
                    OperateNext(_guideParagraph);
                    return;
                }

                RoleControl rCtrl           = ControlManager.Get<RoleControl>();
                List<RoleMonster> monsters  = rCtrl.MonsterList;
                int typeId                  = StringUtil.Str2Int(operateParam);
                for(int i = 0; i < monsters.Count; ++i)
                {
                    RoleMonster monster = monsters[i];
                    if (monster.RoleBaseData.SyncData.typeid == typeId)
                    {
                        monster.CreateConfigEffect(100005);
                        return;
                    }
                }
                break;
            }
            case Operation.move2Position:
                {
                    operationSucceed        = true;

                    Vector2 v2Target        = StringUtil.Str2V2(guideInfo._operateParam);
                    Vector3 v3Pos           = MapUtil.GetMapRealPos(v2Target);            
                    // Loads the area marker asynchronously and replaces any earlier marker,
                    // placing it at the map position derived from the 2D target. OnRoleMove
                    // destroys it on arrival.
                    ResourceManager.LoadAsset("sfx/prefabs/tytx_quyuzhiyin_loop", (o, p) =>
                    {
                        if (null == o)
                        {
                            return;
                        }
                        if (null != _goPosGuide)
                        {
                            GameObject.Destroy(_goPosGuide);
                        }
                        GameObject goPos    = GameObject.Instantiate(o) as GameObject;
                        _goPosGuide         = goPos;
                        goPos.transform.position    = v3Pos;
                    }, "");
                    RoleControl.MainRole.CreateConfigEffect(100010);
                }
                break;
            case Operation.downAndDrag:
                {
                    operationSucceed        = true;

                    // Drag steps expect "WindowName:child/path:direction", where the third part is
                    // the finger's travel vector.
                    string[] infos          = operateParam.Split(':');
                    if (3 != infos.Length)
                    {
                        Log.LogError("3 != infos.Length: " + operateParam);                        
                    }
                    string _wndName         = infos[0];
                    _UIPath                 = infos[1];
                    ViewBase view           = ViewManager.Get(_wndName);
                    if (null == view)
                    {
                        Log.LogError("null == view: " + operateParam);
                        OperateNext(_guideParagraph);
                        return;
                    }
                    OpenTargetView(Operation.downAndDrag, view, infos);
                }
                break;
            case Operation.openSkill:        //直接结束，完成操作
                {
                    GuideModel model    = ModelManager.Get<GuideModel>();
                    operationSucceed    = true;
                    OperateNext(_guideParagraph);
                }
                break;
            case Operation.openWnd:
                string[] wndInfos           = operateParam.Split(':');
                if (wndInfos.Length == 0)
                {
                    return;
                }
                string wndName              = wndInfos[0];
                ViewBase wndView            = ViewManager.Get(wndName);
                if (null != wndView)
                {
                    WndBase wnd             = wndView as WndBase;
                    if (null != wnd)
                    {
                        wnd.IsVisible       = true;
                    }
                }
                OperateNext(_guideParagraph);
                break;
            default:
                break;
        }


        if (0 != guideInfo._voiceId)
        {
            EventManager.Send(EventEnum.PlayGuideSound, guideInfo._voiceId);
            RoleControl.MainRole.SetSkillIconList(true);
        }

        //  提示剧情片段完成
        if (operationSucceed)
        {
            Log.LogWarning("触发剧情片段: " + guideInfo._id);
        }
    }

    /// <summary>
    /// Opens the target window and, in its callback, prepares the target control. A missing control
    /// posts passStep, and the skill window outside battle posts passParagraph. The control's
    /// parent, index, position and raycast setting are saved before they change, so the step's end
    /// can undo them. The guide window is shown last.
    /// </summary>
    private void OpenTargetView(Operation type, ViewBase view, string[] infos)
    {
        WndBase wnd     = view as WndBase;
        wnd.AddCallback(()=>
            {
                RectTransform t = wnd.CachedTramsform.FindChild(_UIPath) as RectTransform;
                if (null == t)
                {
                    Log.LogError("null == t: " + wnd.CachedGo.name + ":" + _UIPath);
                    EventManager.Post(EventEnum.OnGuideError, GuidePassType.passStep);
                    return;
                }
                if (wnd.CachedGo.name == "WndSceneSkill" && !SceneControl.IsInBattleScene)
                {
                    EventManager.Post(EventEnum.OnGuideError, GuidePassType.passParagraph);
                    return;
                }


                t.gameObject.SetActive(true);
                _tBtnParent  = t.parent;
                _btnIdx      = t.GetSiblingIndex();
                CanvasGroup cg  = t.GetComponent<CanvasGroup>();
                if (null != cg)
                {
                    _blocksRaycasts = cg.blocksRaycasts;
                    // Forces the target to receive pointer events even if its group had them off,
                    // restoring the saved value afterwards.
                    cg.blocksRaycasts = true;
                }
                

                _lastPos        = t.anchoredPosition;

                if (wnd.CachedGo.name == "WndSceneSkill" || wnd.CachedGo.name == "WndJoystick")
                {
                    // Skill and joystick steps stop server AI while the player is expected to act.
                    ModelManager.Get<GuideModel>().SendStopOrStartAI(1);
                }
                if (type == Operation.downAndDrag)
                {
                    OpenTragetViewSettingByDownAndDrag(infos, t);
                }
                else if (type == Operation.clickBtn)
                {
                    OpenTargetViewSettingByClickBtn(infos, t);
                }

                IsVisible       = true;
            });
            wnd.IsVisible   = true;
    }

    /// <summary>
    /// Waits for a press on the target. For the joystick it also sets the joystick flags, so the
    /// first real move finishes the step. The highlight is set up in a callback on this guide
    /// window.
    /// </summary>
    private void OpenTragetViewSettingByDownAndDrag(string[] infos, RectTransform t)
    {

        UIEventListener.Get(t.gameObject)._onDown       += OnBtnDown;

        if (infos[0] == "WndJoystick" && infos[1] == "goJoystick")
        {
            StopJoyStick();
        }

        AddCallback(() =>
            {
                OpenGuideCallbackByDownAndDrag(infos, t);
            });
    }

    private void OnBtnEnter(GameObject go)
    {
        PointerEventData ped    = UIEventListener.Get(go)._pointEventData;     
        Log.LogError("button enter --------" + EventSystem.current.ToString());
        UIEventListener.Get(go)._onEnter    = null;
    }


    /// <summary>
    /// Waits for a click on the target and shifts it by the step offset. _lastPos was taken before
    /// the shift, so OnBtnClick restores the original spot. For example, offset [10, -5] moves
    /// (100, 50) to (110, 45). Skill-button steps in battle also turn off auto attack until the
    /// click.
    /// </summary>
    private void OpenTargetViewSettingByClickBtn(string[] infos, RectTransform t)
    {
        UIEventListener.Get(t.gameObject)._onClick       += OnBtnClick;

        if (2 <= _guideInfo._offset.Count)
        {
            Vector2 vPos                    = t.anchoredPosition;
            vPos.x                          += _guideInfo._offset[0];
            vPos.y                          += _guideInfo._offset[1];
            t.anchoredPosition              = vPos;
        }
        if (infos[0] == "WndSceneSkill" && infos[1].Contains("skill") && SceneControl.IsInBattleScene)
        {
            _autoAttackState = RoleSelf.EnableAutoAttack;
            _shouldResetAutoState = true;
            RoleSelf.EnableAutoAttack = false;
        }

        AddCallback(() =>
            {
                OpenGuideCallbackByClickBtn(t);

            });
    }

    /// <summary>
    /// Set by StopJoyStick and cleared by the first OnRoleMove that then ends the drag step.
    /// </summary>
    bool _isJoystickGuide   = false;
    private void StopJoyStick()
    {
        _isJoystickGuide    = true;
        WndJoystick wndJoystick     = ViewManager.Get<WndJoystick>();
        wndJoystick._ignorePointerOverGoOnce = true;
    }

    /// <summary>
    /// Reparents the target into this window while keeping its world position, and puts it at
    /// sibling index 1. The circle then copies its anchors and anchored position so it lands on the
    /// control, and the finger returns to its resting spot.
    /// </summary>
    private void SetCircleAndFinger(RectTransform t)
    {
        t.SetParent(this.CachedTramsform, true);
        t.SetSiblingIndex(1);
        _imgFinger.rectTransform.anchoredPosition = ORIGIN_FINGER_POS;
        RectTransform rctCircle     = _imgCircle.rectTransform;
        rctCircle.anchorMin = t.anchorMin;
        rctCircle.anchorMax = t.anchorMax;
        _imgCircle.rectTransform.anchoredPosition   = t.anchoredPosition;
    }

    /// <summary>
    /// Drag highlight: full-width background and invisible circle. The finger starts at
    /// ORIGIN_FINGER_POS minus (70, -30), which is (-32, -4), and loops every 2 seconds to that
    /// point plus the configured direction. Direction (100, 0) gives a loop from (-32, -4) to (68,
    /// -4), shown with the pressed sprite.
    /// </summary>
    private void OpenGuideCallbackByDownAndDrag(string[] infos, RectTransform t)
    {
        UIUtil.SetWidth(_imgBg.rectTransform, GlobalDefine.UI_WIDTH);

        SetCircleAndFinger(t);        
        _imgCircle.color    = new Color(1, 1, 1, 0);
        

        Vector2 v2Dir   = StringUtil.Str2V2(infos[2]);
        Vector2 oriPos  = ORIGIN_FINGER_POS - new Vector2(70f, -30f);  
        _imgFinger.GetComponent<RectTransform>().anchoredPosition   = oriPos;
        Vector2 destPos = oriPos + v2Dir;
        
        if(null != _imgEff)
        {
            _imgEff.gameObject.SetActive(false);
        }

        _imgFinger.transform.localRotation      = new Quaternion(0, 180, 0, 1);
        UGUITools.SetSprite(_imgFinger, _clickSps[1]);
        TweenUIPosition pos     = TweenUIPosition.Begin(_imgFinger.gameObject, 2.0f, destPos);
        pos.style               = Tweener.Style.Loop;

        ShowDesc(_guideInfo._desc);
    }

    //  以点击完成为过关的点时， 设置响应对象
    private void OpenGuideCallbackByClickBtn(RectTransform t)
    {
        // Click highlight: background at three fifths of the UI width, visible circle, and finger
        // effect. The effect is created once and reused by later steps.
        UIUtil.SetWidth(_imgBg.rectTransform, GlobalDefine.UI_WIDTH * 3.0f / 5.0f);
        
        if(null == _imgEff)
        {
            this.AddEffect("sfx/prefabs/ui_shouzhidianji", "imgCircle/imgFinger", new Vector2(-30, 25),
                (eff) =>
                    {
                        _imgEff = eff;
                        _imgEff.gameObject.SetActive(true);
                    });
        }
        SetCircleAndFinger(t);

        if(null != _imgEff)
        {
            _imgEff.gameObject.SetActive(true);
        }
        _imgCircle.color                = new Color(1, 1, 1, 1);


        //  保证遮罩与fingle都能盖住被指引按钮
        float xOffset                   = (0.5f - t.pivot.x) * t.rect.width;
        float yOffset                   = (t.pivot.y - 0.5f) * t.rect.height;
        _imgCircle.rectTransform.anchoredPosition   
            += new Vector2(xOffset, -yOffset);

        _imgFinger.transform.localRotation = new Quaternion(0, 0, 0, 1);
        // Gives the swapper both click sprites and restarts it; OnBtnClick disables it when the
        // step ends.
        ImageSwaper swaper              = ImageSwaper.Get(_imgFinger.gameObject);
        swaper._sprites                 = _clickSps;
        swaper.Reset();
        
        ShowDesc(_guideInfo._desc);
    }

    //  以点击按钮为过关的引导返回按钮的按钮及遮罩处理
    //  opeRational决定遮罩阴影的大小，及指引按钮的位置
    private void OpenGuildCallbackByClick(GuideInfo info)
    {
        // Background-click highlight: the step offset, when it has two values, sets the circle's
        // position outright instead of shifting it.
        _imgFinger.rectTransform.anchoredPosition       = ORIGIN_FINGER_POS;
        if (null != info && info._offset != null && info._offset.Count>= 2)
        {
            _imgCircle.rectTransform.anchoredPosition =  new Vector2(info._offset[0], info._offset[1]);
        }

        _imgCircle.color = new Color(1, 1, 1, 1);                                
        ImageSwaper swaper              = ImageSwaper.Get(_imgFinger.gameObject);
        swaper._sprites                 = _clickSps;
        swaper.Reset();

        ShowDesc(_guideInfo._desc);
    }


    /// <summary>
    /// An empty text hides the bubble; otherwise it shows the text and repositions the bubble and
    /// girl.
    /// </summary>
    private void ShowDesc(string strDesc)
    {
        if (string.IsNullOrEmpty(strDesc))
        {
            _txtDesc.text       = "";
            _imgDescBg.gameObject.SetActive(false);
            return;
        }

        _imgDescBg.gameObject.SetActive(true);
        _txtDesc.text           = strDesc;
        UpdateImagDesBgPos();        
    }
    //  自动判定对话框出现的位置
    private void UpdateImagDesBgPos()
    {
        if (null == _imgCircle)
        {
            return;
        }
        if (_guideInfo.hasDesPos)
        {
            UIUtil.SetXY(this._imgDescBg.GetComponent<RectTransform>(), _guideInfo._descPos[0], _guideInfo._descPos[1]);
        }
        else
        {
            RectTransform rctCircle         = _imgCircle.rectTransform;
            double halfWidth                = (0.5 - rctCircle.anchorMax.x) * GlobalDefine.UI_WIDTH;         
            bool rightSide                  = (rctCircle.anchoredPosition.x > halfWidth);
            
            if (rightSide)
            {
                UIUtil.SetX(_imgDescBg.GetComponent<RectTransform>(), -15);                
            }
            else
            {
                UIUtil.SetX(_imgDescBg.GetComponent<RectTransform>(), 537);                
            }
        }

        
        double halfWidth2               = (0.5 - _imgCircle.rectTransform.anchorMax.x) * GlobalDefine.UI_WIDTH;
        bool rightSide2                 = _imgCircle.rectTransform.anchoredPosition.x < halfWidth2;
        
        if (rightSide2)
        {
            _girlRect.localRotation     = new Quaternion(0, 180, 0, 1);
            UIUtil.SetX(_girlRect, GirlPosXRight);            
        }
        else
        {
            _girlRect.localRotation     = new Quaternion(0, 0, 0, 1);
            UIUtil.SetX(_girlRect, GirlPosXLeft);            
        }
    }


    /// <summary>
    /// Ends a click step. It unfreezes time, unhooks itself, and hides the circle, finger animation
    /// and bubble. The control goes back to its saved parent, index and position, unless it was the
    /// guide's own background. It then restores raycasts and auto attack, hides the guide and
    /// advances.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        UIEventListener.Get(go)._onClick    -= OnBtnClick;
        Transform t                         = null;
        RectTransform rT                    = null;

        ImageSwaper.Get(_imgFinger.gameObject).enabled  = false;
        _imgCircle.color        = new Color(1, 1, 1, 0);
        _imgDescBg.gameObject.SetActive(false);

        if (null != _tBtnParent && go != _imgBg.gameObject)
        {
            t                   = go.transform;
            rT                  = go.GetComponent<RectTransform>();
            t.SetParent(_tBtnParent, true);
            t.SetSiblingIndex(_btnIdx);
            
            if (rT)
            {
                rT.anchoredPosition = _lastPos;
            }
        }
        else if (go != _imgBg.gameObject)
        {
            Log.LogError("_tBtnParent == null");
        }

        CanvasGroup cg          = go.GetComponent<CanvasGroup>();
        if (null != cg)
        {
            cg.blocksRaycasts   = _blocksRaycasts;
        }
        IsVisible               = false;
        if (_shouldResetAutoState)
        {
            RoleSelf.EnableAutoAttack = _autoAttackState;
        }
        OperateNext(_guideParagraph);
    }

    /// <summary>
    /// Ends a drag step on press: stops the finger tween, returns the control to its saved parent
    /// and index, restores raycasts, hides the guide and advances. Position is not reset here
    /// because drag steps never shift the control.
    /// </summary>
    private void OnBtnDown(GameObject go)
    {
        if (null == _imgFinger || null == _imgFinger.gameObject)
        {
            return;
        }
        
        UIEventListener.Get(go)._onDown     -= OnBtnDown;
        TweenUIPosition pos     = _imgFinger.gameObject.GetComponent<TweenUIPosition>();
        if (null != pos)
        {
            pos.enabled         = false;
        }
        Transform t             = null;
        if (null != _tBtnParent)
        {
            t                   = go.transform;
            t.SetParent(_tBtnParent, true);
            t.SetSiblingIndex(_btnIdx);
        }

        CanvasGroup cg          = go.GetComponent<CanvasGroup>();
        if (null != cg)
        {
            cg.blocksRaycasts   = _blocksRaycasts;
        }
        IsVisible               = false;
        OperateNext(_guideParagraph);
    }

    /// <summary>
    /// With no active paragraph this finishes the first pending one. Otherwise it sets _index to
    /// the step count so the increment in OperateNext passes the end and takes the finish path.
    /// </summary>
    public void FinishCurGuide()
    {
        if (null == _guideParagraph)
        {
            if (0 != _guideParagraphList.Count)
            {
                GuideParagraphChanged2Finished(_guideParagraphList[0]);
            }
        }
        else
        {
            _index  = _guideParagraph._guideInfoList.Count;
            OperateNext(_guideParagraph);
        }
    }


    int _index  = 0;
    //  尝试操作下一步
    private void OperateNext(GuideParagraph guideParagraph)
    {
        if (null == guideParagraph)
        {
            return;
        }
        if (guideParagraph._guideSceneType != GetCurSceneType())
        {
            _hasCacheGuide  = true;
            return;
        }
        if (_guideParagraph != guideParagraph)
        {
            _index  = 0;
            _guideParagraph = guideParagraph;
            Log.LogWarning("触发指引: " + guideParagraph._id);
        }
        else
        {
            ++_index;
        }
        if (_index >= _guideParagraph._guideInfoList.Count)
        {
            this.GuideParagraphChanged2Finished(_guideParagraph);
            Log.LogWarning("完成指引: " + _guideParagraph._id);
            _guideParagraph = null;
            _index = 0;
            return;
        }
        GuideInfo info = _guideParagraph._guideInfoList[_index];
        Operate(info);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Moves the guide window last among its siblings so it draws over the other windows.
        this.CachedTramsform.SetAsLastSibling();
    }


    /// <summary>
    /// Moves a paragraph from pending to finished and reports its id through GuideModel. A second
    /// call for the same paragraph does nothing.
    /// </summary>
    private void GuideParagraphChanged2Finished(GuideParagraph guideParagraph)
    {
        if (_finishedGuideParagraphList.Contains(guideParagraph))
        {
            return;
        }
        _finishedGuideParagraphList.Add(guideParagraph);
        _guideParagraphList.Remove(guideParagraph);

        GuideModel model    = ModelManager.Get<GuideModel>();
        model.OnMsgRequestFinishedGuide(guideParagraph._id);        
    }

    private bool CheckMonsterIsInScene(int monsterId)
    {
        List<RoleMonster> monsters  = ControlManager.Get<RoleControl>().MonsterList;
        foreach (RoleMonster monster in monsters)
        {
            if (monster.RoleBaseData.SyncData.typeid == monsterId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only battle scenes are told apart; every other scene reports None, which equals MainScene,
    /// so main-scene paragraphs run anywhere outside battle.
    /// </summary>
    private GuideSceneType GetCurSceneType()
    {
        if (SceneControl.IsInBattleScene)
        {
            return GuideSceneType.BattleScene;
        }
        return GuideSceneType.None;
    }

    /// <summary>
    /// One paragraph of steps sharing a trigger condition, parameter, guide type and scene type,
    /// all taken from its first config row.
    /// </summary>
    private class GuideParagraph
    {
        public int _id;
        public TriggerCondition _triggerCondition;
        public string _triggerParam;
        public List<GuideInfo> _guideInfoList;
        public int _guideType;
        public bool _isFinished;
        public GuideSceneType _guideSceneType;
        

        public int _maxLevel;
        /// <summary>
        /// Fills the header from a guide config; the step list starts empty and
        /// GetAllCfgGuideInfoList appends the steps.
        /// </summary>
        public void Prase(int id, ConfigGuide cfg)
        {
            _id                         = id;
            _triggerCondition           = (TriggerCondition)cfg.triggerCondition;
            _triggerParam               = cfg.triggerParam;
            _guideInfoList              = new List<GuideInfo>();
            _guideType                  = cfg.guideType;
            _maxLevel                   = cfg.maxLevel;
            _guideSceneType             = (GuideSceneType)cfg.InBattle;
        }

        /// <summary>
        /// Same mapping from the web config type, with the same fields.
        /// </summary>
        public void Prase(int id, ConfigGuideweb cfg)
        {
            _id = id;
            _triggerCondition = (TriggerCondition)cfg.triggerCondition;
            _triggerParam = cfg.triggerParam;
            _guideInfoList = new List<GuideInfo>();
            _guideType = cfg.guideType;
            _maxLevel = cfg.maxLevel;
            _guideSceneType = (GuideSceneType)cfg.InBattle;
        }
    }

    /// <summary>
    /// One step: the operation, its colon-separated parameter, description text, optional bubble
    /// position and offsets, voice id, and the skills to forbid while it runs.
    /// </summary>
    private class GuideInfo
    {
        public int _id; //ConfigGuide.ID
        public Operation _operation;
        public string _operateParam;
        public int _guideType;
        public string _desc;
        public List<float> _descPos;
        public int _voiceId;
        public List<float> _offset;
        public List<int> _flterList;
        
        public bool hasDesPos
        {
            // A bubble position needs at least two values (x and y) to be used.
            get
            {
                return null != _descPos && 1 < _descPos.Count;
            }
        }

        public void Prase(ConfigGuide cfg)
        {
            _id                     = cfg.ID;
            _operation              = (Operation)cfg.operate;
            _operateParam           = cfg.operateParam;
            _guideType              = cfg.guideType;
            _desc                   = cfg.desc;
            _offset                 = cfg.offset;
            _descPos                = cfg.despos;
            _flterList              = cfg.filterSkills;
            _voiceId                = cfg.voiceId;            
        }

        public void Prase(ConfigGuideweb cfg)
        {
            _id = cfg.ID;
            _operation = (Operation)cfg.operate;
            _operateParam = cfg.operateParam;
            _guideType = cfg.guideType;
            _desc = cfg.desc;
            _offset = cfg.offset;
            _descPos = cfg.despos;
            _flterList = cfg.filterSkills;
            _voiceId = cfg.voiceId;
        }
    }


    /// <summary>
    /// Payload of OnGuideError: skip only the current step, or the rest of the paragraph.
    /// </summary>
    private enum GuidePassType
    {
        passStep,
        passParagraph,
    }

    //引导场景类型，限定引导只在指定类型地图里出现
    private enum GuideSceneType
    {
        /// <summary>
        /// None and MainScene share the value 0, so they are the same value at runtime.
        /// </summary>
        None        = 0,
        MainScene   = 0,
        BattleScene = 1,    //战斗地图        
    }

    private enum Operation
    {
        click = 1,      //阻挡住该屏幕，可被后来者抢断
        clickBtn = 2,   //指引玩家点击某个按钮
        killMonster = 3,
        move2Position = 4,
        clickProp = 5,  //暂时不用
        downAndDrag = 6,
        openSkill = 7,
        openWnd = 8,
        max = 9,
    }

    private enum TriggerCondition
    {
        none = 0,
        hpLower = 1,    //  血量低于100%        200
        clickButton = 2,    //  点击特定按钮后    101
        openWnd = 3,        //  打开面板        101:跟引导是一个面板
        enterScene = 4,     //  进入场景        //601战斗副本or102主城
        move2Position = 5,  //  移动到地点              301:中央浴场、主城 
        levelEqual = 6,     //  玩家等于某级     
        openFunction = 7,   //  开启新功能
        getProp = 8,        //  获得道具
        getTask = 9,        //  获得任务
        finishTask = 10,    //  完成任务
        dead = 11,          //  角色死亡
        getActivity = 12,   //  获得活动等级
        onStoryEnded = 13,  //  剧情完结时
        enterCopy = 14,     //  进入副本，副本ID   601:凤凰巷 602精神病院 603地下长廊
        createMonster = 15, //  怪物生成，怪物的typeid
        enterSkillArea = 16,//  战斗中进入技能区
        max = 17,
    }
}
