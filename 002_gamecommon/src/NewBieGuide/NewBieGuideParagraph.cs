/*
 * Turns newbie-guide paragraph config into runtime objects and drives them. A paragraph holds its
 * ordered steps, the conditions that gate it and the pre-options that run before it starts. Each
 * public On/Update handler goes on only when one of the paragraph's conditions listens to its
 * event. CheckConditionMatchAndExcute then tests every condition, runs the pre-options, may pause
 * automatic tasking and executes the first step not yet done. FinishSingleStep advances to the
 * next step, and when none is left the paragraph stops executing and resumes automatic tasking.
 * Server progress is applied through UpdateFinishState, whose pass or back rule decides how a
 * partly reported paragraph is marked.
 */
using System;
using System.Collections.Generic;
using NewBieGuide;
using game_common.net_msg;

namespace NewBieGuide
{
    /// <summary>
    /// Base pre-option. Its DoPreOption does nothing, so an unknown type code yields an object that
    /// has no effect when run.
    /// </summary>
    public class NewbieGuidePreOption
    {
        /// <summary>
        /// Config parameters that follow the leading type code; Get sets them through SetParams.
        /// </summary>
        public List<string> paramList;
        private enum PreOptionType
        {
            SwitchWndFunctionPage = 1,
            ClosePopupLayerWnds,
        }
        public virtual void DoPreOption()
        {

        }

        public void SetParams(List<string> param)
        {
            paramList = param;
        }

        /// <summary>
        /// Builds a pre-option from one config entry. The first string is parsed as the type code
        /// and the remaining strings become the parameters, so ["1", "3"] gives a function-page
        /// switch with parameter "3". The entry needs at least one element. The list is copied
        /// before the type code is removed, so the caller's config list stays unchanged.
        /// </summary>
        public static NewbieGuidePreOption Get(List<string> condition)
        {
            PreOptionType type = (PreOptionType)StringUtil.Str2Int(condition[0]);
            NewbieGuidePreOption preOption;
            var paramList = new List<string>(condition);
            paramList.RemoveAt(0);
            switch (type)
            {
                case PreOptionType.SwitchWndFunctionPage:
                    preOption = new NewbieGuidePreOptionChangeWndFunctionPage();
                    break;
                case PreOptionType.ClosePopupLayerWnds:
                    preOption = new NewbieGuidePreOptionCloseWnds();
                    break;
                default:
                    preOption = new NewbieGuidePreOption();
                    break;
            }
            preOption.SetParams(paramList);
            return preOption;
        }
    }

    /// <summary>
    /// Switches the function icon window's page. The first parameter is parsed as an int and passed
    /// to ChangeFunction2ToFirstPage; with no parameters it does nothing.
    /// </summary>
    class NewbieGuidePreOptionChangeWndFunctionPage : NewbieGuidePreOption
    {
        public override void DoPreOption()
        {
            base.DoPreOption();
            if (paramList.Count == 0)
            {
                return;
            }
            ViewManager.Get<WndFunctionIcon>().ChangeFunction2ToFirstPage(StringUtil.Str2Int(paramList[0]));
        }
    }

    /// <summary>
    /// Hides the windows open on the popup layer and ignores its parameters.
    /// </summary>
    class NewbieGuidePreOptionCloseWnds : NewbieGuidePreOption
    {
        public override void DoPreOption()
        {
            base.DoPreOption();
            WndBase.HideOpenedWndByLayer(UIConfig.UILayer.popup);
        }
    }

    public class NewbieGuideParagraph
    {
        private enum NewbieGuideUnfinishType
        {
            pass = 1,//通过 如 10 步完成后 1--10 都完成
            back = 2,//后退 如 10 步回退到第1步
        }
        /// <summary>
        /// Steps in config order. The first step whose isDone is false is always the next to
        /// execute, and isFinish is true only when all are done, which includes an empty list.
        /// </summary>
        private List<NewbieGuideStep> _stepList;
        private List<NewbieGuideCondition> _conditionsList;
        /// <summary>
        /// Chooses how UpdateFinishState treats server progress that covers only some of the steps.
        /// </summary>
        private NewbieGuideParagraph.NewbieGuideUnfinishType _unfinishType;

        public int limitLevel;//只有到达该等级才会开始
        public List<int> filterSkill;
        public bool isForNewbie;
        public bool autoCheck;

        /// <summary>
        /// Filled from the non-None events of the conditions. Each On/Update handler re-checks only
        /// when its event is in this set.
        /// </summary>
        private HashSet<EventEnum> _eventsets;//任务片段中包含的所有触发事件
        private List<NewbieGuidePreOption> _preOptionList;

