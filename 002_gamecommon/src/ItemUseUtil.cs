/*
 * Routes a request to use a bag item. UseItem runs a chain of type and id specific checks that may
 * open a window, ask for confirmation or stop, and otherwise falls through to UseItemHander.
 * UseItemHander either sends the use request through BagModel or, when the template has client-use
 * entries, passes the template's ItemDeploy to HandleItemDeploy, which opens a window, walks to a
 * scene position, walks to an NPC, or hands off to GotoDoSomethingUtil. Walks store the item or
 * template and the follow-up deploy in static fields, and the arrival callbacks read and clear
 * them before continuing, so only one pending walk is remembered at a time.
 */
using System;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public static class ItemUseUtil
{
    public const string OpenWnd = "OpenWnd";
    public const string Goto = "Goto";
    public const string Npc = "Npc";

    
    /// <summary>
    /// Pending walk state: set just before a WalkUtil call and consumed by the arrival callbacks.
    /// _cfgItem belongs to the template overload, _item to the item overload, while _nextDeploy is
    /// shared by both, so a second walk started before arrival overwrites the first one's
    /// follow-up.
    /// </summary>
    private static ConfigItemBase _cfgItem;
    private static ItemInfo _item;
    private static ItemDeploy _nextDeploy;

    /// <summary>
    /// 使用道具
    /// </summary>
    /// <param name="item">物品</param>
    /// <param name="count">使用数量</param>
    /// <param name="isIgornDo">忽略ClientUse</param>
    public static void UseItem(ItemInfo item, int count = 1, bool isIgornDo = false, int param1 = 0)
    {

        // BagModel.CheckUseItem gates the whole chain; when it refuses, nothing else runs.
        if (!BagModel.CheckUseItem(item))
        {
            return;
        }
        
        //使用的buff
        if (item.template.Type == 1 && item.template.SubType == 6
            && item.template.Args!=null && item.template.Args.Count>0)
        {
            // Args[0] is the buff id and the optional Args[1] its level, which defaults to 1.
            var buffID = StringUtil.Str2Int(item.template.Args[0]);
            var level = 1;
            if (item.template.Args.Count >= 2)
            {
                level = StringUtil.Str2Int(item.template.Args[1]);
            }

            // A confirmation appears only when the role already has this buff at this level;
            // confirming uses the item with param1 fixed at 1, whatever the caller passed.
            if (RoleControl.MainRole.HasBuff(buffID, level))
            {
                var buffConfig = ConfigManager.GetConfig<ConfigBuffconfig>(buffID);
                // The literal "buff" stands in for the name when the buff config is missing.
                var msg = string.Format(LanguageManager.GetWord(1000144), item.template.ItemName, buffConfig != null ? buffConfig.Name : "buff");
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), msg, () =>
                {
                    UseItemHander(item, count, isIgornDo, 1);
                }, null, 0, 0, ConfirmTickType.Cancel);
                return;
            }
        }

        //使用的仙缘红包
        if (item.template.Type == 1 && item.template.SubType == 2)
        {
            // Red envelope items need guild membership; without it the player is offered the guild
            // window and the item is not used.
            if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000145), () =>
                {
                    ViewManager.Get<WndGuild>().IsVisible = true;
                }, null, 0, 0, ConfirmTickType.Cancel);
                return;
            }
            // In a guild the red package window opens and the bag hides, but there is no return
            // here, so the later checks still run and, if none of them stops, UseItemHander is
            // reached at the end.
            UIManager.Instance.ShowWnd<WndRedPackage>();
            UIManager.Instance.HideWnd<WndBag>();
        }

        //系统表情礼包
        if (item.template.Type == 1 && item.template.SubType == 4)
        {
            var model = ModelManager.Get<CommonActivityModel>();
            // Inside activity 8 of any common activity type, the chat window opens and the chain
            // continues; outside it, error 910008 is shown and use stops.
            if (model.IsInCommonActivityTime(CommonActivityTypeEnum.All, 8))
            {
                ViewManager.Get<WndChat>().Show(2, "");
            }                
            else
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(910008).ErrorStr);
                return;
            }
        }

        // Type 6 packs open their own windows (manual gift pack, money box, selectable box) with
        // the item and the template args, and return without sending a use request.
        if (item.template.Type == 6 && item.template.SubType == 1)
        {
            ViewManager.Get<WndManualGiftPack>().Show(item, count);
            return;
        }

        if (item.template.Type == 6 && item.template.SubType == 2)
        {
            UIManager.Instance.ShowWnd<WndMoneyOpenBox>(item.template.Args, item);
            return;
        }

        if (item.template.Type == 6 && item.template.SubType == 3)
        {
            UIManager.Instance.ShowWnd<WndSelectOpenBox>(item.template.Args, item);
            return;
        }

        //寻宝道具打开窗口、或者添加到临时背包
        if (item.template.Type == 8)
        {
            // The static useTreasureType is set to Bag before UseTreasure; being static, the value
            // also stays for any later reader.
            GotoDoSomethingUtil.useTreasureType = UseTreasureType.Bag;
            GotoDoSomethingUtil.UseTreasure(item, true);
            return;
        }

        //改名卡
        if (item.template.Type == 12)
        {
            // Type 12 opens the rename window with the item instead of using it directly.
            ViewManager.Get<WndRename>().Show(item);
            return;
        }

        //三界轮回
        if (item.templateId == 121001)
        {
            // The three-reward model receives UseItemHander as a callback, so it decides whether
            // and when the use request is sent.
            ModelManager.Get<ThreeRewardModel>().UseThreeRewardItem(UseItemHander, item, count);
            return;
        }

        //神品成长的道具
        if (item.templateId == IDStaticDefine.Shenbin_01 || item.templateId == IDStaticDefine.Shenbin_02 || item.templateId == IDStaticDefine.Shenbin_03
            || item.templateId == IDStaticDefine.Shenbin_04 || item.templateId == IDStaticDefine.Shenbin_05 || item.templateId == IDStaticDefine.Shenbin_06)
        {
            // Picks the warning text by item: 01 and 04 show 160001, 03 and 05 show 160004, 02
            // shows 160003, and 06 shows 160002.
            var errorType = 160001;
            if (item.templateId == IDStaticDefine.Shenbin_01 || item.templateId == IDStaticDefine.Shenbin_04)
            {
                errorType = 160001;
            }
            else if (item.templateId == IDStaticDefine.Shenbin_03 || item.templateId == IDStaticDefine.Shenbin_05)
            {
                errorType = 160004;
            }
            else if (item.templateId == IDStaticDefine.Shenbin_02)
            {
                errorType = 160003;
            }
            else if (item.templateId == IDStaticDefine.Shenbin_06)
            {
                errorType = 160002;
            }

            var errConfig = LanguageManager.GetWord(errorType);
            var wndAlert = UIManager.Instance.GetWndIntance<WndAlert>();
            // The alert's confirm callback uses the item; for Shenbin_01 and Shenbin_04 it first
            // requires BuyUtil.CheckBuy for 100 of the Jade recharge type and stops if that fails.
            wndAlert.Show(errConfig, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),null, o=>
            {
                if (item.templateId == IDStaticDefine.Shenbin_01 || item.templateId == IDStaticDefine.Shenbin_04)
                {
                    if (!BuyUtil.CheckBuy((int)RechargeType.Jade, 100))
                    {
                        return;
                    }
                }
                UseItemHander(item, count, isIgornDo, param1);
            },true);
            return;
        }


        //使用玄武、朱雀阵灵兽灵气果
        if (item.template.Type==16)
        {
            // Type 16 always asks for confirmation with the side name from HunteUtil, and
            // confirming sends param1 as 1.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(14480), HunteUtil.GetSideNameByItemId(item.template.ID)), () =>
            {
                UseItemHander(item, count, isIgornDo, 1);
            }, null, 0, 0, ConfirmTickType.Cancel);
            return;
        }

        //经验波已满使用二次确认
        if (item.templateId == 124001 && ModelManager.Get<SkillLearnModel>().CheckUseNeiGongSkillExpIsFull())
        {
            // Item 124001 asks for confirmation only when the skill learn model reports the
            // experience full; otherwise it goes on to the later checks.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000146), () =>
            {
                UseItemHander(item, count, isIgornDo, param1);
            }, null, 0, 0, ConfirmTickType.Cancel);
            return;
        }

        //20级打包送的跳跃成长碎片
        if (item.templateId == (int)ConfigManager.GetConfig<ConfigConstconfig>(160003).ConstValue)
        {

            // When the item id equals const 160003, confirming does not use the item but asks
            // LegendRoadMsg to take the final reward.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(220001)), () =>
            {
                ModelManager.Get<LegendRoadMsg>().ReqLegendRoadFinalRewardTake();
            }, null, 0, 0, ConfirmTickType.Cancel);
            return;
        }

        //超出休息时间提示
        if (item.template.Type == 20)
        {
            var offlineModel = ModelManager.Get<OfflineModel>();
            // The added rest is Args[0] times 60 per item, times count, compared with const 250006
            // times 60. Example: OfflineRestTime 7000, Args[0] 30 and count 2 give 7000 + 3600 =
            // 10600, over a const of 120 (7200), so a confirmation shows; within the cap the chain
            // continues to normal use.
            if (offlineModel.OfflineRestTime + Convert.ToInt32(item.template.Args[0]) * 60 * count > (int)ConfigManager.GetConfig<ConfigConstconfig>(250006).ConstValue * 60)
            {
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), string.Format(LanguageManager.GetWord(350003)), () =>
                {
                    UseItemHander(item, count, isIgornDo, param1);
                }, null, 0, 0, ConfirmTickType.Cancel);
                return;
            }
        }

        //使用练功房坐骑增加经验道具特殊处理
        if (item.templateId == 143101)
        {
            // Item 143101 shows word 51 filled with a name chosen by career, and 143102 shows word
            // 52 filled by sex; either alert uses the item on confirm.
            ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(51, RoleControl.SelfPlayerData.career == (int)Career.CAREER_TIAN_YIN_GONG ? "天音宫" : "天剑阁"), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),null, o =>
            {
                UseItemHander(item, count, isIgornDo, param1);
            }, false);
            return;
        }
        //使用练功房奇遇伙伴增加经验道具特殊处理
        if (item.templateId == 143102)
        {
            ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(52, RoleControl.SelfPlayerData.sex == 0 ? "女" : "男"), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, o =>
            {
                UseItemHander(item, count, isIgornDo, param1);
            }, false);
            return;
        }

        //使用角色修为加速道具的特殊处理
        if (item.template.Type == 21 && item.template.Args != null && RoleControl.SelfPlayerData.exp_pill_data != null
            &&RoleControl.SelfPlayerData.exp_pill_data.expired_time > Util.GetServerTime() && RoleControl.SelfPlayerData.exp_pill_data.factor != Convert.ToInt32(item.template.Args[0]))
        {
            // Type 21 warns only while an unexpired experience pill is active whose factor differs
            // from this item's Args[0]; a matching factor, or an expired or absent pill, skips the
            // warning.
            ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(350004, item.template.ItemName), LanguageManager.GetWord(1000040),LanguageManager.GetWord(1000041),null, o=>
            {
                UseItemHander(item, count, isIgornDo, param1);
            }, false);
            return;
        }

        // Type 3 SubType 12 never reaches UseItemHander: it opens activity 5 in the common
        // activity window, preferring the common variant over the combined one, or shows a tip
        // when neither is running.
        if (item.template.Type == 3
            && item.template.SubType == 12)
        {
            var model = ModelManager.Get<CommonActivityModel>();
            if (model.IsInCommonActivityTime(CommonActivityTypeEnum.CommonActivity,
                5))
            {
                ViewManager.Get<WndCommonActivity>().Show(false,
                    5);
                
            }
            else if (model.IsInCommonActivityTime(CommonActivityTypeEnum.CombineActivity, 5))
            {
                ViewManager.Get<WndCommonActivity>().Show(true,
                    5);
                
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000147));
            }
            return;
        }
            
        

        // Items that no returning branch caught end here and are used with the caller's param1.
        UseItemHander(item, count, isIgornDo, param1);
    }

    public static void UsePetItem(ItemInfo m, int count = 1)
    {

    }

    /// <summary>
    /// 使用道具协议请求逻辑
    /// </summary>
    /// <param name="item"></param>
    /// <param name="count"></param>
    /// <param name="isIgornDo"></param>
    public static void UseItemHander(ItemInfo item, int count, bool isIgornDo = false, int param1 = 1)
    {
        // A request is sent when the template has no clientUse entries or the caller asks to
        // ignore them; otherwise the template's useDeploy runs on the client and no request is
        // sent. param1 defaults to 1 here, while UseItem passes its own value, which defaults to
        // 0.
        if (null == item.template.clientUse || item.template.clientUse.Count <= 0 || isIgornDo)
        {
            var model = ModelManager.Get<BagModel>();
            model.ReqUseItem(item.slot, item.templateId, count, param1);
        }
        else
        {
            HandleItemDeploy(item, item.template.useDeploy);
        }
    }


    /// <summary>
    /// 处理Item打开目标网页，配置方式参考configitem.txt中的ClientUse列，其中ClientUse 的定义
    /// {"OpenWnd:WndSkillLearn",[2,3]}这表示打开WndSkillLearn，并且把[2,3]数据传递过去，用于显示或者定位用。
    /// </summary>
    /// <param name="item"></param>
    /// <param name="deploy"></param>
    public static void HandleItemDeploy(ItemInfo item, ItemDeploy deploy)
    {
        // Dispatches on deploy.type against the OpenWnd, Goto and Npc constants.
        switch (deploy.type)
        {
            case OpenWnd:   //打开WndSkillLearn，并且把[2,3]数据传递过去，用于显示或者定位用。
                // A name that ViewManager does not resolve to a WndBase goes to LuaManager with
                // the item's template id, and the bag window is hidden.
                var wndBase = ViewManager.Get(deploy.name) as WndBase;
                if (wndBase == null)
                {
                    LuaManager.Instance.ShowByItem(deploy.name,item.templateId,  deploy);

                    UIManager.Instance.HideWnd<WndBag>();
                    return;
                }

                // args[0] and args[1] default to 0 when missing; after opening, SwitchWnd moves
                // from the open popup NeedBg window to the equip window.
                if (wndBase is WndEquip)    //根据传进来的穿戴装备时因为等级而造成弹窗二次穿戴装备位置与途久已时不一样造成对应不上问题
                {
                    (wndBase as WndEquip).Open(deploy.args.Count >= 1 ? deploy.args[0] : 0, deploy.args.Count >= 2 ? deploy.args[1] : 0, item);
                    WndBase.SwitchWnd(WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg), wndBase);
                    return;
                }

                if (wndBase is WndBag) //根据传进来的装备类型高亮显示对应的装备
                {
                    // a1 is args[0] (default 0); a2 takes args[1] only when a1 is 2; a3 becomes
                    // the item's slot only when a2 is 1, else -1. Example: args [2,1] open the bag
                    // with 2 and this item's slot, while [2,0] or [1] pass -1.
                    int a1 = 0;
                    int a2 = 0;
                    int a3 = -1;
                    if (deploy.args.Count > 0)
                    {
                        a1 = deploy.args[0];
                    }

                    if (a1 == 2 && deploy.args.Count > 1)
                    {
                        a2 = deploy.args[1];
                    }

                    if (a2 == 1)
                    {
                        a3 = item.slot;
                    }

                    // With a1 equal to 3, the first three args go to the three-argument Open, with
                    // 0 for any that are missing.
                    if (a1 == 3)
                    {
                        (wndBase as WndBag).Open(deploy.args.Count > 0 ? deploy.args[0] : 0, deploy.args.Count > 1 ? deploy.args[1] : 0, deploy.args.Count > 2 ? deploy.args[2] : 0);
                        return;
                    }
                    (wndBase as WndBag).Open(deploy.args.Count > 0 ? deploy.args[0] : 0, a3);
                    return;
                }

                if (wndBase is WndLegendRoad)
                {
                    // An out-of-date legend road stage blocks the window and shows a tip instead.
                    if (ModelManager.Get<LegendRoadModel>().StageHelper.IsOutOfDate)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000148));
                        return;
                    }
                }

        		// Windows without a special case above are handled by OpenWndByItemDeploy.
        		OpenWndByItemDeploy(wndBase, item.template, deploy);
                break;

            case Goto:      //移动到某个场景区域
                if (SceneControl.CurScene == null)
                    return;

                // Goto args are a scene id followed by x, y and z; during a battle scene a walk to
                // a different scene is refused with a tip.
                if (SceneControl.IsInBattleScene && deploy.args[0] != SceneControl.CurScene.SceneId)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000149));
                    return;
                }
                // The item and follow-up are stored before walking so that NextDeployByItem can
                // continue on arrival.
                _item = item;
                _nextDeploy = deploy.nextDeploy;
                WalkUtil.WalkTo(deploy.args[0], new Vector3(deploy.args[1], deploy.args[2], deploy.args[3]), NextDeployByItem);
                // The open popup NeedBg window is hidden once the walk starts.
                var wndGoto = WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg);
                if (wndGoto != null)
                    wndGoto.IsVisible = false;
                break;

            case Npc:       //移动到npc，到npc时界面做对应操作=
                // args[0] is an NPC config id; an unknown NPC or no current scene ends the call
                // silently.
                var npc = ConfigManager.GetConfig<ConfigNpc>(deploy.args[0]);
                if (SceneControl.CurScene == null || npc == null)
                    return;

                if (SceneControl.IsInBattleScene && npc.MapID != SceneControl.CurScene.SceneId)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000149));
                    return;
                }
                _item = item;
                _nextDeploy = deploy.nextDeploy;
                // A single arg or a positive args[1] walks through WalkToNpcByWnd, and an args[1]
                // of zero or less uses WalkToNPC. Example: [500] and [500,1] take the first path,
                // [500,0] the second.
                if (1 == deploy.args.Count
                    || (deploy.args.Count > 1 && deploy.args[1] > 0))
                    WalkUtil.WalkToNpcByWnd(deploy.args[0], NextDeployByItem);
                else
                    WalkUtil.WalkToNPC(deploy.args[0], NextDeployByItem);
                var wndNpc = WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg);
                if (wndNpc != null)
                    wndNpc.IsVisible = false;
                break;

            default:
                // Any other type passes the deploy's Deploys to GotoDoSomethingUtil.
                GotoDoSomethingUtil.ToDo(deploy.Deploys);
                break;
        }
    }

    /// <summary>
    /// 处理Item打开目标网页，配置方式参考configitem.txt中的ClientUse列，其中ClientUse 的定义
    /// {"OpenWnd:WndSkillLearn",[2,3]}这表示打开WndSkillLearn，并且把[2,3]数据传递过去，用于显示或者定位用。
    /// </summary>
    /// <param name="template"></param>
    /// <param name="deploy"></param>
    public static void HandleItemDeploy(ConfigItemBase template, ItemDeploy deploy)
    {
        // Same dispatch as the item overload, driven by a template alone: no bag hiding and no
        // WndEquip or WndBag cases, and walk follow-ups go through NextDeployByItemConfig using
        // _cfgItem.
        switch (deploy.type)
        {
            case OpenWnd:   //打开WndSkillLearn，并且把[2,3]数据传递过去，用于显示或者定位用。
                var wndBase = ViewManager.Get(deploy.name) as WndBase;
                if (wndBase == null)
                {
                    // A null template is accepted here and gives Lua an id of 0.
                    int id = 0;
                    if (template != null)
                    {
                        id = template.ID;
                    }
                    LuaManager.Instance.ShowByItem(deploy.name, id, deploy);
                    return;
                }

                if (wndBase is WndLegendRoad)
                {
                    if (ModelManager.Get<LegendRoadModel>().StageHelper.IsOutOfDate)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000148));
                        return;
                    }
                }

                OpenWndByItemDeploy(wndBase, template, deploy);
                break;

            case Goto:      //移动到某个场景区域
                if (SceneControl.CurScene == null)
                    return;

                if (SceneControl.IsInBattleScene && deploy.args[0] != SceneControl.CurScene.SceneId)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000149));
                    return;
                }
                // NextDeployByItemConfig only continues when this stored template is non-null, so
                // a walk started with a null template drops its follow-up deploy on arrival.
                _cfgItem = template;
                _nextDeploy = deploy.nextDeploy;
                WalkUtil.WalkTo(deploy.args[0], new Vector3(deploy.args[1], deploy.args[2], deploy.args[3]), NextDeployByItemConfig);
                var wndGoto = WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg);
                if (wndGoto != null)
                    wndGoto.IsVisible = false;
                break;

            case Npc:       //移动到npc，到npc时界面做对应操作=
                var npc = ConfigManager.GetConfig<ConfigNpc>(deploy.args[0]);
                if (SceneControl.CurScene == null || npc == null)
                    return;

                if (SceneControl.IsInBattleScene && npc.MapID != SceneControl.CurScene.SceneId)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000149));
                    return;
                }
                _cfgItem = template;
                _nextDeploy = deploy.nextDeploy;
                // Same NPC walk choice as the item overload: one arg or a positive args[1] walks
                // through the window path.
                if (1 == deploy.args.Count
                    || (deploy.args.Count > 1 && deploy.args[1] > 0))
                {
                    WalkUtil.WalkToNpcByWnd(deploy.args[0], NextDeployByItemConfig);
                }
                else
                {
                    WalkUtil.WalkToNPC(deploy.args[0], NextDeployByItemConfig);
                }
                
                var wndNpc = WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg);
                if (wndNpc != null)
                    wndNpc.IsVisible = false;
                break;

            default:
                GotoDoSomethingUtil.ToDo(deploy.Deploys);
                break;
        }
    }

    private static void OpenWndByItemDeploy(WndBase wnd, ConfigItemBase template, ItemDeploy deploy)
    {
        // Store: selects the shop config's item when the template has a ProductID, else the
        // template's own id, then shows the store with args defaulting to 1, 0 and 1.
        if (wnd is WndStore)    //打开商城
        {
            if (template != null)
            {
                if (template.ProductID != 0)
                {
                    var cfg = ConfigManager.GetConfig<ConfigShopconfig>(template.ProductID);
                    if (cfg != null)
                        (wnd as WndStore).SelectItemId(cfg.ItemID);
                }
                else
                {
                    (wnd as WndStore).SelectItemId(template.ID);
                }
            }
            (wnd as WndStore).Show(deploy.args.Count > 0 ? deploy.args[0] : 1, deploy.args.Count > 1 ? deploy.args[1] : 0, deploy.args.Count > 2 ? deploy.args[2] : 1,0);
            return;
        }

        // Sing and beauty campaign windows are not shown here directly: when the activity is open,
        // isSelf is set and a competitor request for the local player is sent; otherwise a tip
        // shows.
        if (wnd is WndSingCampaign)
        {
            if (GameActivityManager.IsOpen((int)GameActivityId.Sing))
            {
                WndSingCampaign.isSelf = true;
                ModelManager.Get<SingModel>().MsgShowCompetitorRequest(RoleModel.PlayerId);
            }
                
            else
                QuickTips.ShowMsg(LanguageManager.GetWord(1000150));
            return;
        }

        if (wnd is WndBeautyCampaign)
        {
            if (GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId))
            {
                WndBeautyCampaign.isSelf = true;
                ModelManager.Get<BeautyModel>().MsgBeautyShowCompetitorRequest(RoleModel.PlayerId);
            }
            else
                QuickTips.ShowMsg(LanguageManager.GetWord(1000150));
            return;
        }

        if (wnd is WndTransaction)  //交易行
        {
            // args[0] of 0 opens the regular view, with defaults 0, 1, 101 and 10101 for args 1 to
            // 4. Any other case shows a stall for the stored ShowShopBigType value when that flag
            // is on and a value is found, and for the template id otherwise.
            if (deploy.args.Count > 0 && deploy.args[0] == 0)
            {
                (wnd as WndTransaction).Show(deploy.args.Count > 0 ? deploy.args[0] : 0, deploy.args.Count > 1 ? deploy.args[1] : 0, deploy.args.Count > 2 ? deploy.args[2] : 1, deploy.args.Count > 3 ? deploy.args[3] : 101, deploy.args.Count > 4 ? deploy.args[4] : 10101);
            }
            else
            {
                object id;
                if (!ItemUtil.ShowShopBigType || !ItemUtil.GetValue(ItemFlag.ShowShopBigType, out id))
                {
                    id = template.ID;
                }
                (wnd as WndTransaction).ShowStall((int)id, ItemUtil.ShowShopBigType);
            }
            return;
        }

        if (wnd is WndSkillLearn) //技能
        {
            (wnd as WndSkillLearn).Show(deploy.args.Count > 0 ? deploy.args[0] : 0, deploy.args.Count > 1 ? deploy.args[1] : 0);
            return;
        }

        if (wnd is WndDownDesc) //活动
        {

            // Shows the description of the daily activity whose id is args[0].
            var dailyActivites = ConfigManager.GetConfig<ConfigDailyactivites>(deploy.args[0]);
            (wnd as WndDownDesc).ShowDesc(dailyActivites.Desc);
            return;
        }

        if (wnd is WndTaskDesc)
        {
            // Opened through UIManager with args[0] rather than through the resolved instance.
            UIManager.Instance.ShowWnd<WndTaskDesc>(deploy.args[0]);
            return;
        }
        //仙地
        if (wnd is WndGuild)
        {
            // With args the guild window opens on args[0]; without them it just becomes visible.
            if (deploy.args.Count > 0)
            {
                (wnd as WndGuild).Show(deploy.args[0]);
            }
            else
            {
                (wnd as WndGuild).IsVisible = true;
            }
            return;
        }

        //喇叭
        if (wnd is WndLoudSpeakerSend)
        {
            var itemId = template.ID;
            // Only the small loudspeaker item id selects Small; every other item selects Big.
            if (itemId == ChatUtil.smallLoudspeakerId)
            {
                (wnd as WndLoudSpeakerSend).Show(OpenLoudSpeakerType.Small);
            }
            else
            {
                (wnd as WndLoudSpeakerSend).Show(OpenLoudSpeakerType.Big);
            }
            return;
        }

        //仙地商城
        if (wnd is WndGuildShop)
        {
            // The guild shop opens on args[0], which defaults to 1.
            UIManager.Instance.ShowWnd<WndGuildShop>(deploy.args.Count > 0 ? deploy.args[0] : 1);
            return;
        }

        if (wnd is WndPetNew)
        {
            ViewManager.Get<WndPetNew>().Show(deploy.args.Count >= 1 ? deploy.args[0] : 0, deploy.args.Count >= 2 ? deploy.args[1] : 0);
            return;
        }

        if (wnd is WndRole)
        {
            ViewManager.Get<WndRole>().Show(deploy.args.Count >= 1 ? deploy.args[0] : 0);
            return;
        }

        if (wnd is WndReward)
        {
            ViewManager.Get<WndReward>().Show(deploy.args.Count >= 1 ? deploy.args[0] : 0);
            return;
        }

        if (wnd is WndShape)
        {
            UIManager.Instance.ShowWnd<WndShape>(deploy.args.Count >= 1 ? deploy.args[0] : 0, deploy.args.Count >= 2 ? deploy.args[1] : 0);
            return;
        }

        if (wnd is WndShapeChange)
        {
            UIManager.Instance.ShowWnd<WndShapeChange>(deploy.args.Count >= 1 ? deploy.args[0] : 0, deploy.args.Count >= 2 ? deploy.args[1] : 0);
            return;
        }

        if (wnd is WndWorldBoss)
        {
            ViewManager.Get<WndWorldBoss>().Show(deploy.args.Count > 0 ? deploy.args[0] : 0, deploy.args.Count > 1 ? deploy.args[1] : 0);
            return;
        }

		if (wnd is WndMoneyChange)
		{
			// args[0], default 1, is cast to MoneyChangeTabIndex, and the change type is fixed to
			// Recharge.
			ViewManager.Get<WndMoneyChange>().Show((MoneyChangeTabIndex)(deploy.args.Count >= 1 ? deploy.args[0] : 1), MoneyChangeType.Recharge);
			return;
		}

		if (wnd is WndTeamCopy)
		{
			// Team copy shows WndCopy first and then WndTeamCopy, both with the same args[0].
			ViewManager.Get<WndCopy>().Show(deploy.args.Count >= 1 ? deploy.args[0] : 0);
			ViewManager.Get<WndTeamCopy>().Show(deploy.args.Count >= 1 ? deploy.args[0] : 0);
			return;
		}

		if (wnd is WndMarryMainView)
		{
			ViewManager.Get<WndMarryMainView>().Show(deploy.args.Count >= 1 ? deploy.args[0] : 0, deploy.args.Count >= 2 ? deploy.args[1] : 0);
			return;
		}

		if (wnd is WndFashion)
		{
			// The fashion window opens on args[0], defaulting to 0.
			ViewManager.Get<WndFashion>().ShowFashionTabView(deploy.args.Count >= 1 ? deploy.args[0] : 0);
			return;
		}

        if (wnd is WndPetNewEquip)
        {
            UIManager.Instance.ShowWnd<WndPetNewEquip>(deploy.args.Count >= 1 ? deploy.args[0] : 0);
            return;
        }

        if (wnd is WndMountEquip)
        {
            UIManager.Instance.ShowWnd<WndMountEquip>(deploy.args.Count >= 1 ? deploy.args[0] : 0);
            return;
        }

		// Windows without a case here go to GotoDoSomethingUtil as an "OpenWnd:Name,args" string
		// built from the type name and all args; for example, a WndFoo with args [2,3] becomes
		// OpenWnd:WndFoo,2,3.
		GotoDoSomethingUtil.ToDo(string.Format("OpenWnd:{0},{1}", wnd.GetType().Name, string.Join(",", deploy.args.Select(v => v.ToString()).ToArray())));
    }

    private static bool NeedBack(WndBase wnd)
    {
        return WndType.NeedBg == wnd.wndType || wnd is WndSendGift || wnd is WndEquip;
    }

    /// <summary>
    /// Walk-arrival callback. The pending state is cleared before running, so each walk runs its
    /// next step at most once.
    /// </summary>
    private static void NextDeployByItem(object obj)
    {
        // Copies are taken before clearing so that if HandleItemDeploy starts another walk, the
        // pending state it stores is not wiped afterwards.
        var item = _item;
        var next = _nextDeploy;
        _item = null;
        _nextDeploy = null;
        if (null != next && null != item)
            HandleItemDeploy(item, next);
    }

    /// <summary>
    /// Template-driven counterpart of NextDeployByItem; it clears the same shared _nextDeploy.
    /// </summary>
    private static void NextDeployByItemConfig(object obj)
    {
        var cfgItem = _cfgItem;
        var next = _nextDeploy;
        _cfgItem = null;
        _nextDeploy = null;
        if (null != next && null != cfgItem)
            HandleItemDeploy(cfgItem, next);
    }
}
