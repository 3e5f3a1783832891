/*
 * Walks the main role automatically to the target of a task deploy step. OnAutoTaskStart stores
 * the step, then either transfers to another scene or paths to an NPC or treasure; after a scene
 * load, OnChangeScene resumes the walk. On arrival, RunCallback runs the step's action and clears
 * the step, while joystick input or SetTaskOver can clear it earlier. The stored step is the
 * shared state, and the static isAutoTask flag mirrors it.
 */
using UnityEngine;

public class AutoTaskAction
{
    public static bool isAutoTask;
    private RoleSelf _self;
    private DeployItemInfo curDeploy;
    /// <summary>
    /// Write through this property rather than the backing field, so isAutoTask stays in step with
    /// whether a step is stored.
    /// </summary>
    DeployItemInfo _curDeploy { get { return curDeploy; } set { curDeploy = value; isAutoTask = curDeploy != null ? true : false; } }

    private RoleNpc _npc;

    /// <summary>
    /// Must run before auto tasks work, because all behaviour is reached through these four events.
    /// </summary>
    public void Setup()
    {
        _self = RoleControl.MainRole;
        EventManager.Regist(EventEnum.AutoTaskStart, OnAutoTaskStart);
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnChangeScene);
        EventManager.Regist(EventEnum.onJoystickChange, OnJoyStickChange);
        EventManager.Regist(EventEnum.selfPlayerCreated, selfChangeHander);

    }

    void selfChangeHander(object obj)
    {
        _self = RoleControl.MainRole;
    }

    private void OnJoyStickChange(object data)
    {
        Vector2 dir = (data as Vector2Packer)._v2;

        // Any non-zero stick direction drops the stored step, so a later arrival only sends the
        // removal event.
        if (dir != Vector2.zero)
        {
            _curDeploy = null;
        }
    }

    /// <summary>
    /// A stored step here means an earlier transfer happened; outside battle scenes the role stops
    /// and the walk restarts in the newly loaded scene.
    /// </summary>
    void OnChangeScene(object data)
    {
        if (_curDeploy != null)
        {
            if (SceneControl.IsInBattleScene == false)
            {
                if (_self == null)
                {
                    _self = RoleControl.MainRole;
                }
                _self.StopMove();
                // Types 23 and 24 go to a treasure; other types map to an NPC id the same way
                // CollectDialogNpcTaskHandler does, but without its map check.
                if (_curDeploy.type == 24 || _curDeploy.type == 23)
                {
                    ExporeTaskHandler();
                    return;
                }
                int id = 0;
                if (_curDeploy.type == 4)
                {
                    id = _curDeploy.param1;
                }
                else if (_curDeploy.type == 1)
                {
                    id = _curDeploy.param4;
                }
                else if (_curDeploy.type == 22 || _curDeploy.type == 1000)
                {
                    id = _curDeploy.param1;
                }
                Vector3 position = Vector3.zero;
                _npc = ControlManager.Get<RoleControl>().GetNpcByTemplateId(id);
                if (_npc != null)
                {
                    position = _npc.GetPos();
                    _npc.ResetTargetNpcIsInArean();
                    RunToPosition(position);
                    return;
                }
                Log.LogError("null == _npc: " + id);
            }
        }
    }

    void OnAutoTaskStart(object data)
    {
        // The step is stored before the checks, so it stays set and isAutoTask reads true even
        // when a check below returns early.
        DeployItemInfo info = (DeployItemInfo)data;
        _curDeploy = info;
        if (!SceneControl.CanTransfer() && SceneControl.CurScene.SceneId != SceneConst.Scene_PvpWait_ID)
        {
            //场景不可传送，返回
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        //组队者跟随，不走寻路
        if (TeamModel.IsFloowInTeam)
        {
            return;
        }

        if (curDeploy.type == 23 || curDeploy.type == 24)
        {
            ExporeTaskHandler();
            return;
        }

        CollectDialogNpcTaskHandler();
    }

    private void ExporeTaskHandler()
    {
        // param3 is the target scene and param4 the treasure template id; a scene mismatch only
        // starts the transfer, and OnChangeScene re-enters here after loading.
        if (SceneControl.CurScene.SceneId != _curDeploy.param3)
        {
            ModelManager.Get<SceneModel>().PassPlayer(_curDeploy.param3, new Vector3(0,0,0));
            return;
        }
        RoleTreasure npc = ControlManager.Get<RoleControl>().GetTreasureByTemplateId(_curDeploy.param4);
        Vector3 sizePos = Vector3.zero;
        
        if (npc != null)
        {
            sizePos = npc.GetPos();
            RunToPosition(sizePos);
            return;
        }
        Log.LogNormal("宝藏不存在");
    }

    private void CollectDialogNpcTaskHandler()
    {
        // Types 4, 22 and 1000 read the NPC id from param1 and type 1 from param4; any other type
        // keeps id 0.
        int npcId = 0;
        if (_curDeploy.type == 4)
        {
            npcId = _curDeploy.param1;
        }
        else if (_curDeploy.type == 1)
        {
            npcId = _curDeploy.param4;
        }
        else if (_curDeploy.type == 22 || _curDeploy.type == 1000)
        {
            npcId = _curDeploy.param1;
        }

        ConfigNpc config = ConfigManager.GetConfig<ConfigNpc>(npcId);

        if (config == null)
        {
            return;
        }

        // A different map triggers a transfer to (0,0,0) on that map, and the walk resumes in
        // OnChangeScene.
        if (SceneControl.CurScene.SceneId != config.MapID)
        {
            ModelManager.Get<SceneModel>().PassPlayer(config.MapID, new Vector3(0, 0, 0));
            return;
        }

        Vector3 position = Vector3.zero;

        _npc = ControlManager.Get<RoleControl>().GetNpcByTemplateId(npcId);

        if (_npc != null)
        {
            position = _npc.GetPos();
            _npc.ResetTargetNpcIsInArean();
            RunToPosition(position);
            return;
        }
        Log.LogError("null == _npc: " + npcId);
    }

    private void RunToPosition(Vector3 position)
    {
        if (_self == null)
        {
            _self = RoleControl.MainRole;
        }

        float xMin = ConfigManager.GetConfig<ConfigConstconfig>(301) == null ? 0 : (float)ConfigManager.GetConfig<ConfigConstconfig>(301).ConstValue;
        float zMin = ConfigManager.GetConfig<ConfigConstconfig>(302) == null ? 0 : (float)ConfigManager.GetConfig<ConfigConstconfig>(302).ConstValue;

        EventManager.Send(EventEnum.OnAutoWalk, null);
        _self.Path2DstPos(position, RunCallback);
    }

    void RunCallback(uint roleId, MoveResult result)
    {
        // Only an arrival acts; any other result leaves the step stored.
        if (result != MoveResult.isArrived)
        {
            return;
        }
        EventManager.Send(EventEnum.OnRemoveHandupOrAutoWalk, null);
        // The step may have been cleared during the walk, in which case only the removal event
        // goes out.
        if (_curDeploy == null)
        {
            return;
        }
        // param3 is read for every type but is used as a talk config id only by type 4.
        int dialogTalkId = _curDeploy.param3;
        switch (_curDeploy.type)
        {
            case 4:
                ConfigNpctalkconfig talkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(dialogTalkId);
                if (talkConfig != null)
                {
                    UIManager.Instance.GetWndIntance<WndTaskTalk>().ShowDialogById(talkConfig.IsSkip, talkConfig.TalkSections);
                }
                break;
            case 23:
            case 24:
                EventManager.Send(EventEnum.GoNextFinishDeply, ModelManager.Get<TaskModel>().curSelectedTaskInfo.taskId);
                break;
            case 22:
                if (_npc != null) {
                    // Type 22 clicks the NPC directly when its enter-copy type opens a function
                    // window, and otherwise raises the generic NPC click event.
                    if (_npc.NpcEnterCopyType == NPC_ENTER_COPY_TYPE.OPEN_FUN_WND)
                    {
                        _npc.OnClick();
                    } else
                    {
                        EventManager.Send(EventEnum.OnNpcClick, _npc);
                    }
                }
                break;
            case 1000:
                if (_npc != null)
                {
                    EventManager.Send(EventEnum.OnNpcClick, _npc);
                }
                break;
        }
        // Cleared after every arrival with a stored step, including types that have no case.
        _curDeploy = null;
    }

    public void SetTaskOver() {
        _curDeploy = null;
    }

	private void TestCurTaskState()
    {
    }
}