        public int id;
        public ConfigNewbieparagraph newbieparagraphCfg;
        private NewbieGuideModel _newBieGuideModel;
        /// <summary>
        /// Set when a matched paragraph with autoCommit 0 starts. CheckConditionMatch then rejects
        /// further triggers until ExcuteNextStep finds no step left and clears it.
        /// </summary>
        private bool isExcuting;
        /// <summary>
        /// Records that this paragraph paused automatic tasking, so ResetAutoTask resumes only what
        /// this paragraph stopped.
        /// </summary>
        private bool stopAutoTask;

        /// <summary>
        /// Fills the paragraph from its config. The model is fetched first, and the step list must
        /// exist before anything reads isFinish or executes. isForNewbie and autoCheck are true
        /// only for the value 1.
        /// </summary>
        public void Prase(ConfigNewbieparagraph cfg)
        {
            _newBieGuideModel = ModelManager.Get<NewbieGuideModel>();
            id = cfg.ID;
            newbieparagraphCfg = cfg;
            limitLevel = cfg.limitLevel;
            filterSkill = cfg.filterSkills;
            isForNewbie = cfg.isForNewbie == 1 ? true : false;
            autoCheck = cfg.autoCheck == 1 ? true : false;
            _unfinishType = (NewbieGuideUnfinishType)cfg.type;
            InitStepList(cfg);
            InitConditionList(cfg);
            InitPreCondition(cfg);
        }

        /// <summary>
        /// Each config entry becomes one pre-option, and DoPreOption runs them in list order. A
        /// null config list leaves the list empty.
        /// </summary>
        void InitPreCondition(ConfigNewbieparagraph cfg)
        {
            _preOptionList = new List<NewbieGuidePreOption>();
            if (cfg.preOptionList != null)
            {
                for (int i = 0; i < cfg.preOptionList.Count; i++)
                {
                    var preOption = NewbieGuidePreOption.Get(cfg.preOptionList[i]);
                    _preOptionList.Add(preOption);
                }
            }
        }

        /// <summary>
        /// Conditions that NewbieGuideCondition.Get returns as null are dropped. The events of the
        /// kept conditions are gathered in the event set, each one once.
        /// </summary>
        void InitConditionList(ConfigNewbieparagraph cfg)
        {
            _conditionsList = new List<NewbieGuideCondition>();
            _eventsets = new HashSet<EventEnum>();
            var conditionslist = cfg.conditionList;
            if (conditionslist != null)
            {
                for (int i = 0; i < conditionslist.Count; i++)
                {
                    var condition = NewbieGuideCondition.Get(conditionslist[i]);
					if (condition != null)
					{
						_conditionsList.Add(condition);
						if (condition.eventEnum != EventEnum.None && !this._eventsets.Contains(condition.eventEnum))
						{
							this._eventsets.Add(condition.eventEnum);
						}
					}
                }
            }
        }

        /// <summary>
        /// Finishes every step through the step's own Finish(true), unlike FinishAll, which sets
        /// isDone and calls FinishWithoutCondition.
        /// </summary>
        public void Finish()
        {
            for (int i = 0; i < _stepList.Count; i++)
            {
                _stepList[i].Finish(true);
            }
        }

        public void FinishAll()
        {
            for (int i = 0; i < _stepList.Count; i++)
            {
                _stepList[i].isDone = true;
                _stepList[i].FinishWithoutCondition();
            }
        }

        /// <summary>
        /// Applies one server progress record. Take steps 101, 102 and 103 and a record listing 101
        /// and 102. Pass marks all three done and calls Finish on 103 without moving on. Back marks
        /// 101 and 102, then reaches 103 and resets all three to not done. Unknown types use pass.
        /// </summary>
        public void UpdateFinishState(NewbieInfo info)
        {
            switch (_unfinishType)
            {
                case NewbieGuideUnfinishType.pass:
                    PassGuide(info);
                    break;
                case NewbieGuideUnfinishType.back:
                    BackGuide(info);
                    break;
                default:
                    PassGuide(info);
                    break;
            }
        }

        /// <summary>
        /// If the server lists any step, the whole paragraph counts as passed, and unlisted steps
        /// are finished locally without executing the next step. If no step is listed, nothing
        /// changes.
        /// </summary>
        void PassGuide(NewbieInfo info)
        {
            bool isOne = false;
            for (int i = 0; i < _stepList.Count; i++)
            {
                if (info.step_list.Contains(_stepList[i].Id))
                {
                    isOne = true;
                    break;
                }
            }
            if (isOne)
            {
                for (int i = 0; i < _stepList.Count; i++)
                {
                    _stepList[i].isDone = true;
                    if (!info.step_list.Contains(_stepList[i].Id))
                    {
                        _stepList[i].Finish(needExcuteNextStep: false);
                    }
                }
            }
        }

