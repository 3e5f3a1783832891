/*
 * Runs the guild territory activity window: it shows seven territory items, opens a details panel
 * when a territory is clicked, and drives a tip text and an entry button from the current activity
 * phase. A timer calls HandleTipStatus, which reads the current phase from the model's
 * ActivityStatusHelper and the player's qualified, fighting and win flags from BattleHelper.
 * HandleBtnClick rebuilds the same state on each click, so the gate rules in these two methods
 * must stay in step. OnShow fills the items from cached data, starts the timer and sends three
 * requests; the event handlers then react to the replies by refreshing the items, restarting the
 * timer or updating the cross-server tip.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using System.Linq;


/// <summary>
/// 领地时间界面
/// </summary>
public class WndGuildManorInfo : WndBase
{
    /// <summary>
    /// Sub-panels that get OnViewShow and OnViewHide along with this window and are disposed with
    /// it; InitManorInfoPanel adds the details panel here.
    /// </summary>
    private List<PanelBase> _panelList;

    #region 领地
    /// <summary>
    /// Holds the seven item views bound to objects manor9 to manor15; item i shows ManorVoList[i]
    /// in UpdateManorItemList.
    /// </summary>
    private List<GuildManorItem> _manorItemList;
    #endregion

    #region 领地状态面板

    private GuildManorDetailsPanel _guildManorDetailsPanel;

    #endregion

    #region BasePanel

    private ButtonHelper _btnClose;
    private ButtonHelper _btnHelp;
    private ButtonHelper _btnSignup;

    private Text _txtTip;
    private Text _txtCrossServerTip;

    #endregion

    private Timer _timer;
    private int _nextOpenTime;

    private TeamModel _teamModel;
    private GuildManorModel _guildManorModel;
    private GuildManorMsg _guildManorMsg;

    /// <summary>
    /// Fetches the models once and creates the two lists that InitUI later fills.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _manorItemList = new List<GuildManorItem>();

        _teamModel = ModelManager.Get<TeamModel>();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _guildManorMsg = ModelManager.Get<GuildManorMsg>();
    }

    /// <summary>
    /// InitBasePanel creates _timer and _btnSignup, which HandleTipStatus and HandleBtnClick depend
    /// on.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        InitBasePanel();
        InitManorPanel();
        InitManorInfoPanel();
    }

    private void InitBasePanel()
    {
        _btnClose = new ButtonHelper(_go.SearchIncludeChildren("CommonCloseBtn"));
        _btnClose.SetClickEvent(() =>
        {
            IsVisible = false;
        });

        //规则描述
        var langArray = ConfigManager.GetConfig<ConfigLanguage>(240001).Descript.Split('$').ToList();
        _btnHelp = new ButtonHelper(_go.Search("btnHelp"));
        _btnHelp.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndPopupWithBg>().SetContent(LanguageManager.GetWord(1001003), langArray, 780, 500);
        });

        _btnSignup = new ButtonHelper(_go.Search("btnEnter"));
        _btnSignup.SetClickEvent(HandleBtnClick);

        _txtCrossServerTip = _go.Search<Text>("crossServerTip");
        _txtTip = _go.Search<Text>("tip");

        // The timer is only set up here; it does not run until OnShow starts it, and OnHide stops
        // it.
        _timer = new Timer();
        _timer.Set(1f, HandleTipStatus);
    }

    private void InitManorPanel()
    {
        // Objects manor1 to manor8 are hidden and get no item view.
        for (int i = 1; i <= 8; i++)
        {
            _go.Search("manorPanel", "manor" + i).SetActive(false);
        }

        // Binds manor9 to manor15: i = 1 gives "manor9" and i = 7 gives "manor15", so the list
        // ends up with seven items.
        for (int i = 1; i <= 7; i++)
        {
            _manorItemList.Add(new GuildManorItem(_go.Search("manorPanel", "manor" + (8 + i)), false));
        }
    }

    private void InitManorInfoPanel()
    {
        var go = _go.Search("detailsPanel");
        _guildManorDetailsPanel = new GuildManorDetailsPanel(go);
        _panelList.Add(_guildManorDetailsPanel);
    }

    /// <summary>
    /// The id argument from the timer is not used. The two gate checks run before the switch and
    /// depend on the enum order of GuildManorActivityStatus: any phase from Battle1Round1 on counts
    /// as the battle period.
    /// </summary>
    private void HandleTipStatus(int id)
    {
        var vo1 = _guildManorModel.ActivityStatusHelper;
        var vo2 = vo1.GetGuildManorTimeVoNow();

        var isQualified = _guildManorModel.BattleHelper.IsQualified;
        var isFighting = _guildManorModel.BattleHelper.IsFighting;
        var isWin = _guildManorModel.BattleHelper.IsWin;

        Log.LogNormal(string.Format("vo = {4}, nextStatusTime = {5}, ServerDateTime = {0}, isQualified = {1}, isFighting = {2}, isWin = {3}",
        Util.GetServerDataTime(), isQualified, isFighting, isWin, vo2.Status, vo2.GetLeftTimeEnd()));

        // A guild that is not qualified gets tip 240005 and a gray button with the same label for
        // every battle phase.
        if (vo2.Status >= GuildManorActivityStatus.Battle1Round1 && !isQualified)
        {
            _txtTip.text = LanguageManager.GetWord(240005);
            _btnSignup.SetGray(true);
            _btnSignup.SetName(LanguageManager.GetWord(1000507));
            return;
        }

        // From Battle2Round2 on, a player who is neither fighting nor a winner gets tip 240004.
        // Because the first check already returned for unqualified players, only qualified ones
        // reach this point.
        if (vo2.Status >= GuildManorActivityStatus.Battle2Round2 && !isFighting && !isWin)
        {
            _txtTip.text = LanguageManager.GetWord(240004);
            _btnSignup.SetGray(true);
            _btnSignup.SetName(LanguageManager.GetWord(1000507));
            return;
        }

        // Each phase has per-phase lists. DesList entries are format strings that take the time
        // left, formatted as days, hours, minutes and seconds. Battle phases use index 1 of each
        // list when the player has won and index 0 otherwise. Phases without a case, such as
        // Battle2Round2 for a player still fighting, leave the tip and button as they were.
        switch (vo2.Status)
        {
            case GuildManorActivityStatus.Rule:
                // Rule is the only phase whose description is shown without a time left.
                _txtTip.text = vo2.DesList[0];
                _btnSignup.SetGray(vo2.ButtonGrayList[0]);
                _btnSignup.SetName(vo2.ButtonNameList[0]);
                break;
            case GuildManorActivityStatus.Published:
                _txtTip.text = string.Format(vo2.DesList[0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[0]);
                _btnSignup.SetName(vo2.ButtonNameList[0]);
                break;
            case GuildManorActivityStatus.Ready:
                _txtTip.text = string.Format(vo2.DesList[0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[0]);
                _btnSignup.SetName(vo2.ButtonNameList[0]);
                break;
            case GuildManorActivityStatus.Battle1Round1:
                _txtTip.text = string.Format(vo2.DesList[isWin ? 1 : 0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[isWin ? 1 : 0]);
                _btnSignup.SetName(vo2.ButtonNameList[isWin ? 1 : 0]);
                break;
            case GuildManorActivityStatus.Break1:
                _txtTip.text = string.Format(vo2.DesList[0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[0]);
                _btnSignup.SetName(vo2.ButtonNameList[0]);
                break;
            case GuildManorActivityStatus.Battle1Round2:
                _txtTip.text = string.Format(vo2.DesList[isWin ? 1 : 0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[isWin ? 1 : 0]);
                _btnSignup.SetName(vo2.ButtonNameList[isWin ? 1 : 0]);
                break;
            case GuildManorActivityStatus.Break2:
                _txtTip.text = string.Format(vo2.DesList[0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[0]);
                _btnSignup.SetName(vo2.ButtonNameList[0]);
                break;
            case GuildManorActivityStatus.Battle2Round1:
                _txtTip.text = string.Format(vo2.DesList[isWin ? 1 : 0], Util.FormatTime(vo2.GetLeftTimeEnd(), TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
                _btnSignup.SetGray(vo2.ButtonGrayList[isWin ? 1 : 0]);
                _btnSignup.SetName(vo2.ButtonNameList[isWin ? 1 : 0]);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The gates match HandleTipStatus, but both show message 1001094 here.
    /// </summary>
    private void HandleBtnClick()
    {
        var vo1 = _guildManorModel.ActivityStatusHelper;
        var vo2 = vo1.GetGuildManorTimeVoNow();

        var isQualified = _guildManorModel.BattleHelper.IsQualified;
        var isFighting = _guildManorModel.BattleHelper.IsFighting;
        var isWin = _guildManorModel.BattleHelper.IsWin;

        if (vo2.Status >= GuildManorActivityStatus.Battle1Round1 && !isQualified)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001094));
            return;
        }

        if (vo2.Status >= GuildManorActivityStatus.Battle2Round2 && !isFighting && !isWin)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001094));
            return;
        }

        // Rule and Published only show a tip. In Ready and Battle1Round1 any player who passed the
        // gates may try to enter. In Break1 to Battle2Round1, only a player who is still fighting
        // may enter; the others get the win or loss tip.
        switch (vo2.Status)
        {
            case GuildManorActivityStatus.Rule:
                QuickTips.ShowMsg(vo2.TipList[0]);
                break;
            case GuildManorActivityStatus.Published:
                QuickTips.ShowMsg(vo2.TipList[0]);
                break;
            case GuildManorActivityStatus.Ready:
            case GuildManorActivityStatus.Battle1Round1:
                // Before a transfer, entry is refused while the player is following in a team
                // (message 1000511) and when SceneControl reports that a transfer is not allowed
                // (error 1018).
                if (TeamModel.IsFloowInTeam)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000511));
                    return;
                }

                if (!SceneControl.CanTransfer())
                {
                    QuickTips.ShowErrorMsg(1018);
                    return;
                }

                _guildManorMsg.ReqEnterGuildManorScene();
                break;
            case GuildManorActivityStatus.Break1:
            case GuildManorActivityStatus.Battle1Round2:
            case GuildManorActivityStatus.Break2:
            case GuildManorActivityStatus.Battle2Round1:
                if (isFighting)
                {
                    if (TeamModel.IsFloowInTeam)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000511));
                        return;
                    }

                    if (!SceneControl.CanTransfer())
                    {
                        QuickTips.ShowErrorMsg(1018);
                        return;
                    }

                    _guildManorMsg.ReqEnterGuildManorScene();
                }
                else
                {
                    QuickTips.ShowMsg(vo2.TipList[isWin ? 1 : 0]);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Indexes ManorVoList by item position, so the list needs at least seven entries or the loop
    /// throws.
    /// </summary>
    private void UpdateManorItemList()
    {
        var manorVoList = _guildManorModel.CityStatusHelper.ManorVoList;
        for (int i = 0; i < _manorItemList.Count; i++)
        {
            _manorItemList[i].SetData(manorVoList[i]);
        }
    }

    /// <summary>
    /// The payload must be a boxed int with a 1-based city number: index 1 reads ManorVoList[0].
    /// Any other payload type throws when cast.
    /// </summary>
    private void ListenGuildManorCityClick(object obj)
    {
        int index = (int)obj;
        var vo = _guildManorModel.CityStatusHelper.ManorVoList[index - 1];
        _guildManorDetailsPanel.UpdateManorInfo(vo);
        _guildManorDetailsPanel.IsVisible = true;
    }

    private void ListenGuldManorCityStatusUpdate(object obj)
    {
        UpdateManorItemList();
    }

    /// <summary>
    /// A status reply restarts the tip timer, so HandleTipStatus runs again against the phase just
    /// received.
    /// </summary>
    private void ListenGuildManorStatusUpdate(object obj)
    {
        _timer.Start(true);
    }

    /// <summary>
    /// Any scene load closes the window; this includes the load that follows a successful
    /// ReqEnterGuildManorScene.
    /// </summary>
    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// The cross-server tip is made visible on the first server-info reply. It reads "opened" when
    /// cross-server is already required or 0 days remain; otherwise it shows the remaining days,
    /// for example 3 gives "跨服领地开启倒计时:3天".
    /// </summary>
    private void ListenServerInfoUpdate(object obj)
    {
        bool isGuildManorShouldCrossServer = GuildManorModel.IsGuildManorShouldCrossServer();
        _txtCrossServerTip.SetActive(true);
        if (isGuildManorShouldCrossServer)
        {
            _txtCrossServerTip.text = "已开启跨服对战";
            return;
        }

        int guildManorCrossServerLeftDays = GuildManorModel.GetGuildManorCrossServerLeftDays();
        _txtCrossServerTip.text = guildManorCrossServerLeftDays == 0 ? "已开启跨服对战" : string.Format("跨服领地开启倒计时:{0}天", guildManorCrossServerLeftDays);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGuildManorCityClick, ListenGuildManorCityClick);
        RegistEvent(EventEnum.OnGuildManorCityStatusUpdate, ListenGuldManorCityStatusUpdate);
        RegistEvent(EventEnum.OnGuildManorStatusUpdate, ListenGuildManorStatusUpdate);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChange);
        RegistEvent(EventEnum.OnNationWarServerWorldLevelUpdate, ListenServerInfoUpdate);
    }

    /// <summary>
    /// The order is sub-panels first, then the items from cached data so they show at once, then
    /// the timer, and last the status, signup and world-level requests whose replies arrive through
    /// the events registered above.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });

        UpdateManorItemList();
        _timer.Start(false);

        _guildManorMsg.ReqGuildManorStatus();
        _guildManorMsg.ReqIsSignGuildManor();
        ModelManager.Get<NationWarMsg>().ReqNationWarServerWorldLevel();
    }

    /// <summary>
    /// Stopping the timer here keeps HandleTipStatus from running while the window is hidden.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _manorItemList.ForeachDispose();
        _manorItemList.Clear();
        _btnClose.Dispose();
        _btnHelp.Dispose();
        _btnSignup.Dispose();
        _timer.Dispose();
    }
}
