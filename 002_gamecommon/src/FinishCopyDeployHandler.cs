/*
 * Sends the player to a task's dungeon. Handle resolves the task from info.param and the target
 * NPC from param3, and reads that NPC's config for its entry mode and map. If the task's accept
 * NPC is a different NPC with an accept talk, Handle first walks there and plays that talk.
 * HandleEnterCopy then picks a branch: two special NPCs route through their ready maps, and
 * unfinished tasks run a default operation, enter directly or walk to the NPC, while finished
 * tasks go to hand in. EnterCopy applies the NPC's entry mode, and every step reads the fields set
 * in Handle.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 通关自动寻路
/// </summary>
public class FinishCopyDeployHandler : BaseDeplyHandler
{
    private int _npcId;
    private ConfigNpc _npcConfig;
    private RoleNpc _roleNpc;
    private DeployItemInfo _deployInfo;
    /// <summary>
    /// Entry mode taken from the NPC config in Handle, which EnterCopy branches on. It keeps its
    /// previous value when the config lookup returns null.
    /// </summary>
    private NPC_ENTER_COPY_TYPE _enterCopyType;
    private TaskItemInfo _taskItemInfo;

    public override int Type
    {
        get { return 68; }
    }

    public override void Handle(DeployItemInfo info)
    {
        base.Handle(info);
        _deployInfo = info;
        _taskItemInfo = null;
        // An unknown task id ends handling here; TryGetValue leaves _taskItemInfo null in that
        // case.
        if (!taskModel.taskItemInfoList.tasks.TryGetValue((int)_deployInfo.param, out _taskItemInfo))
            return;

        _npcId = info.param3;
        int npcIdByTask = _taskItemInfo.taskTemplate.AcceptNpcId;
        int talkId = _taskItemInfo.taskTemplate.AcceptTalk;
        // mapId stays 0 when the NPC has no config, which also turns off the missing-NPC log
        // below.
        _npcConfig = ConfigManager.GetConfig<ConfigNpc>(_npcId);
        int mapId = 0;
        if (_npcConfig != null)
        {
            _enterCopyType = (NPC_ENTER_COPY_TYPE)_npcConfig.EnterIm;
            mapId = _npcConfig.MapID;
        }

        _roleNpc = ControlManager.Get<RoleControl>().GetNpcByTemplateId(_npcId);
        // Only logs when the NPC's map is the current scene but no live NPC with that template id
        // exists; handling continues either way.
        if (_roleNpc == null)
        {
            if (mapId > 0 && SceneControl.CurScene != null)
            {
                if (SceneControl.CurScene.SceneId == mapId)
                {
                    Log.LogError("current scene can not find npc ,npc:" + _npcId);
                }
            }
        }
        // Detour case: the task has an accept NPC with an accept talk, and that NPC is not the
        // target. Example: accept NPC 5, talk 7, target 9 walks to 5, shows talk 7, and only after
        // the talk runs HandleEnterCopy.
        if (npcIdByTask != 0 && talkId != 0 && npcIdByTask != _npcId)
        {
            // Asks for the accept NPC to be created unless the template's NeedCreateNpc already
            // names that same NPC.
            if (_taskItemInfo.taskTemplate.NeedCreateNpc != npcIdByTask)
            {
                EventManager.Send(EventEnum.OnTaskCreateNpc, npcIdByTask);
            }
            WalkUtil.WalkToNPC(npcIdByTask, (obj) =>
            {
                ConfigNpctalkconfig talkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(talkId);
                // If the talk config is missing, the chain stops here and HandleEnterCopy is never
                // reached.
                if (talkConfig != null)
                {
                    UIManager.Instance.GetWndIntance<WndTaskTalk>().Show(talkConfig.IsSkip, talkConfig.TalkSections, () =>
                    {
                        HandleEnterCopy();
                    });
                }
            });
        }
        else
        {
            HandleEnterCopy();
        }
    }

    private void HandleEnterCopy()
    {
        // Trial challenger NPC: inside the trial ready map, walk straight to it; anywhere else,
        // walk to the trial entry NPC using a fixed client-side map position.
        if (_npcId == TrialModel.TRIAL_CHALLENGER_NPC_ID)
        {
            if (SceneControl.CurScene.SceneId == SceneConst.Trial_Ready_Map_Id)
            {
                WalkUtil.WalkToNpcByWnd(_npcId);
                return;
            }
            Vector3 mapPos = MapUtil.GetMapRealPos(new Vector3(123, 0, 122));
            WalkUtil.WalkToNpcByWnd(TrialModel.TRIAL_ENTER_NPC_ID, null, null, 0, ScenePassPlayerType.UseClientPos, mapPos);
            return;
        }

        // The same pattern for NPC 903, using the demon tower ready scene and NPC 99.
        if (_npcId == 903)
        {
            if (SceneControl.CurScene.SceneId == SceneConst.Scene_Demon_Tower_Ready)
            {
                WalkUtil.WalkToNpcByWnd(_npcId);
                return;
            }
            Vector3 mapPos = MapUtil.GetMapRealPos(new Vector3(123, 0, 122));
            WalkUtil.WalkToNpcByWnd(99, null, null, 0, ScenePassPlayerType.UseClientPos, mapPos);
            return;
        }

        // An unfinished task with a default operation runs that operation instead of walking or
        // entering.
        if (!_taskItemInfo.IsFinish && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
        {
            GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
            return;
        }
        if (!_taskItemInfo.IsFinish)
        {
            // Tasks flagged as not needing the walk enter the task's own dungeon directly, using
            // its looked-up dungeon type.
            if (_taskItemInfo.dontNeedWalkToNpc)
            {
                int copyId = _taskItemInfo.dungeonId;
                DungeonType dungeonType = DungeonModel.GetDungeonType(copyId);
                EnterCopy(dungeonType, copyId);
                return;
            }
            WalkUtil.WalkToNPC(_npcId, WalkToNpcCallback);
        }
        else
        {
            // A finished task skips the dungeon and goes to hand the task in.
            TaskUtil.FindNpcToRequestFinishTask(_taskItemInfo);
        }
    }

    private void WalkToNpcCallback(object data)
    {
        // Only acts when this NPC offers more than one task; with zero or one task nothing is
        // shown.
        List<TaskItemInfo> taskInfoList = TaskUtil.GetCurNpcTakeTasks(_npcId);
        if (taskInfoList.Count > 1)
        {
            List<TalkData> talkDatas = new List<TalkData>();
            // One button per task. Each button captures its own dungeon id and type, so a click
            // enters that task's dungeon.
            for (int i = 0; i < taskInfoList.Count; i++)
            {
                TalkData btnTitle = new TalkData();
                btnTitle.name = taskInfoList[i].taskTemplate.Title;
                var param = (int)taskInfoList[i].deployItemInfo.param;
                int copyId = taskInfoList[i].dungeonId;
                DungeonType type = DungeonModel.GetDungeonType(copyId);
                btnTitle.clickCallBack = () =>
                {
                    EnterCopy(type, copyId);
                };
                talkDatas.Add(btnTitle);
            }
            UIManager.Instance.GetWndIntance<WndNpcTalk>().ShowNpcTalkByNpcID(_npcId, talkDatas, false, LanguageManager.GetWord(105001));
        }
    }

    private void EnterCopy(DungeonType type, int copyId)
    {
        // ENTERIM: catch-ghost and guild-wanted dungeons use their own enter requests, but only
        // when the current task of that kind creates this NPC; if it does not, nothing is sent.
        // Other types request the copy when the team model allows changing scene alone.
        if (_enterCopyType == NPC_ENTER_COPY_TYPE.ENTERIM)
        {
            if (type == DungeonType.CatchGhost)
            {
                TaskItemInfo catchTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurCatchGhostTask;
                if (catchTask != null && catchTask.taskTemplate.NeedCreateNpc == _npcConfig.ID)
                {
                    RequestEnterCatchGhost();
                    return;
                }
            }
            else if (type == DungeonType.GuildWanted)
            {
                TaskItemInfo info = ModelManager.Get<TaskModel>().taskItemInfoList.CurGuildWantedTask;
                if (info != null && info.taskTemplate.NeedCreateNpc == _npcConfig.ID)
                {
                    RequestEnterGuildReward();
                    return;
                }
            }
            else if (ModelManager.Get<TeamModel>().CanChangeSecneBySelf())
            {
                ModelManager.Get<DungeonModel>().RequestEnterCopy(copyId);
            }
        }
        else if (_enterCopyType == NPC_ENTER_COPY_TYPE.ENTER_AFTER_DIALOG)	//对话后进去
        {
            // ENTER_AFTER_DIALOG: plays the NPC's ready dialog and requests the copy from the
            // dialog's finish callback. Nothing happens if the dialog config is missing.
            ConfigNpctalkconfig taskNpcTalkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(_npcConfig.readyDialog);
            if (taskNpcTalkConfig != null)
            {
                ViewManager.Get<WndTaskTalk>().dialogFinishCallback = () => { RequestChangeSceneMust(copyId); };
                UIManager.Instance.GetWndIntance<WndTaskTalk>().ShowDialogById(taskNpcTalkConfig.IsSkip, taskNpcTalkConfig.TalkSections);
            }
        }
        else if (_enterCopyType == NPC_ENTER_COPY_TYPE.OPEN_DIALOG)	//不进去，只打开对话框
        {
            // OPEN_DIALOG: a one-shot timer with a 0.3 interval unregisters itself on its tick and
            // raises an NPC click event for the cached NPC, instead of entering.
            float interval = 0.3f;
            TimerManager.Regist(interval, (index) =>
            {
                TimerManager.UnRegist(index);
                EventManager.Send(EventEnum.OnNpcClick, _roleNpc);
            }, 1);
        }
    }
    private void RequestEnterCatchGhost()
    {
        ModelManager.Get<CatchGhostModel>().MsgRequestCGhostEnter();
    }

    private void RequestEnterGuildReward()
    {
        ModelManager.Get<GuildWantedModel>().MsgRequestGuildRewardEnter();
    }

    private void RequestChangeSceneMust(int _copyId)
    {
        // Clears the shared dialog callback first, so a later dialog does not request this copy
        // again.
        ViewManager.Get<WndTaskTalk>().dialogFinishCallback = null;
        if (ModelManager.Get<TeamModel>().CanChangeSecneBySelf())
        {
            ModelManager.Get<DungeonModel>().RequestEnterCopy(_copyId);
        }
    }

    /// <summary>
    /// Fetched from ModelManager on each access rather than stored.
    /// </summary>
    private TaskModel taskModel
    {
        get { return ModelManager.Get<TaskModel>(); }
    }
}