        /// <summary>
        /// Steps are marked done in order while the server lists them. The first unlisted step
        /// resets the whole paragraph, so only a fully reported paragraph stays done.
        /// </summary>
        void BackGuide(NewbieInfo info)
        {
            bool isOne = false;
            for (int i = 0; i < _stepList.Count; i++)
            {
                if (!info.step_list.Contains(_stepList[i].Id))
                {
                    isOne = true;
                    break;
                }
                _stepList[i].isDone = true;
            }
            if (isOne)
            {
                ResetStepFinishState();
            }
        }

        /// <summary>
        /// Marks every step with this id as done without executing anything, unlike
        /// FinishSingleStep.
        /// </summary>
        public void SetStepFinishState(int stepId)
        {
            for (int i = 0; i < _stepList.Count; i++)
            {
                if (_stepList[i].Id == stepId)
                {
                    _stepList[i].isDone = true;
                }
            }
        }

        /// <summary>
        /// Marks the step done and moves on. When no step is left, ExcuteNextStep ends the
        /// execution and resumes automatic tasking.
        /// </summary>
        public void FinishSingleStep(int stepId)
        {
            for (int i = 0; i < _stepList.Count; i++)
            {
                if (_stepList[i].Id == stepId)
                {
                    _stepList[i].isDone = true;
                }
            }
            ExcuteNextStep();
        }

        /// <summary>
        /// Step ids whose config is missing are skipped, so this list can be shorter than the
        /// configured one.
        /// </summary>
        void InitStepList(ConfigNewbieparagraph cfg)
        {
            _stepList = new List<NewbieGuideStep>();
            for (int i = 0; i < cfg.stepList.Count; i ++)
            {
                var cfgStep = ConfigManager.GetConfig<ConfigNewbiestep>(cfg.stepList[i]);
                if (cfgStep != null)
                {
                    _stepList.Add(NewbieGuideStep.Prase(cfgStep, cfg.ID));
                }
            }
        }

        /// <summary>
        /// Only clears isDone; the executing flag and the auto-task pause stay as they are.
        /// </summary>
        public void ResetStepFinishState()
        {
            for (int i = 0; i < _stepList.Count; i ++)
            {
                _stepList[i].isDone = false;
            }
        }

