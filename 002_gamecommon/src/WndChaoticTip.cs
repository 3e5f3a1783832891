/*
 * Shows a running tally for a wave-based experience dungeon: the wave, kills against the wave's
 * configured count, total experience, several percentage bonuses, and a tip estimating the
 * experience the current wave can yield. On show it draws an empty message first, then asks the
 * server for the dungeon info. When the copy model's stored info changes, UpdateView rewrites all
 * six text fields and caches the wave, experience, end time and kill count. Monster-death and
 * experience events then update those cached values locally between server messages. Hiding resets
 * the cached state, hides the fight-time window and clears the copy model's dungeon info.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndChaoticTip : WndBase
{
    private int _curWave;   // 当前波数
    private double _expSum; // 总共获得经验
    private int _killNum;   // 击杀怪物数量
    private int _restTime;  // 剩余时间 - 进入状态刷怪阶段
    private int _endTime;   // 结束时间 -

    private CopyModel _copyModel;
    private GameObject _goBase;
    private GameObject _goBtns;
    private GameObject _goAddTip;
    private GameObject _goEffectInpsire;
    private GameObject _goEffectEffic;

    private Button _btnInspire;
    private Button _btnEffic;

    private Text _txtAddTip;                // 奖励提示红色文本
    private Image _bgAddTip;                // 红色文本底板
    private List<Text> _listTxtInfo;        // 0 波数 1 击杀数 2 经历 3 灵犀加成 4 丹药加成 5 队伍加成

    private WndChaoticShop _chaoticShop;
    private WndChaoticInspire _chaoticInspire;

    private ConfigDungeonconfig _dungeonC;
    /// <summary>
    /// Must equal the number of slots described for _listTxtInfo and the number of base/info/infoN
    /// children, because indices 0 to 5 are written directly elsewhere.
    /// </summary>
    private int infoCount = 6;

    /// <summary>
    /// Comma-separated team bonus percentages from constant entry 3014, indexed by team size minus
    /// one in GetTeamExpAddition. As a field initializer it runs when the window object is
    /// constructed, so that config must already be loaded by then.
    /// </summary>
    private readonly List<int> _temateExpaddList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(3014).ConstList, ',');

    private List<ConfigBase> _monsterWavesConfigs;
    private BagModel _bagModel;
    private RoleModel _roleModel;

    private bool _hasCheckTime;
    private static int realStartTimeCount = 5;   // 显示开始，真正开始的时间 - 服务器做了状态切换

    public override void Init()
    {
        // Caches the models, the sibling shop and inspire windows, and the monster-wave config
        // rows that the wave lookups below scan linearly.
        base.Init();

        wndType = WndType.NoBg;
        _copyModel = ModelManager.Get<CopyModel>();
        _chaoticShop = ViewManager.Get<WndChaoticShop>();
        _chaoticInspire = ViewManager.Get<WndChaoticInspire>();
        _bagModel = ModelManager.Get<BagModel>();
        _roleModel = ModelManager.Get<RoleModel>();
        _monsterWavesConfigs = ConfigManager.GetConfigs<ConfigMonsterwaves>();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnDungeChaoticInfoChange, new Action<object>(ListenChaoticInfoChange));
        RegistEvent(EventEnum.OnMonsterDead, new Action<object>(ListenMonsterDead));
        RegistEvent(EventEnum.OnChangeMyLevel, OnLevelUpdate);
        RegistEvent(EventEnum.bagUpdate, OnBagUpdate);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
        RegistEvent(EventEnum.OnMainUIStateChange, ListenMainUIDisplayStateUpdate);
        RegistEvent(EventEnum.OnDungeChaoticExpUpdate, ListenChaoticExpUpdate);
        // Hides this window as soon as the exit button of the copy is clicked.
        RegistEvent(EventEnum.EXIT_COPY_CLICK, obj => IsVisible = false);
    }

    protected override void InitUI()
    {
        base.InitUI();

        // Collects info0 to info5 under base/info in index order, so the list position of each
        // Text is its slot meaning.
        _goBase = UGUITools.Find(_go, "base");
        _goBtns = UGUITools.Find(_go, "btns");
        _btnInspire = Util.GetComponent<Button>(_goBtns, "btnInspire");
        _btnInspire.onClick.AddListener(OnClickInspire);
        _btnEffic = Util.GetComponent<Button>(_goBtns, "btnEffic");
        _btnEffic.onClick.AddListener(OnClickEfficiency);
        _goAddTip = UGUITools.Find(_go, "addTip");
        _bgAddTip = Util.GetComponent<Image>(_goAddTip, "bgAddTip");
        _txtAddTip = Util.GetComponent<Text>(_goAddTip, "bgAddTip/txtAddTip");
        _listTxtInfo = new List<Text>();
        // Dungeon config 37001 supplies the LimitTime that SetAddTipText compares against the
        // remaining time.
        _dungeonC = ConfigManager.GetConfig<ConfigDungeonconfig>(37001);

        Text _txtInfo;
        for (int i = 0; i < infoCount; i++)
        {
            _txtInfo = Util.GetComponent<Text>(_goBase, "info/info" + i);
            _listTxtInfo.Add(_txtInfo);
        }
    }

    private void OnLevelUpdate(object obj)
    {
        // The estimate depends on player level, so it is recomputed with the last remaining time.
        // It is skipped before the first update and after time has run out, when _restTime is 0.
        if (_restTime <= 0)
            return;
        SetAddTipText(_restTime);
    }

    private void OnBagUpdate(object obj)
    {
        var ev = obj as BagEvent;
        // Only updates to the bag room refresh slot 4, the pill bonus, since a pill used from the
        // bag changes the player's pill data.
        if (ev.roomType == ModelConst.Room_Type_Bag)
            _listTxtInfo[4].text = string.Format("{0}%", GetExpPillAddition());
    }

    private void SetAddTipText(int time)
    {
        // 可获得经验 = （A*（100+玩家等级^2）*（1+总加成百分比））
        float expArg = 0;
        // Takes exprate from the first config row whose wave matches _curWave; an unconfigured
        // wave leaves it 0, so the tip shows 0. Example: exprate 2, level 10, total bonus 50 gives
        // floor(2 * (100 + 100) * 1.5) = 600. When the time passed in exactly equals LimitTime,
        // "0" is shown instead. The time is then stored in _restTime for OnLevelUpdate.
        var roleLvl = _roleModel.SelfScenePlayer.player.level;
        foreach (var monster in _monsterWavesConfigs)
        {
            var monster1 = monster as ConfigMonsterwaves;
            if (monster1.wave == _curWave)
            {
                expArg = monster1.exprate;
                break;
            }
        }
        if (_dungeonC.LimitTime == time)
        {
            _txtAddTip.text = "0";
        }
        else
        {
            _txtAddTip.text = _bagModel.ConvertCountToStringDesc((long)Math.Floor(expArg * (100 + roleLvl * roleLvl) * (1 + GetTotalAddtion() / 100f))).ToString();
        }

        // 自适应长度
        float halfOffx = (_bgAddTip.preferredWidth + _txtAddTip.preferredWidth) / 2f;
        _bgAddTip.transform.localPosition = new Vector3(halfOffx, 0, 0);
        _restTime = time;
    }

    /// <summary>
    /// 争霸赛限时奖励提示
    /// </summary>
    private void CheckAreanEndTime(int _LimitTime)
    {
        // A positive time refreshes the fight-time window's limit text on every call but opens the
        // window only once, until Clear resets _hasCheckTime. Zero or less hides it.
        if (_LimitTime > 0)
        {
            //设置限时奖励文本
            ViewManager.Get<WndFightTime>().ShowLimitTime(_LimitTime);
            if (!_hasCheckTime)
            {
                UIManager.Instance.ShowWnd<WndFightTime>();
                _hasCheckTime = true;
            }
        }
        else
        {
            UIManager.Instance.HideWnd<WndFightTime>();
        }
    }

    private void UpdateView(MsgResponseExpPveDungeonInfo info)
    {

        // Before InitUI has filled the list there is nothing to draw.
        if (_listTxtInfo.Count <= 0) return;

        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);

        // OnShow passes null, so a fresh message renders zero values until the server reply
        // arrives.
        if (info == null)
            info = new MsgResponseExpPveDungeonInfo();

        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(360002);
        // Per-unit rate applied to the silver and yuanbao counts in slot 3. Example: 2 silver plus
        // 1 yuanbao at 0.05 gives 3 * 0.05 * 100 = 15%.
        double extraSilverYuanbaoAddition = constConfig.ConstValue;

        _listTxtInfo[0].text = string.Format(LanguageManager.GetWord(1000037), info.wave_num);
        // Shows kills against the calnum of the current wave's config row, or 0 when the wave has
        // no row.
        _listTxtInfo[1].text = string.Format("{0}/{1}", info.all_kill_num, GetWaveMonsterNum(info.wave_num));
        _listTxtInfo[2].text = _bagModel.ConvertCountToStringDesc((long)info.exp_sum).ToString();
        _listTxtInfo[3].text = string.Format("{0}%", (info.sliver_num + info.yuanbao_num) * extraSilverYuanbaoAddition * 100);
        _listTxtInfo[4].text = string.Format("{0}%", GetExpPillAddition());
        _listTxtInfo[5].text = string.Format("{0}%", GetTeamExpAddition());

        // Remaining time is clamped to zero, so an ended dungeon shows a zero estimate and
        // CheckAreanEndTime hides the fight timer.
        var leftTime = info.end_time - Util.GetServerTime();

        leftTime = (leftTime < 0) ? 0 : leftTime;

        // These fields must be set before SetAddTipText, which reads _curWave. They also serve as
        // the baseline that the kill and experience events increment until the next server update.
        _curWave = info.wave_num;
        _expSum = info.exp_sum;
        _endTime = info.end_time;
        _killNum = info.all_kill_num;

        SetAddTipText(leftTime);
        CheckAreanEndTime(leftTime);
        RebuildSortOrder();
        RemoveEffect();
    }

    private int GetWaveMonsterNum(int waveNum)
    {
        int ret = 0;
        // Returns the first matching row's calnum; 0 when no row matches the wave.
        foreach (ConfigMonsterwaves monster in _monsterWavesConfigs)
        {
            if (monster.wave == waveNum)
            {
                ret = monster.calnum;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// 总加成 包括丹药 提升万分比 队伍 vip
    /// </summary>
    private float GetTotalAddtion()
    {
        // Sums percentage points: active pill factor, world-level ExpRatio scaled by 100, the VIP
        // privilege count (only when VIP level is above 0) and the team bonus. Example: 20 + 0.1 *
        // 100 + 5 + 10 = 45, which SetAddTipText turns into a factor of 1.45.
        var pill = GetExpPillAddition();
        var advanceQua = ModelManager.Get<WorldLevelModel>().ExpRatio * 100f;
        var vip = ModelManager.Get<VIPModel>();
        var vipPriv = vip.vipLv > 0 ? Convert.ToInt32(vip.GetCurVipLvClientPrivilegeCount((int)VipPrivilegeId.ChaoticAreaAddtion)) : 0;
        var team = GetTeamExpAddition();
        return pill + advanceQua + vipPriv + team;
    }

    /// <summary>
    /// 获取丹药加成百分比
    /// </summary>
    private int GetExpPillAddition()
    {
        // The pill factor counts only while its expiry lies after the server time. Missing player
        // data, missing pill data or an expired pill gives 0, which AddEffect also uses to decide
        // whether to show the efficiency hint.
        if (RoleControl.SelfPlayerData == null) return 0;

        var endTime = RoleControl.SelfPlayerData.exp_pill_data == null ? 0 : RoleControl.SelfPlayerData.exp_pill_data.expired_time - Util.GetServerTime();

        endTime = endTime < 0 ? 0 : endTime;

        var resPill = (RoleControl.SelfPlayerData.exp_pill_data == null || endTime <= 0) ? 0 : RoleControl.SelfPlayerData.exp_pill_data.factor;
        return resPill;
    }

    private int GetTeamExpAddition()
    {
        // Team size n maps to index n - 1, clamped into the list. Example: list "0,5,10" with 3
        // members gives index 2, so 10; 5 members is clamped to index 2; solo or an empty team
        // gives index 0.
        var _flag = ModelManager.Get<TeamModel>().selfTeamPlayerList.Count;
        var maxCount = _temateExpaddList.Count;
        var count = _flag - 1;
        if (count < 0)
        {
            Log.LogNormal(new object[] { "队伍人数为0" });
            count = 0;
        }
        else if (count >= maxCount)
        {
            Log.LogNormal(new object[] {string.Format( "队伍人数超过{0} - const 3014 配置数量",maxCount)});
            count = maxCount - 1;
        }

        var res = _temateExpaddList[count];
        return res;
    }

    /// <summary>
    /// 请求波数信息
    /// </summary>
    private void ReqChaoticInfo()
    {
        // Sends an empty request message; the view itself is only redrawn through
        // ListenChaoticInfoChange.
        var req = new MsgRequestExpPveDungeonInfo();
        NetManager.SendMsg(req);
    }

    private void ListenChaoticInfoChange(object obj)
    {
        // Reads the info stored on the copy model rather than the event argument. The event is
        // ignored after Clear has set it to null.
        var info = _copyModel.CopyMonsterWaveDungeonInfo;
        if (info == null) return;

        UpdateView(info);
    }

    private void ListenMonsterDead(object obj)
    {
        // Local increment only; the next UpdateView replaces it with the server's all_kill_num.
        _killNum++;
        _listTxtInfo[1].text = string.Format("{0}/{1}", _killNum, GetWaveMonsterNum(_curWave));
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        TaskTeamDisplayState state = (TaskTeamDisplayState)obj;
        // The info panel is visible only while the task/team panel is hidden.
        _goBase.SetActive(state == TaskTeamDisplayState.Hide);
    }

    private void ListenMainUIDisplayStateUpdate(object obj)
    {
        Function2IconState state = (Function2IconState)obj;
        // The inspire and efficiency buttons are shown only in the HideIconAndShowFight icon
        // state.
        _goBtns.SetActive(state == Function2IconState.HideIconAndShowFight);
    }

    private void ListenChaoticExpUpdate(object obj)
    {
        MsgAddItemRep msg = (MsgAddItemRep)obj;
        // An empty item list is logged and dropped, because the rate is read from items[0].
        if (msg.items.Count <= 0)
        {
            Debug.LogError("Error Msg in MsgAddItemResp");
            return;
        }
        double addExp = 0;
        // The first item's multiplier is shown as a percentage; example: rate 1.25 gives "25". All
        // item nums are summed into the gain.
        string addRate = ((msg.items[0].rate - 1) * 100).ToString("f0");
        for (int i = 0; i < msg.items.Count; i++)
        {
            addExp += msg.items[i].num;
        }
        _expSum += addExp;
        _listTxtInfo[2].text = _bagModel.ConvertCountToStringDesc((long)_expSum).ToString();
        ShowChaoticTips(addExp, addRate);
    }

    private void ShowChaoticTips(double addExp, string addRate)
    {
        // Splits the gain into tipCount equal tips spread over the current wave's dropgap.
        // Example: dropgap 3, tipCount 3, gain 100 shows three tips at times 0, 1 and 2, each
        // reading floor(33.3) = 33. A count of 0 shows no tips.
        float tipCount = (float)ConfigManager.GetConfig<ConfigConstconfig>(360012).ConstValue;

        //每波怪物掉落时间
        float  dropGap = 0;
        foreach (var monster in _monsterWavesConfigs)
        {
            var monster1 = monster as ConfigMonsterwaves;
            if (monster1.wave == _curWave)
            {
                dropGap = monster1.dropgap;
                break;
            }
        }

        float dd = dropGap / tipCount;
        for (int i = 0; i < tipCount; i++)
        {
            float timeApart = dd * i;
            TimerManager.Regist(timeApart, obj =>
            {
                ChaoticTips.ShowMsg(string.Format("+EXP  {0}(+{1}%)", Math.Floor(addExp / tipCount), addRate));
                // Each one-shot timer unregisters itself after showing its tip.
                TimerManager.UnRegist(obj);
            }, 1);
        }
    }

    public void RebuildSortOrder()
    {
        // Forces this window onto its own Canvas with override sorting at WndWalkOrHandup's order,
        // adding a Canvas when none exists, so the two windows share a layer.
        if (CachedGo == null) return;

        Canvas canvas = CachedGo.GetComponent<Canvas>();
        if (canvas == null)
        {
            canvas = UGUITools.AddMissingComponent<Canvas>(CachedGo);
        }
        canvas.overrideSorting = true;
        canvas.sortingOrder = ViewManager.Get<WndWalkOrHandup>().sortingOrder;
    }

    private void RemoveEffect()
    {
        // Counterpart of AddEffect: the inspire hint is hidden only once both auto-inspire
        // settings are on.
        if (_goEffectInpsire && SettingModel.IsAutoInspireSilver && SettingModel.IsAutoInspireYuanbao)
        {
            _goEffectInpsire.SetActive(false);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        _goBtns.SetActive(true);
        _copyModel.CheckAutoInspire();

        // Draws the zeroed view first, then requests live data, so stale numbers from an earlier
        // visit are not shown.
        UpdateView(null);
        ReqChaoticInfo();

        AddEffect();
    }

    protected override void OnHide()
    {
        // Clear runs before base.OnHide so the sibling windows and the fight timer close together
        // with this one.
        Clear();
        base.OnHide();
    }

    private void AddEffect()
    {
        // The inspire hint appears when either auto-inspire setting is off; the efficiency hint
        // appears when no pill bonus is active.
        if (!SettingModel.IsAutoInspireSilver || !SettingModel.IsAutoInspireYuanbao)
            AddEffectInpsire();
        if (GetExpPillAddition() <= 0)
            AddEffectEffic();
    }

    private void AddEffectInpsire()
    {
        // The effect object is created once and stored through the callback; later calls only
        // reactivate it.
        if (_goEffectInpsire == null)
        {
            AddEffect("sfx/prefabs/ui_xitongyindao", "btns/btnInspire/goEffect", Vector2.zero, go =>
            {
                _goEffectInpsire = go;
            });
        }
        else
        {
            _goEffectInpsire.SetActive(true);
        }
    }

    private void AddEffectEffic()
    {
        if (_goEffectEffic == null)
        {
            AddEffect("sfx/prefabs/ui_xitongyindao", "btns/btnEffic/goEffect", Vector2.zero, go =>
            {
                _goEffectEffic = go;
            });
        }
        else
        {
            _goEffectEffic.SetActive(true);
        }
    }

    private void Clear()
    {
        _curWave = 0;
        _expSum = 0;
        _killNum = 0;
        CheckAreanEndTime(0);
        _hasCheckTime = false;
        _chaoticShop.IsVisible = false;
        ViewManager.Get<WndChaoticInspire>().ClosePanel();
        // With the stored info gone, ListenChaoticInfoChange ignores change events until new info
        // is stored.
        _copyModel.CopyMonsterWaveDungeonInfo = null;
    }

    private void OnClickInspire()
    {
        // Clicking dismisses the hint, and the inspire and shop panels are kept mutually
        // exclusive.
        if (_goEffectInpsire)
        {
            _goEffectInpsire.SetActive(false);
        }
        _chaoticShop.IsVisible = false;
        _chaoticInspire.IsVisible = true;
    }

    private void OnClickEfficiency()
    {
        if (_goEffectEffic)
        {
            _goEffectEffic.SetActive(false);
        }
        _chaoticInspire.IsVisible = false;
        _chaoticShop.IsVisible = true;

        // Opens the shop on its Vip1 menu entry.
        _chaoticShop.Show((int)DailyWelfareStartUpPanelMenu.Vip1);
    }

    public override void Dispose()
    {
        base.Dispose();
    }

}
