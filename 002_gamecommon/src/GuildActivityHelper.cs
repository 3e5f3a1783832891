/*
 * Maps each guild activity type to the client action that starts it. The constructor loads every
 * guild activity config into a lookup keyed by type. It then builds handlers that check level,
 * activity time or guild role, show a tip when a check fails, and otherwise open a window, walk to
 * an NPC or enter a scene. Do runs the handler for a type, and types without one go to the Lua
 * layer.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

public class GuildActivityHelper
{
	private GuildModel _guildModel;

	/// <summary>
	/// Guild activity configs keyed by their Type; the Robber handler reads its world level
	/// requirement from here.
	/// </summary>
	private readonly Dictionary<GuildActivityType, ConfigGuildactivity> _guildActivityMap;
	/// <summary>
	/// Built once in the constructor; a type missing here is passed on to Lua by Do.
	/// </summary>
	private readonly Dictionary<GuildActivityType, Action> _onHandleActivityMap;

	public GuildActivityHelper()
	{
		_guildModel = ModelManager.Get<GuildModel>();

		_guildActivityMap = new Dictionary<GuildActivityType, ConfigGuildactivity>();
		ConfigManager.GetConfigs<ConfigGuildactivity>().Cast<ConfigGuildactivity>().Foreach(v =>
		{
			// Dictionary.Add throws on a repeated key, so each config row must carry a distinct
			// Type.
			_guildActivityMap.Add((GuildActivityType) v.Type, v);
		});

		_onHandleActivityMap = new Dictionary<GuildActivityType, Action>
		{
			{
				GuildActivityType.Robber, () =>
				{
					// The indexer needs a Robber row in the config; without one it throws
					// KeyNotFoundException before any tip is shown.
					if (ModelManager.Get<WorldLevelModel>().WorldLevel < _guildActivityMap[GuildActivityType.Robber].WorldLevel)
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(25005));
						return;
					}
					// 盗贼剿灭
					ModelManager.Get<GuildModel>().GoToGuildScene(null);
				}
			},
			{
				GuildActivityType.Activation, () =>
				{
					// 限时QA
					UIManager.Instance.ShowWnd<WndGuildActivation>();
				}
			},
			{
				GuildActivityType.GuildBoss, () =>
				{
					// Outside the activity window only the error tip shows. Inside it, a boss
					// already called sends the player to the boss NPC. Otherwise only guild
					// managers walk to the manager NPC and other members get a tip.
					bool activityTime = ModelManager.Get<DailyActivitesModel>().IsInActivityTime(17, 0);
					if (activityTime)
					{
						// 召唤BOSS
						bool hasCalled = ModelManager.Get<GuildBossModel>().HasCalledBoss;
						if (hasCalled)
						{
							// 去召唤npc
							WalkUtil.WalkToNpcByWnd(GuildBossModel.NPC_GUILD_BOSS);
							return;
						}

						// 剿灭BOSS
						bool isGuildManager = ModelManager.Get<GuildModel>().IsGuildManager;
						if (isGuildManager)
						{
							// 去召唤npc
							WalkUtil.WalkToNpcByWnd(GuildBossModel.NPC_GUILD_MANAGER);
							return;
						}

						QuickTips.ShowMsg(25204);
					}
					else
					{
						QuickTips.ShowMsg(LanguageManager.GetError(460010));
					}
				}
			},
			{
				GuildActivityType.GuildReward, () =>
				{
					// The level gate and the accept call use the same daily activity id, so the
					// minimum level shown belongs to the activity being accepted.
					var expeditionStrategyCfg = ConfigManager.GetConfig<ConfigDailyactivites>(34);
					if (RoleControl.SelfData.SyncData.player.level < expeditionStrategyCfg.MinLevel)
					{
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000963), expeditionStrategyCfg.MinLevel));
						return;
					}
					ModelManager.Get<DailyActivitesModel>().DoAceptActivity(34, Vector3.zero);
				}
			},
			{
				GuildActivityType.GuildBattle, () =>
				{
					// 帮派领土战
					UIManager.Instance.ShowWnd<WndGuildManorInfo>();
				}
			},
			{
				GuildActivityType.GuildChuanGong, () =>
				{
					// 帮派传功
					ControlManager.Get<GuildControl>().GotoGuildChuangongNpc();
				}
			},
			{
				GuildActivityType.GuildTask, () =>
				{
					int roleLevel = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
					var guildTaskCfg = ConfigManager.GetConfig<ConfigDailyactivites>(56);
					if (guildTaskCfg.MinLevel > roleLevel)
					{
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000964), guildTaskCfg.MinLevel));
						return;
					}
					// 帮派周常任务
					UIManager.Instance.ShowWnd<WndGuildTask>();
				}
			},
			{
				(GuildActivityType) 10008, () =>
				{
					// 帮派篝火
					if (_guildModel.CanGuildBonfire())
					{
						_guildModel.GoToGuildScene();
					}
				}
			},
			{
				GuildActivityType.SoulSkill, () =>
				{
					// 魂技学习
					if (RoleControl.SelfData.SyncData.player.level < SkillLearnUtil.SOUL_RULE_OPEN_LEVEL)
					{
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000965), SkillLearnUtil.SOUL_RULE_OPEN_LEVEL));
						return;
					}
					// The window is given argument 1 before SwitchWnd puts it in place of the
					// guild window; LifeSkill below takes the same path behind a fixed level of
					// 20.
					WndSkillLearn wndSkillLearn = ViewManager.Get<WndSkillLearn>();
					wndSkillLearn.Show(1);
					WndBase.SwitchWnd(ViewManager.Get<WndGuild>(), wndSkillLearn, false);
				}
			},
			{
				GuildActivityType.LifeSkill, () =>
				{
					// 生活技能学习
					if (RoleControl.SelfData.SyncData.player.level < 20)
					{
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000966), 20));
						return;
					}
					WndSkillLearn wndSkillLearn = ViewManager.Get<WndSkillLearn>();
					wndSkillLearn.Show(1);
					WndBase.SwitchWnd(ViewManager.Get<WndGuild>(), wndSkillLearn, false);
				}
			},
			{
				(GuildActivityType) 20003, () =>
				{
					// 帮派送礼
					if (!_guildModel.IsInGuildByData())
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(1000967));
						return;
					}
					// Place 1 opens the sending window; any other place only makes the check
					// window visible.
					if (_guildModel.GetPlace() == 1)
					{
						// 长老送礼
						UIManager.Instance.ShowWnd<WndGuildSendGift>();
					}
					else
					{
						// 玩家查看
						ViewManager.Get<WndGuildGiftCheck>().IsVisible = true;
					}
				}
			},
			{
				GuildActivityType.GuildSalary, () =>
				{
					// 帮派工资
					UIManager.Instance.ShowWnd<WndGuildSalary>();
				}
			},
			{
				GuildActivityType.GuildShop, () =>
				{
					// 帮派商店
					UIManager.Instance.GetWndIntance<WndStore>().Show(1, 2, 1203);
				}
			},
			{
				GuildActivityType.GuildRedPackage, () =>
				{
					// 帮派红包
					UIManager.Instance.ShowWnd<WndRedPackage>();
				}
			},
			{
				GuildActivityType.MasterBudo, () =>
				{
					// Entering the battle is tried if any of the three activity times is active;
					// the guild window is then hidden only for the second id, after the enter
					// call.
					if (ModelManager.Get<DailyActivitesModel>().IsInActivityTime(58, 0) ||
						ModelManager.Get<DailyActivitesModel>().IsInActivityTime(67, 0) ||
						ModelManager.Get<DailyActivitesModel>().IsInActivityTime(62, 0))
					{
						ControlManager.Get<MasterBudoControl>().DoEnterMasterBudoBattle();
					}
					if (ModelManager.Get<DailyActivitesModel>().IsInActivityTime(67, 0))
					{
						UIManager.Instance.HideWnd<WndGuild>();
					}
				}
			},
			{
				GuildActivityType.GuildWeekTask, () =>
				{
					// A flag of 0 walks to the NPC named by daily activity config 20; any other
					// value shows a tip and sets the operation type before calling AutoNextTask.
					if (ModelManager.Get<TaskModel>().weekTaskLinkFlag == 0)
					{
						var npcId = ConfigManager.GetConfig<ConfigDailyactivites>(20).NpcId;
						WalkUtil.WalkToNpcByWnd(npcId);
					}
					else
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(1000548));
						var taskHelper = ModelManager.Get<TaskModel>();
						taskHelper.taskItemInfoList.curOperationTaskType = 215;
						taskHelper.taskItemInfoList.AutoNextTask(1f);
					}
				}
			}
		};
	}

	public void Do(GuildActivityType type)
	{
		Action action;
		// Unhandled types are passed to LuaManager by their integer value.
		if (_onHandleActivityMap.TryGetValue(type, out action))
		{
			action.Invoke();
		}
		else
		{
			LuaManager.Instance.ShowByConfigGuildactivityType((int)type);
		}
	}
}
