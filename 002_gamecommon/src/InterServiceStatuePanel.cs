/*
 * Shows details for the statue whose id is stored in `InterServiceBossModel.TargetStatueId`: its
 * name image, two tip texts, the remaining reward chances and a rotating 3D NPC model. `Init`
 * finds the widgets and wires the three buttons. `OnShow` and the statue click and update events
 * all call `UpdateStatueInfoPanel`, which reads the statue record and then hands off to
 * `UpdateBossModel`. The model is rebuilt only when the NPC resource URL changes, and `_resUrl`
 * caches the URL that is currently loaded. `ModelDispose` clears both the model and that cache, so
 * hiding or disposing the view forces a fresh load the next time the panel updates.
 */
using ProtoBuf;
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using XLua;
using BRIBETEC.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;


public class InterServiceStatuePanel : PanelBase
{
    /// <summary>
    /// Resource URL of the model now on screen. An empty string means no model is loaded, so the
    /// next `UpdateBossModel` call always creates one.
    /// </summary>
    private string _resUrl = "";
    private IconHelper _imgName;
    private Text _txtTip1;
    private Text _txtTip2;
    
    private GameObject _bottomPanel;
    private Text _txtRewardChance;
    private ButtonHelper _btnHelp;
    private ButtonHelper _btnAddRewardChance;
    private ButtonHelper _btnEnter;
    
    private GameObject _displayPanel;
    private UIComModel _uiModel;
    
    private InterServiceBossModel _interServiceBossModel;
    
    public InterServiceStatuePanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init()
    {
        base.Init();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _imgName = new IconHelper(_basePanel.Search<Image>("imgName"));
        _txtTip1 = _basePanel.Search<Text>("tip1");
        _txtTip2 = _basePanel.Search<Text>("tip2");
        InitStatueModel();
        InitBottomPanel();
    }

    private void InitStatueModel()
    {
        _displayPanel = _basePanel.Search("modelDisplay");
    }

    private void InitBottomPanel()
    {
        _bottomPanel = _basePanel.Search("bottomPanel");
        _txtRewardChance = _bottomPanel.Search<Text>("chanceInfo");
        _btnHelp = new ButtonHelper(_bottomPanel.Search("btnHelp"));
        _btnAddRewardChance = new ButtonHelper(_bottomPanel.Search("btnAdd"));
        _btnEnter = new ButtonHelper(_bottomPanel.Search("btnGo"));
        // The help text is read once during init and captured by the click closure, so later
        // language changes do not reach this popup.
        var content = ConfigManager.GetConfig<ConfigLanguage>(320003).Descript;
        _btnHelp.SetClickEvent(() =>
        {
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), content);
        });
        _btnAddRewardChance.SetClickEvent(() =>
        {
        });
        _btnEnter.SetClickEvent(() =>
        {
            // The target id is read at click time, so the entry request uses the model's current
            // target even if the panel has not refreshed since it changed.
            ControlManager.Get<InterServiceBossControl>().TryEnterInterServiceStatue(_interServiceBossModel.TargetStatueId);
        });
    }

    private void UpdateStatueInfoPanel()
    {
        // When no record matches the target id, nothing is touched and the panel keeps its
        // previous texts and model.
        var vo = _interServiceBossModel.StatueInfoHelper.GetStatueVoByFadeId(_interServiceBossModel.TargetStatueId);
        if(vo != null)
        {
            _imgName.SetIcon("ui/interserviceboss",vo.Info.namepng);
            // A '|' in the config description becomes a line break, so "a|b" displays on two
            // lines.
            _txtTip1.text = vo.Info.description.Replace("|","\n");
            // `leftnum` from config is itself the format string, and the statue's `Num` fills its
            // `{0}` slot.
            _txtTip2.text = string.Format(vo.Info.leftnum,vo.Num);
            _txtRewardChance.text = string.Format(
                LanguageManager.GetWord(1001249),
                _interServiceBossModel.StatueInfoHelper.GetStatueDropTypeLeftTime(Convert.ToInt32(vo.Info.droptyp)),
                vo.Info.dailytime);
            UpdateBossModel();
        }
    }
    
    private void UpdateBossModel()
    {
        // The statue record is looked up again here rather than passed in; the only caller reaches
        // this point after its own null check on the same id.
        var vo = _interServiceBossModel.StatueInfoHelper.GetStatueVoByFadeId(_interServiceBossModel.TargetStatueId);
        var config = ConfigManager.GetConfig<ConfigNpc>(vo.Info.npc);
        var resUrl = ResUtil.GetNpcResUrl(config.ResID);
        // When the resource is unchanged, the existing model is kept, so a plain info update does
        // not reload it.
        if (!resUrl.Equals(_resUrl))
        {
            ModelDispose();
            // `_resUrl` is assigned after `ModelDispose` because that call resets it to empty.
            _resUrl = resUrl;
            _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
            _uiModel.SetParam(747, 384, new Vector3(0, 0, 0));
            _uiModel.CreateModel(resUrl, 15, true, config.ScaleUIValue, false, () =>
            {
                // Runs once the model has been created; it turns off raycasts on the `RawImage`
                // that shows the model so the image does not catch pointer clicks.
                _displayPanel.Search<RawImage>().raycastTarget = false;
            }, 180, 0);
        }
    }

    private void ModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        // Both fields are reset even when no model existed, so the next update always treats the
        // resource as new.
        _uiModel = null;
        _resUrl = "";
    }

    private void ListenInterServiceStatueInfoClick(object obj)
    {
        UpdateStatueInfoPanel();
    }

    private void ListenInterServiceStatueInfoUpdate(object obj)
    {
        UpdateStatueInfoPanel();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterServiceStatueInfoClick, ListenInterServiceStatueInfoClick);
        RegistEvent(EventEnum.OnInterServiceStatueInfoUpdate, ListenInterServiceStatueInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateStatueInfoPanel();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
        // Dropping the model on view hide frees it while the window is closed, and the cleared
        // `_resUrl` makes the next `OnShow` recreate it.
        ModelDispose();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        _btnEnter.Dispose();
        _btnHelp.Dispose();
        _btnAddRewardChance.Dispose();
        _imgName.Dispose();
        ModelDispose();
    }

}
