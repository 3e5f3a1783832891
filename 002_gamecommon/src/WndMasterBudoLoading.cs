/*
 * Shows a loading screen for a match between a black and a white side, each with a career icon,
 * names, battle info, a blood bar and a character model. Data comes from MasterBudoModel on show
 * and whenever OnMasterBudoBattleMatchInfoUpdate fires. A timer starts on show, and closing waits
 * on both it and the loading-hide event. If that event arrives while the timer is not running, the
 * window hides at once. Otherwise the timer callback hides it once it sees the finished flag.
 * Hiding destroys the models, clears the flag and stops the timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndMasterBudoLoading : WndBase
{
    private List<PanelBase> _panelList;

    private MasterBudoModel _masterBudoModel;

    /// <summary>
    /// Set by the loading-hide event and cleared on hide, so each showing waits for its own event.
    /// </summary>
    private bool _isLoadingFinished;

    private Timer _timer;

    private MatchItem _matchBlack;
    private MatchItem _matchWhite;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();

        _masterBudoModel = ModelManager.Get<MasterBudoModel>();

        _timer = new Timer();
        // Callback only closes the window once loading has finished; the last argument comes from
        // config constant 180027.
        _timer.Set(-1, (i) =>
        {
            if (_isLoadingFinished)
            {
                IsVisible = false;
            }
        }, false, (int)ConfigManager.GetConfig<ConfigConstconfig>(180027).ConstValue);
    }

    protected override void InitUI()
    {
        base.InitUI();

        _matchBlack = new MatchItem(UnityUtils.Search(_go, "matchBlack"));
        _matchWhite = new MatchItem(UnityUtils.Search(_go, "matchWhite"));
    }

    private void UpdateMatchInfo()
    {
        _matchBlack.Update(_masterBudoModel.BattleInfoHelper.MatchBlackVo);
        _matchWhite.Update(_masterBudoModel.BattleInfoHelper.MatchWhiteVo);
    }

    private void HideMatchModel()
    {
        _matchBlack.DestoryModel();
        _matchWhite.DestoryModel();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.onWndLoadingHide, ListenWndLoadingHide);
        RegistEvent(EventEnum.OnMasterBudoBattleMatchInfoUpdate, ListenMatchInfoUpdate);
    }

    private void ListenMatchInfoUpdate(object obj)
    {
        UpdateMatchInfo();
    }

    private void ListenWndLoadingHide(object obj)
    {
        _isLoadingFinished = true;
        // While the timer runs, closing is left to its callback.
        if (!_timer.IsRunning)
        {
            IsVisible = false;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });

        // Restarted on every show.
        _timer.Start(false);
        UpdateMatchInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });

        HideMatchModel();

        _isLoadingFinished = false;
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();

        _timer.Dispose();

        _matchBlack.Dispose();
        _matchWhite.Dispose();
    }

    private class MatchItem : IDisposable
    {
        private readonly IconHelper _iconCareer;
        private readonly Text _txtName;
        private readonly Text _txtGuildName;
        private readonly Text _txtBattleInfo;

        private readonly Slider _slider;
        private readonly Text _txtblood;

        private readonly GameObject _uiModelPanel;

        private UIColoringModel _uiModel;

        public MatchItem(GameObject gameObject)
        {
            _iconCareer = new IconHelper(UnityUtils.Search(gameObject, "career"));
            _txtName = UnityUtils.Search<Text>(gameObject, "name");
            _txtGuildName = UnityUtils.Search<Text>(gameObject, "guild");
            _txtBattleInfo = UnityUtils.Search<Text>(gameObject, "battleInfo");
            _slider = UnityUtils.Search<Slider>(gameObject, "Slider");
            _txtblood = UnityUtils.Search<Text>(gameObject, "percent");

            _uiModelPanel = UnityUtils.Search(gameObject, "modelDisplay");
        }

        public void Update(MasterBudoMatchInfoVo vo)
        {
            _iconCareer.SetIcon("ui/login", vo.CareerIcon);
            _txtName.text = vo.Name;
            _txtGuildName.text = vo.GuildName;
            _txtBattleInfo.text = vo.BattleInfo;

            _slider.value = vo.BloodPercent;
            // Floors the fraction as a percentage, e.g. 0.456 shows "45%", never rounding up.
            _txtblood.text = $"{Math.Floor(vo.BloodPercent * 100)}%";

            ShowModel(vo.ModelId, vo);
        }

        private void ShowModel(int modelId, MasterBudoMatchInfoVo vo)
        {
            DestoryModel();
            // The old model is always destroyed first, so a zero id leaves the slot empty.
            if (modelId == 0) return;
            _uiModel = new UIColoringModel(_uiModelPanel);
            _uiModel.ShowCompleteBody(PlayerFashionData.GetPlayerFashionDataInstance(vo.HeadShowBase), 546, 513);
        }

        public void DestoryModel()
        {
            if (_uiModel != null)
            {
                _uiModel.Dispose();
            }
            // Cleared after disposal, so repeated calls dispose a model only once.
            _uiModel = null;
        }

        public void Dispose()
        {
            _iconCareer.Dispose();

            DestoryModel();
        }
    }
}
