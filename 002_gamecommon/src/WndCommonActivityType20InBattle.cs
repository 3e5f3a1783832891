#if HOTFIX_ENABLE
using System.Collections.Generic;
using UnityEngine;
using System;
using BRIBETEC.Linq;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine.UI;

public class WndCommonActivityType20InBattle : WndBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;

    private ConfigCommonactivitybossred ConstConfig;

    private Text _txtBossLeftNum;
    private Text _txtNextRefreshTime;
    private GameObject _basePanel;
    private RectTransform _rewardPanel;
    private RectTransform _template;
    private List<IconHelper> _rewardList;
    private ButtonHelper _btnRank;
    private ButtonHelper _btnHelp;

    private Timer _nextRefreshTimer;
    private Timer _endTimer;

    #region Panel
    private CommonActivityType20RankInBattlePanel _rankPanel;
    private CommonActivityType20TipInBattlePanel _tipPanel;
    private List<PanelBase> _panelList;
    #endregion

    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();

        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _basePanel = _go.Search("basePanel");
        _basePanel.Search<Text>("base/title").text = LanguageManager.GetWord(790401);
        _txtBossLeftNum = _basePanel.Search<Text>("bossLeft");
        _txtNextRefreshTime = _basePanel.Search<Text>("nextRefreshTime");
        _btnRank = new ButtonHelper(_basePanel.Search("btnRank"));
        _btnRank.SetClickEvent(() =>
        {
            _rankPanel.SetVisible(true);
        });
        _btnHelp = new ButtonHelper(_basePanel.Search("btnHelp"));
        _btnHelp.SetClickEvent(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(790410),360f,TextAnchor.MiddleLeft);
            ViewManager.Get<WndTip>().SetXy(-140f,0f);
        });

        _rewardPanel = _basePanel.Search<RectTransform>("rewards/grid");
        _template = _rewardPanel.Search<RectTransform>("item");

        _rewardList = new List<IconHelper>();

        _oriShowPos = _basePanel.transform.localPosition;
        _oriHidePos = _basePanel.transform.localPosition - new Vector3(600, 0, 0);

        InitRankPanel();
        InitTipPanel();
    }

    private void InitRankPanel()
    {
        _rankPanel = new CommonActivityType20RankInBattlePanel(_go.Search("rankPanel"));
        _panelList.Add(_rankPanel);
    }

    private void InitTipPanel()
    {
        _tipPanel = new CommonActivityType20TipInBattlePanel(_go.Search("tipPanel"));
        _panelList.Add(_tipPanel);

        _nextRefreshTimer = new Timer();
        _endTimer = new Timer();

        _nextRefreshTimer.Set(1, (i) =>
        {
            var now = Util.GetServerTime();
            var leftTime = _commonActivityModel.Type20Helper.NextRefreshTime - now;
            if (leftTime <= 0)
            {
                if (_commonActivityModel.Type20Helper.NextRefreshTime == 0)
                {
                    int leftTime2 = _commonActivityModel.Type20Helper.ActivityRoomCreateTime + ConstConfig.ActivityTime - Util.GetServerTime();
                    if (leftTime2 < 0)
                    {
                        leftTime2 = 0;
                    }
                    _txtNextRefreshTime.text = LanguageManager.GetWord(790404, Util.FormatTime(leftTime2, TimeFormatType.Min_Sec, "{0}分{1}秒"));
                }
            }
            else
            {
                if (leftTime <= ConstConfig.UpdateTime && !_tipPanel.IsVisible)
                {
                    _tipPanel.Show(_commonActivityModel.Type20Helper.NextRefreshTime, "ui/commonactivity", "cyhm_02");
                }
                _txtNextRefreshTime.text = LanguageManager.GetWord(790403, Util.FormatTime(leftTime, TimeFormatType.Min_Sec, "{0}分{1}秒"));
            }
        });
    }

    private void UpdateWaveInfo()
    {
        _txtBossLeftNum.text = LanguageManager.GetWord(790402, _commonActivityModel.Type20Helper.MonsterLeftNum);

        int worldLevel = _commonActivityModel.Type20Helper.WorldLevel;

        ConfigCommonactivitybossreward rewardConfig = ConfigManager.GetConfigs<ConfigCommonactivitybossreward>().Cast<ConfigCommonactivitybossreward>().
            First(v => v.if_boss == 1 && v.activity_id == _commonActivityModel.Type20Helper.ActivityId
                && v.type == (RoleControl.InCrossServer ? 1 : 0) && worldLevel >= v.lv_min && worldLevel <= v.lv_max);
        var rewardList = StringUtil.FormatStr2Int2D(rewardConfig.drop_show);

        var count = _rewardList.Count;
        _rewardList.Foreach(v => v.SetVisible(false));
        rewardList.Foreach((info, index) =>
        {
            if (index >= count)
            {
                GameObject obj = GameObject.Instantiate(_template.gameObject);
                _rewardPanel.AddChild(obj);
                _rewardList.Add(new IconHelper(obj, true));
            }

            ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(info[0]);
            _rewardList[index].SetVisible(true);
            _rewardList[index].SetIcon(itemConfig.Icon);
            _rewardList[index].SetQuality(itemConfig.Quality);
            _rewardList[index].SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));

            _rewardList[index].SetClickEvent(go =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
            });
        });

        _rewardPanel.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, Mathf.CeilToInt(rewardList.Count) * _template.sizeDelta.x);

        _rewardPanel.SetX(0);
    }

    private void CheckNextRefreshTime()
    {
        _nextRefreshTimer.Start();
    }

    private void UpdateDisplay()
    {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    private void SetTweenPosition(TaskTeamDisplayState state)
    {
        TweenPosition tween = UGUITools.GetTweenPosition(_basePanel, 0.3f);
        tween.method = Tweener.Method.BackOut;
        tween.from = _basePanel.transform.localPosition;
        tween.to = (state == TaskTeamDisplayState.Hide) ? _oriHidePos : _oriShowPos;
        tween.ResetToBeginning();
        tween.enabled = true;
    }

    #region event
    private void ListenWaveInfoUpdate(object obj)
    {
        ConfigCommonactivity basicConfig = ConfigManager.GetConfig<ConfigCommonactivity>(_commonActivityModel.Type20Helper.ActivityId);
        ConstConfig = ConfigManager.GetConfig<ConfigCommonactivitybossred>(Convert.ToInt32(basicConfig.Data2));

        UpdateWaveInfo();

        CheckNextRefreshTime();
    }

    private void ListenBossLeftUpdate(object obj)
    {
        _txtBossLeftNum.text = string.Format("剩余怪物：{0}只", _commonActivityModel.Type20Helper.MonsterLeftNum);
    }

    private void ListenMouseClickDown(object obj)
    {
        var check = RectTransformUtility.RectangleContainsScreenPoint(_go.Search<RectTransform>("rankPanel/mainBg")
                    , Input.mousePosition, Main.Instance.UICamera);
        if (!check)
        {
            _rankPanel.SetVisible(false);
        }
    }

    private void ListenActivityEnd(object obj)
    {
        _endTimer.Stop();
        int endTime = (int)obj;
        var now = Util.GetServerTime();
        var leftTime = endTime - now;
        Log.LogError("ListenActivityEnd", endTime, now, leftTime);
        if (leftTime > 0)
        {
            if (leftTime <= ConstConfig.UpdateTime)
            {
                Log.LogError("ListenActivityEnd showTipPanel");
                _tipPanel.Show(endTime, "ui/commonactivity", "cyhm_01");
            }
            else
            {
                _endTimer.Set(0, (i) =>
                {
                    Log.LogError("ListenActivityEnd showTipPanel");
                    _tipPanel.Show(endTime, "ui/commonactivity", "cyhm_01");
                }, true, leftTime - ConstConfig.UpdateTime);
                _endTimer.Start();
            }
        }
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj)
    {
        Log.LogError("ListenTaskTeamDisplayStateUpdate", ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
        UpdateDisplay();
    }
    #endregion

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityType20WaveInfoUpdate, ListenWaveInfoUpdate);
        RegistEvent(EventEnum.OnCommonActivityType20BossLeftUpdate, ListenBossLeftUpdate);
        RegistEvent(EventEnum.OnCommonActivityType20End, ListenActivityEnd);
        RegistEvent(EventEnum.OnMouseClickDown, ListenMouseClickDown);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());

        _commonActivityMsg.ReqActivityType20BossInfo();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();

        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel(false);
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());

        _endTimer.Stop();
        _nextRefreshTimer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnRank.Dispose();
        _btnHelp.Dispose();

        _rewardList.ForeachDispose();
        _rewardList.Clear();

        _endTimer.Dispose();
        _nextRefreshTimer.Dispose();
    }
}
#endif
