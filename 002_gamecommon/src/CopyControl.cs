/*
 * Drives the copy UI from game events. It refreshes the WndCopy red point when challenge, VIP,
 * ruin, tower or common-data counts change. After the loading window hides it may reopen the copy
 * window, or warn that entries are used up. Init registers the handlers before it fetches
 * CopyModel, and the handlers read that model when later events arrive. _lastShowDungeonId links
 * the scene handler to the dungeon-change and role-change handlers, which clear it so the window
 * can open again.
 */
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CopyControl : ControlBase
{
    private CopyModel _copyModel;
    private int _lastShowDungeonId;

    public override void Init()
    {
        base.Init();
        InitEvent();
        _copyModel = ModelManager.Get<CopyModel>();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
        EventManager.Regist(EventEnum.OnSingleChallengeInfoUpdate, UpdateCopyRedPoint);
        EventManager.Regist(EventEnum.OnBuyVipPrivligeRespose, UpdateCopyRedPoint);
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, ListenSceneChanged);
        EventManager.Regist(EventEnum.OnDungeonIdChange, ListenDungeonIdChange);
        EventManager.Regist(EventEnum.OnGetLostSkyRuinData, UpdateCopyRedPoint);
        EventManager.Regist(EventEnum.OnGetSoulTowerInfo, UpdateCopyRedPoint);


        // Each dungeon copy config shares its ID with a daily activity config. Activities with a
        // positive ServerParamKey subscribe to that common-data key, so server-side count changes
        // also refresh the red point.
        Linq.Cast<ConfigDungeoncopy>(ConfigManager.GetConfigs<ConfigDungeoncopy>())
            .Select(v => ConfigManager.GetConfig<ConfigDailyactivites>(v.ID))
            .Where(v => v.ServerParamKey > 0)
            .Foreach(v => CommonDataManager.Regist((uint) v.ServerParamKey, UpdateCopyRedPoint));
    }

    /// 切场景后检查下是否需要自动打开对应副本界面
    /// 如从经验本出来，需要找到当前副本所在的副本和活动，弹窗介绍次数不足的问题
    private void ListenSceneChanged(object obj)
    {
        int dunId = ModelManager.Get<DungeonModel>().LastDungeonId;
        // The window auto-opens at most once per dungeon id. The id is remembered even when no
        // copy matches or a battle scene blocks the window.
        if (dunId > 0 && dunId != _lastShowDungeonId)
        {
            _lastShowDungeonId = dunId;

            for (int i = 0; i < _copyModel.CopyClassVoList.Count; i++)
            {
                var copyList = _copyModel.CopyClassVoList[i].CopyList;
                var copyVo = copyList.FirstOrDefault(
                    v => StringUtil.FormatStr2IntList(v.CopyConfig.DungeonID, ',').Contains(dunId));
                if (copyVo != null && !SceneControl.IsInBattleScene)
                {
                    UIManager.Instance.GetWndIntance<WndCopy>().Show(copyVo.CopyConfig.ID);
                    break;
                }
            }
        }

        int curDunId = RoleControl.SelfData == null ? 0 : RoleControl.SelfData.dungonId;
        if (curDunId > 0)
        {
            for (int i = 0; i < _copyModel.CopyClassVoList.Count; i++)
            {
                var copyList = _copyModel.CopyClassVoList[i].CopyList;
                var copyVo = copyList.FirstOrDefault(
                    v => StringUtil.FormatStr2IntList(v.CopyConfig.DungeonID, ',').Contains(curDunId));
                // Only copies with purchasetimes equal to 1 whose activity has not been noticed
                // yet are checked, and the loop stops after the first copy that passes this test.
                if (copyVo != null && copyVo.CopyConfig.purchasetimes==1
                    && !_copyModel.HasNoticeCopyVipBuy(copyVo.ActivityConfig.ID))
                {
                    var act = copyVo.ActivityConfig;
                    int maxTimes = act.MaxCount;
                    var vipModel = ModelManager.Get<VIPModel>();
                    var buyCfg = vipModel.GetVipBuyTimesCfg(copyVo.ActivityConfig.ID);
                    int buyTimes = vipModel.GetVipPrivilegesTimesByType(buyCfg.ID);
                    int challengeTimes = CopyVo.GetCopyChallengeTimes(copyVo.ActivityConfig.ID);
                    // Remaining entries are base plus bought minus used, e.g. MaxCount 2, bought 1
                    // and challenged 3 gives 0, which is the only value that prompts.
                    int res = maxTimes + buyTimes - challengeTimes;
                    if (res == 0)
                    {
                        int left = vipModel.GetAcitivityMaxVipBuyTime(copyVo.ActivityConfig.ID) - buyTimes;
                        // If more VIP purchases remain, one alert callback records the notice for
                        // this activity and the other opens the VIP buy window, and the break
                        // skips the fallback tip.
                        if (left > 0)
                        {
                            ViewManager.Get<WndAlert>().Show(
                                LanguageManager.GetWord(320006),
                                LanguageManager.GetWord(1000040),
                                LanguageManager.GetWord(1000041),
                            () =>
                            {
                                _copyModel.NoticeCopyVipBuy(copyVo.ActivityConfig.ID);
                            },
                            o =>
                            {
                                UIManager.Instance.GetWndIntance<WndVipBuyActiveCount>().Show(buyCfg);
                            }, false, null, true, 10, false, true);
                            break;
                        }

                        // When no purchases are left, the configured out-of-times text is shown,
                        // and this path records no notice.
                        if (!string.IsNullOrEmpty(copyVo.CopyConfig.timesout))
                        {
                            QuickTips.ShowMsg(copyVo.CopyConfig.timesout);
                        }
                    }
                    break;
                }
            }
        }
    }

    private void ListenDungeonIdChange(object obj)
    {
        _lastShowDungeonId = 0;
    }

    private void ListenSelfPalyerCreated(object obj)
    {
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("teampve_count", UpdateCopyRedPoint);
    }

    private void UpdateCopyRedPoint(object obj)
    {
        UpdateCopyRedPoint();
    }

    private void UpdateCopyRedPoint()
    {
        // The red point is keyed by the window name, and OnCopyRedPointUpdate is then sent with no
        // payload.
        EventManager.Send(_copyModel.AnyCopyCanShowRedPoint() ? EventEnum.UIRedPointShow : EventEnum.UIRedPointHide,
            "WndCopy");
        EventManager.Send(EventEnum.OnCopyRedPointUpdate);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _lastShowDungeonId = 0;
    }
}