        public bool isFinish
        {
            get
            {
                for (int i = 0; i < _stepList.Count; i++)
                {
                    if (!_stepList[i].isDone)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Shared entry point for all event handlers and for the model's recheck. The order
        /// matters. Conditions are checked first. isExcuting is set before the pre-options and the
        /// step run, so triggers that arrive during execution are rejected. Automatic tasking is
        /// paused before the step executes when the next step's guideType is 0.
        /// </summary>
        public void CheckConditionMatchAndExcute()
        {
            if (!CheckConditionMatch())
            {
                return;
            }

            switch (newbieparagraphCfg.autoCommit)
            {
                case 0:
                    isExcuting = true;
                    break;
                default:
                    break;
            }
            //做一些引导进行时的出现或隐藏的逻辑
            DoPreOption();
            //如果当前步骤是需要强制停止自动任务，就强制停止
            var step = GetNextStep();
            if (step.stepCfg.guideType == 0)
            {
                StopAutoTask();
            }
            var nextStep = ExcuteNextStep();
            // The model remembers this paragraph as the last one when its first step has guideType
            // 2, and clears it otherwise. An empty step list leaves the model untouched.
            if (_stepList.Count > 0)
            {
                var currentStep = _stepList[0];
                if (currentStep != null && currentStep.stepCfg != null && currentStep.stepCfg.guideType == 2)
                {
                    this._newBieGuideModel.lastNewbieGuideParagraph = this;
                }
                else
                {
                    this._newBieGuideModel.lastNewbieGuideParagraph = null;
                }
            }
        }

        void DoPreOption()
        {
            for (int i = 0; i < _preOptionList.Count; i++)
            {
                _preOptionList[i].DoPreOption();
            }
        }

        /// <summary>
        /// Returns the step it started, or null once all steps are done.
        /// </summary>
        NewbieGuideStep ExcuteNextStep()
        {
            NewbieGuideStep step = GetNextStep();
            if (step != null)
            {
                // Skills listed in filterSkill are taken off the model's forbid list before the
                // step runs.
                if (filterSkill != null && filterSkill.Count > 0)
                {
                    ModelManager.Get<NewbieGuideModel>().RemoveForbidList(filterSkill);
                }
                step.Excute();
            }
            else
            {
                isExcuting = false;
                ResetAutoTask();
            }
            return step;
        }

        /// <summary>
        /// Resumes automatic tasking only if StopAutoTask set the flag for this paragraph.
        /// </summary>
        void ResetAutoTask()
        {
            if (stopAutoTask)
            {
                stopAutoTask = false;
                var taskModel = ModelManager.Get<TaskModel>();
                taskModel.taskItemInfoList.stopAutoTask = false;
            }
        }

        /// <summary>
        /// Does nothing without a main role or in a battle scene. In that case stopAutoTask stays
        /// false and ResetAutoTask later has nothing to undo. The role's movement is stopped only
        /// when its rest_state is 0.
        /// </summary>
        void StopAutoTask()
        {
            var role = RoleControl.MainRole;
            if (role == null)
            {
                return;
            }
            if (SceneControl.IsInBattleScene)
            {
                return;
            }
            stopAutoTask = true;
            if (role.RoleBaseData.SyncData.rest_state == 0)
            {
                role.StopMove();
            }
            var taskModel = ModelManager.Get<TaskModel>();
            taskModel.taskItemInfoList.StopAutoNextTask();
        }

        NewbieGuideStep GetNextStep()
        {
            for (int i = 0; i < _stepList.Count; i++)
            {
                if (!_stepList[i].isDone)
                {
                    return _stepList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false while executing, when any condition fails, or when the config's Fight is 0
        /// and the player is in a battle scene. That last case also logs and shows a tip.
        /// </summary>
        bool CheckConditionMatch()
        {
            if (isExcuting)
            {
                return false;
            }
            for (int i = 0; i < _conditionsList.Count; i++)
            {
                if (!_conditionsList[i].Check())
                {
                    return false;
                }
            }
			if (newbieparagraphCfg.Fight == 0 && SceneControl.IsInBattleScene)
			{
                UnityEngine.Debug.Log(LanguageManager.GetWord(18047) + "任务片段：" + newbieparagraphCfg.ID);
                QuickTips.ShowMsg(LanguageManager.GetWord(18047));
				return false;
			}
            return true;
        }
        
        /// <summary>
        /// Each handler below follows the same pattern: it returns unless the event set contains
        /// its event, then runs the full check.
        /// </summary>
        public void UpdateNewbieState()
        {
            if (!_eventsets.Contains(EventEnum.OnNewbieGuideChooseState))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void UpdateLevel()
        {
            if (!_eventsets.Contains(EventEnum.OnChangeMyLevel))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnWndOpen()
        {
            if (!_eventsets.Contains(EventEnum.onWndOpen))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnSceneLoaded()
        {
            if (!_eventsets.Contains(EventEnum.onSceneLoaded))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnWndLoadingHide()
        {
            if (!_eventsets.Contains(EventEnum.onWndLoadingHide))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnGuildInfoUpdate()
        {
            if (!_eventsets.Contains(EventEnum.OnSelfGuildDataUpdate))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnAcceptTask()
        {
            if (!_eventsets.Contains(EventEnum.OnTaskItemInfoAdd))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnNewBieGuideFinish()
        {
            if (!_eventsets.Contains(EventEnum.OnNewbieGuideStepFinish))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }
        public void OnFinishTask()
        {
            if (!_eventsets.Contains(EventEnum.OnTaskItemInfoRemove))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }
        public void OnAddedTaskToPanelDone()
        {
            if (!_eventsets.Contains(EventEnum.OnAddedTaskToPanelDone))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnStoryEnd()
        {
            if (!_eventsets.Contains(EventEnum.OnStoryEndEd))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnInSkillMove()
        {
            if (!_eventsets.Contains(EventEnum.OnGuideInSkillMove))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnMonsterCreate()
        {
            if (!_eventsets.Contains(EventEnum.OnMonterCreated))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnMonsterHpUpdate()
        {
            if (!_eventsets.Contains(EventEnum.onCharHpUpdate))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnSkillDataInit()
        {
            if (!_eventsets.Contains(EventEnum.OnSkillDataInit))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnDoTask()
        {
            if (!_eventsets.Contains(EventEnum.DoTask))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnAllOpenFunctionAnimationFinish()
        {
            if (!_eventsets.Contains(EventEnum.onAllOpenFunctionAnimationFinish))
            {
				return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnAddItem()
        {
            if (!_eventsets.Contains(EventEnum.OnAddItemToDisplaySystem))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnDungeonidChange()
        {
            if (!_eventsets.Contains(EventEnum.OnDungeonIdChange))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }

        public void OnOpenNewFunction()
        {
            if (!_eventsets.Contains(EventEnum.OnOpenNewFunction))
            {
                return;
            }
            CheckConditionMatchAndExcute();
        }
    }
}
