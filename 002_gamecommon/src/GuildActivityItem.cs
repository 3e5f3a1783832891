/*
 * Renders one row of the guild activity list from a ConfigGuildactivity entry and forwards its
 * button press to the guild model's activity helper. SetData fills the text and icon, then calls
 * Update. Update enables the button, sets the red dot from whether the activity has started, and
 * then runs the action that ReadyDic registered for the row's type. Each action sets the button's
 * gray state, and some also set its label, the red dot or the description. The actions read other
 * models when they run, so the row shows state as of the last SetData call.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class GuildActivityItem : BaseItemView, IDisposable
{
    private readonly GuildModel _guildModel;
    private readonly GuildActivityHelper _guildActivityHelper;

    private ButtonHelper _btnGet;
    private ConfigGuildactivity _config;
    private Text _des;
    private IconHelper _icon;
    private Image _imgMoney;
    private Image _imgMoneyBg;
    private Image _imgReddot;
    private int _limitLevel;
    private Text _name;
    /// <summary>
    /// Maps each activity type to a list of update actions; Update only ever runs the first action
    /// of a list.
    /// </summary>
    private Dictionary<GuildActivityType, List<Action>> _onHandleUpdateMap;
    private Text _txtMoney;

    public GuildActivityItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {
        // InitView runs before the readonly model fields are assigned; this works because the
        // delegates built by ReadyDic only read _guildModel later, when Update runs.
        InitView();
        _guildModel = ModelManager.Get<GuildModel>();
        _guildActivityHelper = _guildModel.ActivityHelper;
    }

    /// <summary>
    /// Releases the two helpers created in InitView.
    /// </summary>
    public void Dispose()
    {
        _btnGet.Dispose();
        _icon.Dispose();
    }

    protected sealed override void InitView()
    {
        base.InitView();
        go.RaycastEnabled("bg");
        _btnGet = new ButtonHelper(go.Search("btnGet"));
        _icon = new IconHelper(go.Search("icon"), true);
        _btnGet.SetClickEvent(OnBtnClick);
        _btnGet.GetEffect();

        _name = go.Search<Text>("name");
        _des = go.Search<Text>("des");

        _txtMoney = go.Search<Text>("money");
        _imgMoney = go.Search<Image>("moneyIcon");
        _imgMoneyBg = go.Search<Image>("moneyBg");
        _imgReddot = go.Search<Image>("redPoint");
        ReadyDic();
    }

    /// <summary>
    /// Must be called before the row shows anything, since Update returns early while _config is
    /// null.
    /// </summary>
    public void SetData(ConfigGuildactivity config)
    {
        _config = config;
        go.name = "item_" + config.Type;
        _btnGet.SetName(config.Button);
        _icon.SetIcon(config.BundleName, config.IconName, false);
        _name.text = config.Title;

        // For GuildBoss the description placeholders are {0} ActTimesPerWeek minus
        // callBossLeftTimes, {1} the colored prestige and {2} the cost; with 3 and 1, {0} is 2,
        // and with prestige 80 against cost 100 the first color is used because prestige falls
        // short.
        if (config.Type == (int)GuildActivityType.GuildBoss)
        {
            var guildBossMdl = ModelManager.Get<GuildBossModel>();
            var guildMdl = ModelManager.Get<GuildModel>();
            var guildlvlCfg = ConfigManager.GetConfig<ConfigGuildlevelconfig>(guildMdl.selfGuildData.guild_level);
            var usedTime = guildBossMdl.callBossLeftTimes;
            var leftTime = guildlvlCfg.ActTimesPerWeek - usedTime;
            var selfPrestige = guildMdl.selfGuildData.prestige;

            var cost = guildBossMdl.GetGuildBossCost(guildBossMdl.bossId, usedTime);
            var str = $"<color=#{(selfPrestige < cost ? "b50d0d" : "153a60")}>{selfPrestige}</color>";
            // Both "|" and the literal two-character sequence backslash n in the config text
            // become real line breaks before formatting.
            _des.text = string.Format(config.desc.Replace("|", "\n").Replace("\\n", "\n"), leftTime, str, cost);
        }
        else
        {
			_des.text = config.desc.Replace("|", "\n").Replace("\\n", "\n");
        }
        _limitLevel = config.WorldLevel;
        // The money text, icon and background only show when is_coin equals 1.
        ShowMoneyIcon(config.is_coin == 1);
        Update();
    }

    private void ShowMoneyIcon(bool isShow)
    {
        _txtMoney.SetActive(isShow);
        _imgMoney.SetActive(isShow);
        _imgMoneyBg.SetActive(isShow);
    }

    private void Update()
    {
        if (_config == null)
        {
            return;
        }

        // The red dot defaults to whether the activity has started; some type actions below
        // overwrite it, so this must run before them.
        if (_imgReddot)

            _imgReddot.SetActive(_guildModel.HasActivityAlreadyStarted((GuildActivityType)_config.Type));

        // The button is re-enabled on every update, and the type action then sets its gray state.
        _btnGet.SetEnabled(true);
        var type = (GuildActivityType)_config.Type;
        List<Action> funcList;

        if (_onHandleUpdateMap.TryGetValue(type, out funcList) && funcList.Count > 0)
        {
            funcList[0]();
        }
        else
        {
            // With no registered action the button stays enabled with whatever name and gray state
            // it already had.
            Log.LogError($"cound not found updateFunction of GuildActivityType = [{type}]");
        }
    }

    /// <summary>
    /// Clicks before SetData do nothing; otherwise the helper dispatches on the activity type.
    /// </summary>
    private void OnBtnClick()
    {
        if (_config == null)
        {
            return;
        }

        var type = (GuildActivityType)_config.Type;
        _guildActivityHelper.Do(type);
    }

    private void ReadyDic()
    {
        _onHandleUpdateMap = new Dictionary<GuildActivityType, List<Action>>
        {
            {
                GuildActivityType.Robber, new List<Action>
                {
                    delegate
                    {
                        // Gray while the world level is below the config's WorldLevel stored in
                        // _limitLevel.
                        _btnGet.SetGray(ModelManager.Get<WorldLevelModel>().WorldLevel < _limitLevel);
                    }
                }
            },
            {
                GuildActivityType.GuildRedPackage, new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(false);
                    }
                }
            },
            {
              GuildActivityType.Activation, new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(false);
                    }
                }
            },
            {
				GuildActivityType.GuildBoss, new List<Action>{
					delegate
				    {
						// Label defaults to 参加 with no red dot; the branches below switch to 召唤
						// when a call is possible.
						var guildBossMdl = ModelManager.Get<GuildBossModel>();

						var now = Util.GetServerTime();
						var destroyTime = guildBossMdl.BossDestoryTime - now;
						var dmgTime = guildBossMdl.BossInfoDamageTime - now;
						_btnGet.SetName("参加");
						_imgReddot.SetActive(false);
						// When all call conditions hold, an openable boss not yet called gives an
						// enabled 召唤 with a red dot; an already called boss stays enabled with a
						// red dot while either the destroy time or the damage time is still ahead
						// of server time, so a future destroy time keeps it enabled even if the
						// damage time has passed; otherwise it is gray.
						if (_guildModel.IsAllConditionFitForGuildBossCall())
						{
							var hasCalledBoss = ModelManager.Get<GuildBossModel>().HasCalledBoss;

							// 召唤boss入口
							if(_guildModel.CanOpenGuildBoss() && !hasCalledBoss){
								_btnGet.SetName("召唤");
								_btnGet.SetGray(false);
								_imgReddot.SetActive(true);
							}
							else if (hasCalledBoss) {
								var isGray =  destroyTime <= 0 && dmgTime <= 0;
								_btnGet.SetGray(isGray);
								_imgReddot.SetActive(!isGray);
							} else {
								_btnGet.SetGray(true);
								_imgReddot.SetActive(false);
							}
						}
						else
						{
							// 召唤boss入口
							if (_guildModel.CanOpenGuildBoss()) {
								_btnGet.SetName("召唤");
							}
							_btnGet.SetGray(true);
						}
					}
				}
            },
            {
                GuildActivityType.GuildReward, new List<Action>{
                    delegate
                    {
						// Gray when either the world level or the player level is below the limits
						// in daily activity config 34.
						var dailyCfg = ConfigManager.GetConfig<ConfigDailyactivites>(34);
                        _btnGet.SetGray(ModelManager.Get<WorldLevelModel>().WorldLevel < dailyCfg.worldLv
                        	|| RoleControl.SelfData.SyncData.player.level < dailyCfg.MinLevel);
                    }
                }
            },
            {
                GuildActivityType.GuildBattle, new List<Action>{
                    delegate
                    {
                    	// Open when either activity 19 or 60 is in its time window; outside both
                    	// it is gray with 参加, whatever the manor state.
                    	var isOpen= ModelManager.Get<DailyActivitesModel>().IsInActivityTime(actID: 19) ||
                    		 ModelManager.Get<DailyActivitesModel>().IsInActivityTime(actID: 60);

                    	if(!isOpen){
							_btnGet.SetGray(true);
							_btnGet.SetName("参加");
							return;
                    	}

						var manorMdl = ModelManager.Get<GuildManorModel>();
						var status = manorMdl.ActivityStatusHelper.GetGuildManorTimeVoNow();
						var isQualified = manorMdl.BattleHelper.IsQualified;

						var isFighting = manorMdl.BattleHelper.IsFighting;
						var isWin = manorMdl.BattleHelper.IsWin;

						// The checks below compare statuses with >=, so they rely on
						// GuildManorActivityStatus placing Published and Battle1Round1 before the
						// later stages they are meant to cover.
						Log.LogNormal($"vo = {status.Status}, nextStatusTime = {status.GetLeftTimeEnd()}, ServerDateTime = {Util.GetServerDataTime()}, isQualified = {isQualified}, isFighting = {isFighting}, isWin = {isWin}");
						//没有参战资格的，灰显，按钮显示请稍后重试
						if (status.Status >= GuildManorActivityStatus.Published && !isQualified)
						{
							_btnGet.SetGray(true);
							_btnGet.SetName(LanguageManager.GetWord(1000948));
							return;
						}
						//如果战斗开始了，并且没参战，没胜利的，灰显，按钮显示请稍后重试
						if (status.Status >= GuildManorActivityStatus.Battle1Round1 && !isFighting && !isWin)
						{
							_btnGet.SetGray(true);
							_btnGet.SetName(LanguageManager.GetWord(1000948));
							return;
						}

						// Battle round statuses use index 1 of the status's gray and name lists
						// when isWin is true, else index 0; the other listed statuses always use
						// index 0, and an unlisted status leaves the button enabled with its last
						// label. Example: Battle1Round2 with isWin true uses ButtonNameList[1].
						switch (status.Status)
                        {
							default:
								break;
                            case GuildManorActivityStatus.Rule:
                                _btnGet.SetGray(status.ButtonGrayList[0]);
                                _btnGet.SetName(status.ButtonNameList[0]);
                                break;
                            case GuildManorActivityStatus.Published:
								_btnGet.SetGray(status.ButtonGrayList[0]);
                                _btnGet.SetName(status.ButtonNameList[0]);
                                break;
							case GuildManorActivityStatus.Ready:
								_btnGet.SetGray(status.ButtonGrayList[0]);
                                _btnGet.SetName(status.ButtonNameList[0]);
                                break;
							case GuildManorActivityStatus.Battle1Round1:
								_btnGet.SetGray(status.ButtonGrayList[isWin ? 1 : 0]);
                                _btnGet.SetName(status.ButtonNameList[isWin ? 1 : 0]);
                                break;
							case GuildManorActivityStatus.Break1:
								_btnGet.SetGray(status.ButtonGrayList[0]);
                                _btnGet.SetName(status.ButtonNameList[0]);
                                break;
							case GuildManorActivityStatus.Battle1Round2:
								_btnGet.SetGray(status.ButtonGrayList[isWin ? 1 : 0]);
                                _btnGet.SetName(status.ButtonNameList[isWin ? 1 : 0]);
                                break;
							case GuildManorActivityStatus.Break2:
								_btnGet.SetGray(status.ButtonGrayList[0]);
                                _btnGet.SetName(status.ButtonNameList[0]);
                                break;
							case GuildManorActivityStatus.Battle2Round1:
								_btnGet.SetGray(status.ButtonGrayList[isWin ? 1 : 0]);
                                _btnGet.SetName(status.ButtonNameList[isWin ? 1 : 0]);
                                break;
                        }
                    }
                }
            },
            {
                GuildActivityType.GuildChuanGong,
                new List<Action>
                {
                    delegate
                    {
                        // Gray when CanGuildChuangong is false.
                        _btnGet.SetGray(!_guildModel.CanGuildChuangong());
                    }
                }
            },
            {
                GuildActivityType.GuildTask, new List<Action>
                {
                    delegate
                    {
                        // Gray while the main role's level is below MinLevel of daily activity
                        // config 56.
                        _btnGet.SetGray(ConfigManager.GetConfig<ConfigDailyactivites>(56).MinLevel > RoleControl.MainRole.RoleBaseData.SyncData.player.level);
                    }
                }
            },
            {
                GuildActivityType.GuildBonfire, new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(!_guildModel.CanGuildBonfire());
                    }
                }
            },
            {
                GuildActivityType.SoulSkill,
                new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(false);
                    }
                }
            },
            {
                GuildActivityType.LifeSkill, new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(false);
                    }
                }
            },
            {
                GuildActivityType.GuildSendGift, new List<Action>
                {
                    delegate
                    {
                        // Falls back to 50 when const config 1081 is missing, then fills the
                        // placeholders in the description that SetData just wrote: {0}
                        // NumGiftLeft, {1} that value.
                        var moneyCfg = ConfigManager.GetConfig<ConfigConstconfig>(1081);
                        var moneyDic = moneyCfg == null ? 50 : (int)moneyCfg.ConstValue;
                        _des.text = string.Format(_des.text,  _guildModel.BuildingInfo.NumGiftLeft, moneyDic);
                        _btnGet.SetGray(false);
                    }
                }
            },
            {
                GuildActivityType.GuildSalary , new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(false);
                        // The red dot follows whether any salary task can be collected, overriding
                        // the value Update set.
                        _imgReddot.gameObject.SetActive(_guildModel.SalaryHelper.HasGettableTask());
                    }
                }
            },
            {
                GuildActivityType.GuildShop, new List<Action>
                {
                    delegate
                    {
                        _btnGet.SetGray(!_guildModel.CanOpenGuildShop());
                    }
                }
            },
            {
				GuildActivityType.MasterBudo, new List<Action>
                {
                    delegate
                    {
                        // Gray only when none of activities 58, 67 and 62 is in its time window.
                        _btnGet.SetGray(!ModelManager.Get<DailyActivitesModel>().IsInActivityTime(actID: 58)
							&& !ModelManager.Get<DailyActivitesModel>().IsInActivityTime(actID: 67)
							&& !ModelManager.Get<DailyActivitesModel>().IsInActivityTime(actID: 62));
                    }
                }
            },
            {
				GuildActivityType.GuildWeekTask, new List<Action>
				{
					delegate
					{
						// 本周都领取了按钮显示为灰色
	                    _btnGet.SetGray(ModelManager.Get<TaskModel>().weekTaskLinkFlag == 2);
					}
				}
            }
        };
    }
}
