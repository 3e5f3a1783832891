/*
 * Controls a scene NPC built from an NPC config. InitData places the NPC from its sync data and
 * then applies the config through SetConfig, which sets the scale, the model path and how the NPC
 * leads into a dungeon. Update runs the bubble-talk check every frame, throttled to one roll every
 * five seconds. CheckInAreanDo and OnClick are the two entry points. The first goes through
 * RequestChangeScene to enter dungeons according to _enterCopyType and the selected task. The
 * second hands the click to the main task, a function window or the OnNpcClick event.
 * isCanDoNpcFun gates config functions and fills _canNotDonpcFunDesc when it refuses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;
public class RoleNpc : RoleNpcBase
{
    /// <summary>
    /// Menu entries collected by AddBtnMenu; this class appends to the list and never removes from
    /// it.
    /// </summary>
    List<MenuBtnInfo> _btnInfos = new List<MenuBtnInfo>();

    TaskModel _taskModel;

    private const float CHECK_POPUP_TALK_TIME = 5.0f;
    private float NPC_TALK_DISTANCE = 9;//9米范围内的人物可以触发对话
    /// <summary>
    /// Countdown to the next bubble roll. It starts at 0, so the first check happens on the first
    /// Update that has dialog text.
    /// </summary>
    private float _checkPopupTalkTime;

    public override void InitData(ProtoBuf.Net.SyncObject syncData)
    {
        base.InitData(syncData);

        if (syncData != null)
        {
            // Only SceneNpc sync data is placed and hidden from the small map here; other sync
            // types skip straight to the config lookup below.
            if (syncData is SceneNpc)
            {

                IsShowInSmallMap = false;
                RoleBaseData._npcConfig = ConfigManager.GetConfig<ConfigNpc>(_roleBaseData._templateId);
                Point3 pos = RoleBaseData.SyncData.position;
                SetPosXZ(pos.x, pos.z);
                SetPosY(MapUtil.GetSceneY(pos.x, pos.z));
                SetAngle(RoleBaseData.SyncData.angle);
            }
        }
        // The config is fetched again and applied for every sync type, and SetConfig also stores
        // it in _npcConfig.
        ConfigNpc config = ConfigManager.GetConfig<ConfigNpc>(RoleBaseData._templateId);
        SetConfig(config); 
    }



    private void OnModelIdChange()
    {
    }

    protected override void CheckCurDyeChange()
    {
        if (this.RoleBaseData == null) return;

        // Dye data is looked up by the model id with a second argument of 0. When no dye data is
        // found, the model is left as it is.
        DyeData dyedata = RoleUtil.GetDyeDataByRes(this.RoleBaseData.ResId, 0);
        if (dyedata == null) return;

        DoChangeDye(dyedata,this.RoleBaseData.ResId);
    }



    public override void Init()
    {
        base.Init();
        _taskModel = ModelManager.Get<TaskModel>();
        // Created after base.Init, so RoleBaseData refers to this RoleNpcData from here on.
        _roleBaseData = new RoleNpcData();
    }
  
    protected override void AddFieldEvent()
    {
        base.AddFieldEvent();
        if (this.RoleBaseData.SyncData != null)
        {
            this.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("state", OnNpcStateChangeHander);
            this.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("model_id" , OnModelIdChange );
        }
    }

    protected override void RemoveFieldEvent()
    {
        base.RemoveFieldEvent();
        if (this.RoleBaseData.SyncData != null)
        {
            this.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("state", OnNpcStateChangeHander);
            this.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("model_id", OnModelIdChange);
        }

    }

    void OnNpcStateChangeHander()
    {
        if (this.RoleBaseData.SyncData == null) return;

        // State 2 shows config effect 100008, and any other state removes it, so leaving state 2
        // clears the effect.
        if (this.RoleBaseData.SyncData.state == 2)
        {

            CreateConfigEffect(100008);

        }
        else
        {
            RemoveConfigEffect(100008);
        }
    }

    public void AddBtnMenu(string text, Action<object> callback)
    {
        MenuBtnInfo info = new MenuBtnInfo()
        {
            text = text,
            clickCallBack = callback,
        };
        _btnInfos.Add(info);        
    }

    //override 设置config
    public override void SetConfig(ConfigBase config)
    {
        ConfigNpc cfg = config as ConfigNpc;
        float scaleValue = cfg.ScaleValue;

        // A configured scale of 0 is treated as 1, so the model is never scaled to nothing.
        if (0 == scaleValue)
        {
            scaleValue = 1;
        }
        SetScale(scaleValue);
        RoleBaseData._npcConfig = cfg;
        RoleBaseData.ResId = cfg.ResID;
        ConfigResmodel model = ConfigManager.GetConfig<ConfigResmodel>(cfg.ResID);
        if (model != null)
        {
            // Without a model row, the url keeps its previous value.
            RoleBaseData._url = "prefab/char/" + model.ResUrl;
        }

        // EnterIm is cast straight to the enum. Together with CopyId, it decides what
        // RequestChangeScene does.
        _enterCopyType = (NPC_ENTER_COPY_TYPE)cfg.EnterIm;
        _copyId = cfg.CopyId;
    }

    public override void Update()
    {
        base.Update();
        CheckPopuptalk();
    }

    protected void CheckPopuptalk()
    {
        if (RoleBaseData._npcConfig == null)
        {
            return;
        }

        ConfigNpc cfg = RoleBaseData._npcConfig;
        string talkStr = cfg.BubbleDialogs;//泡泡对话文本

        if (string.IsNullOrEmpty(talkStr))
        {
            return;//无泡泡对话，直接返回
        }

        // The countdown only runs while the config has dialog text. Once it expires, it is reset
        // to 5 seconds before the distance test, so a role that is out of range also waits a full
        // period.
        _checkPopupTalkTime -= Time.deltaTime;
        if (_checkPopupTalkTime > 0)
        {
            return;
        }
        _checkPopupTalkTime = CHECK_POPUP_TALK_TIME;

        RoleSelf mainRole = RoleControl.MainRole;
        if (mainRole == null)
        {
            return;
        }

        if (PositionUtil.CheckInDistance(GetPos(), mainRole.GetPos(), NPC_TALK_DISTANCE) && !string.IsNullOrEmpty(talkStr))
        {
            // Lines are separated by '|' and one is picked at random. Unity's integer Random.Range
            // excludes its upper bound, so the index stays inside the array.
            string[] speechArray = talkStr.Split('|');
            int index = UnityEngine.Random.Range(0, speechArray.Length);
            string talk = speechArray[index];
            EventManager.Send(EventEnum.onCharPopupTalk, new object[] { this , talk});
        }
    }

    public void ResetTargetNpcIsInArean()
    {
    }

    public override void CheckInAreanDo()
    {
        RequestChangeScene();
    }
		
	private void RequestEnterCatchGhost()
	{
        ModelManager.Get<CatchGhostModel>().MsgRequestCGhostEnter();
	}
    private void RequestEnterGuildReward()
    {
        ModelManager.Get<GuildWantedModel>().MsgRequestGuildRewardEnter();
    }

    private void RequestChangeScene()
    {
        RoleSelf role = RoleControl.MainRole;
        if (role == null)
        {
            return;
        }
        List<TaskItemInfo> npcLinkTaskList = TaskUtil.GetCurNpcTakeTasks(RoleBaseData._npcConfig.ID);
        
        if (_enterCopyType == NPC_ENTER_COPY_TYPE.ENTERIM)
        {
            //进入自动进入副本
            var dungeonType = DungeonType.Normal;
            // A _copyId of 0 keeps the Normal type, which falls through to the selected-task
            // branch.
            if (_copyId != 0)
            {
                dungeonType = DungeonModel.GetDungeonType(_copyId);
            }
            if (dungeonType == DungeonType.CatchGhost)
            {
                TaskItemInfo info = this._taskModel.taskItemInfoList.CurCatchGhostTask;
                // Catch-ghost and guild-wanted entries require the current task of that kind to
                // name this NPC in NeedCreateNpc; otherwise nothing is requested.
                if (info != null && 
                    info.taskTemplate.NeedCreateNpc == RoleBaseData._npcConfig.ID)
                {
                    RequestEnterCatchGhost();
                }
            }
            else if(dungeonType == DungeonType.GuildWanted)
            {
                TaskItemInfo info = ModelManager.Get<TaskModel>().taskItemInfoList.CurGuildWantedTask;
                if (info != null && 
                    info.taskTemplate.NeedCreateNpc == RoleBaseData._npcConfig.ID)
                {
                    RequestEnterGuildReward();
                }
            }
            else if (dungeonType == DungeonType.HeroFight)
            {
                //副本内挑战
                HeroBattleFieldModel model = ModelManager.Get<HeroBattleFieldModel>();

                // Hero-fight NPCs request the copy fight with their template id and 1, with no
                // task check.
                model.ReqEnterCopyFight(_roleBaseData._templateId, 1);

            }
            else if (this._taskModel.curSelectedTaskInfo != null 
				&& !this._taskModel.curSelectedTaskInfo.IsFinish 
				&& this._taskModel.curSelectedTaskInfo.IsCopyTask
				&& this._taskModel.curSelectedTaskInfo.dungeon2NpcId == _roleBaseData._templateId)
            {
                RequestChangeSceneMust(this._taskModel.curSelectedTaskInfo.dungeonId);
            }
        }
        else if (_enterCopyType == NPC_ENTER_COPY_TYPE.ENTER_AFTER_DIALOG)
        {
            //通过对话后 进入自动进入副本
            ConfigNpctalkconfig cfgDialog = ConfigManager.GetConfig<ConfigNpctalkconfig>(RoleBaseData._npcConfig.readyDialog);
            if (this._taskModel.curSelectedTaskInfo != null 
				&& !this._taskModel.curSelectedTaskInfo.IsFinish 
				&& this._taskModel.curSelectedTaskInfo.IsCopyTask
				&& this._taskModel.curSelectedTaskInfo.dungeon2NpcId == _roleBaseData._templateId
			    && cfgDialog != null)
            {
                // The callback enters the dungeon of the task selected when the dialog started.
                int selectedDungeonId = this._taskModel.curSelectedTaskInfo.dungeonId;
                ViewManager.Get<WndTaskTalk>().dialogFinishCallback = () =>
                {
                    RequestChangeSceneMust(selectedDungeonId);
                };
                // The callback is set before the dialog is shown, so it is in place when the
                // dialog finishes.
                UIManager.Instance.GetWndIntance<WndTaskTalk>().ShowDialogById(cfgDialog.IsSkip, cfgDialog.TalkSections);
            }
        }
        else if (_enterCopyType == NPC_ENTER_COPY_TYPE.OPEN_DIALOG)
        {
            //跟NPC对话
            EventManager.Send(EventEnum.OnNpcClick, this);
        }

    }

    private void RequestChangeSceneMust(int _copyId)
    {
        // The dialog callback is cleared first, so a later dialog does not enter this dungeon
        // again. The parameter _copyId hides the field of the same name, so the request uses the
        // dungeon passed in.
        ViewManager.Get<WndTaskTalk>().dialogFinishCallback = null;

        TeamModel model = ModelManager.Get<TeamModel>();
        // The enter request is sent only when the team model allows the role to change scene on
        // its own.
        if (model.CanChangeSecneBySelf())
        {
            ModelManager.Get<DungeonModel>().RequestEnterCopy(_copyId);
        }
    }

    public override bool isCanDoNpcFun()
    {
        // 没有npc配置、没填功能的话， 可以操作
        if (this.RoleBaseData._npcConfig == null || string.IsNullOrEmpty(this.RoleBaseData._npcConfig.Functions))
        {
            return true;
        }
        // 节日狩猎功能
        if (this.checkFunStr("GetTackHolidayReward"))
        {
            // A festival function always refuses. The message names the end date while the
            // festival is STARTING and the start date otherwise, and the festival id is stored in
            // paramInt.
            ConfigFestivalconfig festivalConfig = DailyActivitesUtil.GetCurFestActivity();
            if (DailyActivitesUtil.festState == DailyactivitesState.STARTING)
            {
              _canNotDonpcFunDesc = string.Format(LanguageManager.GetWord(2054),
                        festivalConfig.FestivalEnd[0],festivalConfig.FestivalEnd[1],festivalConfig.FestivalName);
            }
            else
            {
              _canNotDonpcFunDesc = string.Format(LanguageManager.GetWord(2053),
                        festivalConfig.FestivalStart[0],festivalConfig.FestivalStart[1],festivalConfig.FestivalName);
            }
            this.RoleBaseData.paramInt = festivalConfig.ID;
            return false;
        }
        // 捉鬼功能
        if (this.checkFunStr("GuildRobber"))
        {
            //队伍人数不足
            if(!ModelManager.Get<TeamModel>().CheckTeamNumMyGuild(3))
            {
                _canNotDonpcFunDesc = LanguageManager.GetWord(25003);
                return false;
            }
            // The minimum level defaults to 10 and is replaced by ConstValue of const 1061 when
            // that row exists. An empty string back means no member is below it.
            int level = 10;
            ConfigConstconfig confg = ConfigManager.GetConfig<ConfigConstconfig>(1061);
            if (confg != null)
            {
                level = (int)confg.ConstValue;
            }
            string levelStr = ModelManager.Get<TeamModel>().CheckTeamLevelBelowWithStr(level);
            if(levelStr != "")
            {
                _canNotDonpcFunDesc = string.Format(LanguageManager.GetWord(25004),levelStr);
                return false;
            }
        }

        // Functions other than these two, and a GuildRobber team that passes both checks, are
        // allowed.
        return true;
    }
    private bool checkFunStr(string param)
    {
        // This is a substring test, so a name matches anywhere in Functions, including inside a
        // longer name.
        return (this.RoleBaseData._npcConfig.Functions.IndexOf(param) >= 0);
    }

    public override void OnClick()
    {
        //装饰品，直接返回
        if (this.RoleBaseData._npcConfig.Decoration == 1)
        {
            return;
        }

        ResetTargetNpcIsInArean();
        
        //判断点击的是否是当前自动寻路目标，如果是寻则再交接任务
        TaskModel taskModel = ModelManager.Get<TaskModel>();
        TaskItemInfo cur = taskModel.taskItemInfoList.CurMainTaskItemInfo;
        // Clicking the NPC that finishes the current main task hands control to that task and
        // skips the normal click handling.
        if (cur != null 
            && RoleBaseData._npcConfig != null 
            && cur.TaskFinishNpcId == RoleBaseData._npcConfig.ID)
        {
            cur.evt.Send(InsideEventType.TransformToTask, cur.taskId);
            return;
        }

        if (_enterCopyType == NPC_ENTER_COPY_TYPE.OPEN_FUN_WND)
        {
            string functions = RoleBaseData._npcConfig.Functions;
            // Functions is split on ':'. The first part is the function name, and the whole array
            // goes to TalkFunLogic together with the NPC's name, id and template id.
            string[] functionArray = functions.Split(':');
            string function = functionArray[0];
            LogicNpcTalk.TalkFunLogic(function, functionArray, RoleBaseData._name, null, RoleBaseData._id, null, RoleBaseData._templateId);
        }
        else
        {
            List<TaskItemInfo> npcLinkTaskList = TaskUtil.GetCurNpcTakeTasks(RoleBaseData._npcConfig.ID);
            // Both branches send OnNpcClick, so the number of linked tasks does not change what is
            // sent.
            if (npcLinkTaskList.Count > 1)
            {
                EventManager.Send(EventEnum.OnNpcClick, this);
            }
            else
            {
                EventManager.Send(EventEnum.OnNpcClick, this);
            }
        }
    }
}
