/*
 * Turns a guide condition, read as a list of strings whose first entry is a numeric type code,
 * into an object that can say whether the condition holds right now. The static Get factory maps
 * the code to a subclass, strips the code off and hands the remaining strings to SetParams, so
 * each subclass's Check reads its own arguments from conditionParam starting at index 0. Each
 * subclass also reports, through eventEnum, the game event it is tied to; these names match events
 * that NewBieGuideControl registers, and the base class reports None. Check reads live role,
 * scene, task, bag and guide state, and a few checks also change game state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace NewBieGuide
{
    /// <summary>
    /// 执行新手引导前的判定条件
    /// </summary>
    public class NewbieGuideCondition
    {
        /// <summary>
        /// 条件相关类型
        /// </summary>
        enum GuideConditionType
        {
            /// <summary>
            /// Each value is the code Get reads from the first string of a condition list; a code
            /// with no case in Get yields a plain NewbieGuideCondition whose Check always passes.
            /// </summary>
            level = 1,// 人物等级
            battleScene = 2,// 场景类型
            story = 3,// 剧情
            createMonster = 4, // 创建怪物
            enterArea = 5,//进入区域
            enterCopy = 6,//进入副本
            guideParapraphFinish = 7,//前置引导步骤结束
            openFunction = 8,//功能开启
            openWnd = 9,//开启窗口
            guideScene = 10,//进入教学场景
            inGuild = 11,//加入公会
            isNewbie = 12,//是否选择了新手
            hasPartner = 13,//是否创建了伙伴
            /// <summary>
            /// In Get, codes 14 to 21 select the monster-HP, skill-data, selected-task,
            /// function-animation, new-item, newbie-scene-loaded, task-removed and task-panel
            /// conditions.
            /// </summary>
            onMonsterHpUpdate = 14,
            onSkillDataInit = 15,
            onTaskId = 16,
            onOpenFunctionAniFinish = 17,
            onAddItem = 18,
            onNewerFirstLoadedScene = 19,
            onTaskItemInfoRemove = 20,
            OnAddedTaskToPanelDone = 21
        }

        /// <summary>
        /// 参数内容
        /// </summary>
        protected List<string> conditionParam;

        /// <summary>
        /// Stores the list reference itself; Get passes a fresh copy without the type code, so
        /// index 0 in a subclass is its first real argument.
        /// </summary>
        public void SetParams(List<string> param)
        {
            conditionParam = param;
        }
        /// <summary>
        /// Names the event this condition is tied to; the base class and any subclass that does not
        /// override it, such as the partner condition, report None.
        /// </summary>
        public virtual EventEnum eventEnum
        {
            get { return EventEnum.None; }
        }
        /// <summary>
        /// Default with no requirement: always true, which is also what an unknown type code
        /// produces.
        /// </summary>
        public virtual Boolean Check()
        {
            return true;
        }

        /// <summary>
        /// True only when the local player's data exists all the way down to SyncData.player, so
        /// later reads of the player level do not hit a null reference.
        /// </summary>
        protected bool CheckRole()
        {
            if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null || RoleControl.SelfData.SyncData.player == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 工厂方法
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static NewbieGuideCondition Get(List<string> condition)
        {
            // An empty list throws here because index 0 is read before anything else. Example:
            // ["1", "20"] gives code 1, which selects the level condition.
            GuideConditionType conditionType = (GuideConditionType)(StringUtil.Str2Int(condition[0]));
            NewbieGuideCondition result;
            switch (conditionType)
            {
                case GuideConditionType.level:
                    result = new NewbieGuideConditionLevel();
                    break;
                case GuideConditionType.battleScene:
                    result = new NewbieGuideConditionBattleScene();
                    break;
                case GuideConditionType.createMonster:
                    result = new NewbieGuideConditionMonster();
                    break;
                case GuideConditionType.story:
                    result = new NewbieGuideConditionStory();
                    break;
                case GuideConditionType.enterArea:
                    result = new NewbieGuideConditionEnterArea();
                    break;
                case GuideConditionType.enterCopy:
                    result = new NewbieGuideConditionEnterCopy();
                    break;
                case GuideConditionType.guideParapraphFinish:
                    result = new NewbieGuideConditionParaFinish();
                    break;
                case GuideConditionType.openFunction:
                    result = new NewbieGuideConditionOpenFunction();
                    break;
                case GuideConditionType.openWnd:
                    result = new NewbieGuideConditionOpenWnd();
                    break;
                case GuideConditionType.guideScene:
                    result = new NewbieGuideConditionGuideScene();
                    break;
                case GuideConditionType.inGuild:
                    result = new NewbieGuideConditionGuild();
                    break;
                case GuideConditionType.isNewbie:
                    result = new NewbieGuideConditionChooseNewbie();
                    break;
                case GuideConditionType.hasPartner:
                    result = new NewbieGuideConditionHasPartner();
                    break;
                case GuideConditionType.onMonsterHpUpdate:
                    result = new NewbieGuideConditionMonsterHp();
                    break;
                case GuideConditionType.onSkillDataInit:
                    result = new NewbieGuideCondtionSkillDataInit();
                    break;
                case GuideConditionType.onTaskId:
                    result = new NewbieGuideConditionTask();
                    break;
                case GuideConditionType.onOpenFunctionAniFinish:
                    result = new NewbieGuideCondtionOpenFunctionAnimationFinish();
                    break;
                case GuideConditionType.onAddItem:
                    result = new NewbieGuideCondtionOpenFunctionAddItem();
                    break;
                case GuideConditionType.onNewerFirstLoadedScene:
                    result = new NewbieGuideCondtionOpenFunctionOnNewerFirstLoadedScene();
                    break;
                case GuideConditionType.onTaskItemInfoRemove:
                    result = new NewbieGuideCondtionFinishTask();
                    break;
                case GuideConditionType.OnAddedTaskToPanelDone:
                    result = new NewbieGuideCondtionAddedTaskToPanel();
                    break;
                default:
                    result = new NewbieGuideCondition();
                    break;
            }
            // Copies the list before removing the code, so the caller's list is left unchanged;
            // for ["1", "20"] the condition receives ["20"].
            List<string> middleResult = new List<string>(condition);
            middleResult.RemoveAt(0);
            result.SetParams(middleResult);
            return result;
        }
    }
    /// <summary>
    /// 级别条件
    /// </summary>
    class NewbieGuideConditionLevel : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnChangeMyLevel; }
        }
        /// <summary>
        /// Fails on a missing or non-numeric level, a missing player, or the teaching map;
        /// otherwise the level must match exactly, so a parameter of 20 passes at level 20 but not
        /// at 21.
        /// </summary>
        public override bool Check()
        {
            if (conditionParam.Count == 0)
            {
                return false;
            }

            int level = -1;
            if (!int.TryParse(conditionParam[0], out level))
            {
                return false;
            }

            if (!CheckRole())
            {
                return false;
            }

            //由于新手教学系统中自己可刷新出指定等级的怪物，会导致进入怪范围后直接完成战斗引导
            if (SceneControl.IsGuileID_FIRST_MAP9998Scene)
            {
                return false;
            }

            return level == RoleControl.SelfData.SyncData.player.level;
        }
    }
    /// <summary>
    /// 打开窗口条件
    /// </summary>
    class NewbieGuideConditionOpenWnd : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.onWndOpen; }
        }

        public override bool Check()
        {
            // The only argument is a window name; an object that is not a WndBase is treated like
            // a missing window.
            string wndName = conditionParam[0];
            WndBase wnd = ViewManager.Get(wndName) as WndBase;
            if (wnd == null)
            {
                return false;
            }

            // Both the visible flag and a created game object are required, so a window flagged
            // visible before its object exists still fails.
            return wnd.IsVisible && wnd.CachedGo != null;
        }
    }
    /// <summary>
    /// 检测加入公会
    /// </summary>
    class NewbieGuideConditionGuild : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnSelfGuildDataUpdate; }
        }

        public override bool Check()
        {
            // Reads no arguments; passes whenever the guild model reports membership.
            return ModelManager.Get<GuildModel>().IsInGuildByData();
        }
    }
    /// <summary>
    /// 打开新模块
    /// </summary>
    class NewbieGuideConditionOpenFunction : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnOpenNewFunction; }
        }
        public override bool Check()
        {
            string moduleName = conditionParam[0];
            // The module name must be in the opened-function list and the player must be outside a
            // battle scene; inside battle this fails even for an opened function.
            return !SceneControl.IsInBattleScene && OpenFunctionUIManager.Instance.hadOpenedFunction.Contains(moduleName);
        }
    }
    /// <summary>
    /// 场景类型判断
    /// </summary>
    class NewbieGuideConditionBattleScene : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.onSceneLoaded; }
        }
        public override bool Check()
        {
            if (!CheckRole())
            {
                return false;
            }

            int type = -1;
            if (!int.TryParse(conditionParam[0], out type))
            {
                return false;
            }

            // Argument 0 means any scene, 1 only outside battle, 2 only in battle; any other
            // number, like a non-numeric argument, fails.
            if (type == 0)
            {
                return true;
            }
            else if (type == 1)
            {
                return !SceneControl.IsInBattleScene;
            }
            else if (type == 2)
            {
                return SceneControl.IsInBattleScene;
            }
            return false;
        }
    }
    /// <summary>
    /// 剧情条件
    /// </summary>
    class NewbieGuideConditionStory : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnStoryEndEd; }
        }
        public override bool Check()
        {
            // Ignores its arguments and always passes; only the story-end event it names sets it
            // apart.
            return true;
        }
    }
    /// <summary>
    /// 创建怪物
    /// </summary>
    class NewbieGuideConditionMonster : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnMonterCreated; }
        }
        public override bool Check()
        {
            // The argument is a monster template id; the check passes while RoleControl finds any
            // monster of that template.
            int templateId = StringUtil.Str2Int(conditionParam[0]);
            RoleMonster m = ControlManager.Get<RoleControl>().GetMonsterByTemplateId(templateId);
            return null != m;
        }
    }
    /// <summary>
    /// 技能数据初始化完
    /// </summary>
    class NewbieGuideCondtionSkillDataInit : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnSkillDataInit; }
        }
        public override bool Check()
        {
            // Reads constant entry 140009, uses its value as an artifact level, and passes when
            // the main role already has the skill listed for that level; a missing main role
            // fails.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(140009);
            int defaultLevel = (int)config.ConstValue;
            ConfigArtifactupgrade temp = ModelManager.Get<ArtifactModel>().GetArtifactDataByLevel(defaultLevel) as ConfigArtifactupgrade;
            RoleSelf me = RoleControl.MainRole;
            if (me != null && me.HasSkill(temp.SkillId))
            {
                return true;
            }
            return false;
        }
    }
    class NewbieGuideCondtionOpenFunctionAnimationFinish : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.onAllOpenFunctionAnimationFinish; }
        }
        public override bool Check()
        {
            bool result = false;
            // The argument is a ConfigMainui id, not a module name; it is resolved to moduleName
            // and passes once that name is in the opened-function list. Unlike the open-function
            // condition, battle scenes are not excluded, and an unknown id fails.
            int left6moduleId = StringUtil.Str2Int(conditionParam[0]);
            ConfigMainui left6ModuleData = ConfigManager.GetConfig<ConfigMainui>(left6moduleId);
            if (left6ModuleData != null)
            {
                int index = OpenFunctionUIManager.Instance.hadOpenedFunction.IndexOf(left6ModuleData.moduleName);
                if (index > -1)
                {
                    result = true;
                }
            }
            return result;
        }
    }
    class NewbieGuideCondtionOpenFunctionAddItem : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnAddItemToDisplaySystem; }
        }
        public override bool Check()
        {
            bool result = false;
            // The argument is an item id; passes only when the bag holds such an item and its slot
            // is still marked as new.
            int findItemID = StringUtil.Str2Int(conditionParam[0]);
            BagModel bagModel = ModelManager.Get<BagModel>();
            ItemInfo addItem = bagModel.Pack.GetItemByItemID((uint)findItemID);
            if (addItem != null && bagModel.IsNewItem(addItem.slot))
            {
                result = true;
            }
            return result;
        }
    }
    class NewbieGuideCondtionOpenFunctionOnNewerFirstLoadedScene : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.onWndLoadingHide; }
        }
        public override bool Check()
        {
            bool result = false;
            // Arguments are a paragraph id, then a scene id. Passes when the current scene is that
            // scene and the paragraph is not yet finished, so it stops passing once the paragraph
            // completes.
            int paragraphid = StringUtil.Str2Int(conditionParam[0]);
            int newbieSceneId = StringUtil.Str2Int(conditionParam[1]);
            bool isParagraphFinish = ModelManager.Get<NewbieGuideModel>().CheckGuideIsFinish(paragraphid);
            bool isNewerGuideParagraph = SceneControl.CurScene.SceneId == newbieSceneId;

            result = isNewerGuideParagraph && !isParagraphFinish;

            return result;
        }
    }

    class NewbieGuideCondtionFinishTask : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnTaskItemInfoRemove; }
        }
        public override bool Check()
        {
            bool result = false;
            // Arguments are a paragraph id, then a task id; the task id must equal the task the
            // task model last finished.
            int paragraphid = StringUtil.Str2Int(conditionParam[0]);
            int taskid = StringUtil.Str2Int(conditionParam[1]);
            bool isParagraphFinish = ModelManager.Get<NewbieGuideModel>().CheckGuideIsFinish(paragraphid);
            TaskModel taskModel = ModelManager.Get<TaskModel>();
            VIPModel vipModel = ModelManager.Get<VIPModel>();
            bool vipcheck = true;
            // Only paragraph 76 adds a VIP requirement; for every other paragraph vipcheck stays
            // true.
            if(paragraphid == 76)
            {
                vipcheck = vipModel.isVip;
            }
            // Example: parameters ["76", "1001"] pass only when task 1001 was the last finished
            // task, paragraph 76 is unfinished and the player is VIP.
            result = taskModel.curFinishTaskID == taskid && !isParagraphFinish && vipcheck;
            return result;
        }
    }

    class NewbieGuideCondtionAddedTaskToPanel : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnAddedTaskToPanelDone; }
        }
        public override bool Check()
        {
            bool result = false;
            int paragraphid = StringUtil.Str2Int(conditionParam[0]);
            int taskid = StringUtil.Str2Int(conditionParam[1]);
            bool isParagraphFinish = ModelManager.Get<NewbieGuideModel>().CheckGuideIsFinish(paragraphid);
            TaskModel taskModel = ModelManager.Get<TaskModel>();
            VIPModel vipModel = ModelManager.Get<VIPModel>();
            bool vipcheck = true;
            // Same test as the task-removed condition, but vipcheck is never changed, so VIP
            // status never affects the result; this one is tied to the task-panel event instead.
            result = taskModel.curFinishTaskID == taskid && !isParagraphFinish && vipcheck;
            return result;
        }
    }



    /// <summary>
    /// 怪物血量
    /// </summary>
    class NewbieGuideConditionMonsterHp : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.onCharHpUpdate; }
        }
        public override bool Check()
        {
            bool result = false;
            // The argument is parsed as unsigned and then used as a template id, not as a unit id.
            uint currentMonsterUid = StringUtil.Str2UInt(conditionParam[0]);
            RoleMonster m = ControlManager.Get<RoleControl>().GetMonsterByTemplateId((int)currentMonsterUid);
            if (m != null)
            {
                double curHp = m.RoleBaseData.Life;
                double maxHp = m.RoleBaseData.MaxLife;
                // Example: life 40 of max 100 gives 0.4, which passes; 60 of 100 gives 0.6, which
                // fails. A max life of 0 yields NaN or infinity, and both fail the comparison.
                double percent = (float)curHp / maxHp;
                if (percent <= 0.5)
                {
                    result = true;
                    // Passing also sends the AI request with argument 1; this repeats on every
                    // call made while HP stays at or below half.
                    ModelManager.Get<NewbieGuideModel>().SendStopOrStartAI(1);
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
    }

    class NewbieGuideConditionParaFinish : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnNewbieGuideStepFinish; }
        }
        public override bool Check()
        {
            // Passes once the given paragraph is recorded as finished, which lets one paragraph
            // follow another.
            int paragraph = StringUtil.Str2Int(conditionParam[0]);
            return ModelManager.Get<NewbieGuideModel>().CheckGuideIsFinish(paragraph);
        }
    }
    /// <summary>
    /// 检测是否进入新手演示场景
    /// </summary>
    class NewbieGuideConditionGuideScene : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.onSceneLoaded; }
        }
        public override bool Check()
        {
            // Reads no arguments; passes whenever the scene control reports the guide scene.
            return SceneControl.IsInGuideScene;
        }
    }
    /// <summary>
    /// 到达指定区域
    /// </summary>
    class NewbieGuideConditionEnterArea : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnGuideInSkillMove; }
        }
        public override bool Check()
        {
            // Setting Time.timeScale to 0 stops time-scaled movement and animation in Unity; this
            // happens on every call, and nothing in this method restores it before it passes.
            UnityEngine.Time.timeScale = 0;
            return true;
        }
    }
    /// <summary>
    /// 是否已有伙伴
    /// </summary>
    class NewbieGuideConditionHasPartner : NewbieGuideCondition
    {
        public override bool Check()
        {
            // Never passes and keeps the base event None, so this condition is never met.
            return false;
        }
    }
    /// <summary>
    /// 副本ID
    /// </summary>
    class NewbieGuideConditionEnterCopy : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnDungeonIdChange; }
        }
        public override bool Check()
        {
            int dungeonid = StringUtil.Str2Int(conditionParam[0]);
            // Compares the argument with the dungeon id stored in the player's self settings.
            return RoleControl.SelfData.SyncData.syncselfset.dungeonid == dungeonid;
        }
    }
    /// <summary>
    /// 是否选择了新手
    /// </summary>
    class NewbieGuideConditionChooseNewbie : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.OnNewbieGuideChooseState; }
        }

        public override bool Check()
        {
            // Reads no arguments; passes only while the guide model's master state is Newbie.
            return ModelManager.Get<NewbieGuideModel>().masterState == NewBieMasterState.Newbie;
        }
    }
    /// <summary>
    /// 普通任务--任务ID
    /// </summary>
    class NewbieGuideConditionTask : NewbieGuideCondition
    {
        public override EventEnum eventEnum
        {
            get { return EventEnum.DoTask; }
        }
        public override bool Check()
        {
            // Passes when any task is selected and the task id last sent with the DoTask event,
            // kept in NewBieGuideControl.curGuideTaskId, equals the argument; the selected task
            // itself is not compared.
            int taskid = StringUtil.Str2Int(conditionParam[0]);
            if (ModelManager.Get<TaskModel>().curSelectedTaskInfo != null)
            {
                int goTaskID = NewBieGuideControl.curGuideTaskId;
                return goTaskID == taskid;
            }
            return false;
        }
    }
}
