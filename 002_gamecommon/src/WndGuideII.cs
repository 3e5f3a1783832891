/*
 * A three-tab window where each toggle switches on one of three panel objects and switches off the
 * other two. It also recolours the tab labels and swaps the title sprite. A caller picks the tab
 * through Show, which stores the index before making the window visible; OnShow then opens that
 * tab and refreshes the red point. Guide events registered in Init keep the red point on tab btn2
 * and the main-UI marker keyed "WndGuideII" in step with whether any guide award is still
 * unclaimed.
 */
using System;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class WndGuideII : WndBase
{
    private Button _closeBtn;
    private Toggle _miJingToggle;
    private Toggle _lvToggle;
    private Toggle _growYinDaoToggle;
    private Text _titleText;
    private Text _miJingText;
    private Text _growYinDaoText;
    private Text _lvText;
    private Outline _lvOutline;
    private Outline _miJingOutline;
    private Outline _growYinDaoOutline;
    private Image _titleImg;
    /// <summary>
    /// Asset names in the "ui/arttitle" bundle: entry 0 is the title for tab 0 and entry 1 for tab
    /// 1. Both names are equal, so both tabs show the same title. Tab 2 never sets the title and
    /// keeps whichever sprite was last shown.
    /// </summary>
    private List<string> _titleUrlList;
    private Image _redPointImg;
    private GameObject _miJingPanelGo;
    private GameObject _lvPanelGo;
    private GameObject _growYinDaoPanelGo;
    /// <summary>
    /// The three panel objects are public but stay null until InitUI builds them from their
    /// GameObjects.
    /// </summary>
    public MijingPanel mijingPanel;
    public LvPanel lvPanel;
    public GrowYingDaoPanel growYingDaoPanel;
    /// <summary>
    /// Only mijingPanel.Update reads this, and only Show(tabIndex, subIndex) sets it. It is never
    /// reset, so a later Show(index) reuses the last sub index.
    /// </summary>
    private int _subIndex = 0;
    /// <summary>
    /// Set when a new guide task is added and cleared whenever tab 1 is selected.
    /// </summary>
    private bool _cacheNewAddGuideTask = false;
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        // The tab handlers fetch title sprites from "ui/arttitle" by name, so that bundle is
        // listed as a dependency here.
        DependentList.Add("ui/guideii");
        DependentList.Add("ui/arttitle");
        // Finishing a guide and collecting its award both route to FinishGuideTask, because either
        // can change whether unclaimed awards remain. These handlers are registered before InitUI
        // runs, which is why FinishGuideTask null-checks _redPointImg.
        EventManager.Regist(EventEnum.OnFinishGuide, new Action<object>(FinishGuideTask));
        EventManager.Regist(EventEnum.OnGetGuideAward, new Action<object>(FinishGuideTask));
        EventManager.Regist(EventEnum.OnAddNewGuideTask, new Action<object>(AddNewGuideTask));
        // Any scene load hides the window if it is open.
        EventManager.Regist(EventEnum.onSceneLoaded, new Action<object>(OnChangeScene));
    }
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        IsVisible = false;
        Dispose();
    }
    private void OnChangeScene(object data)
    {
        if (IsVisible)
        {
            IsVisible = false;
        }
    }
    protected override void InitUI()
    {
        base.InitUI();
        _titleText = GetComponent<Text>("titleText");
        _miJingPanelGo = GetGameObject("miJIngPanel");
        _lvPanelGo = GetGameObject("lvPanel");
        _growYinDaoPanelGo = GetGameObject("growYinDaoPanel");
        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        // Closing only hides the window; the panels and cached index survive for the next open.
        _closeBtn.onClick.AddListener(
        delegate
        {
            IsVisible = false;
        }
        );
        _titleImg = GetComponent<Image>("CommonWnd/TitleImg");
        _titleUrlList = new List<string>() { "xianlumiji", "xianlumiji" };
        _miJingToggle = GetComponent<Toggle>("CommonTabBtns/btn1");
        // onValueChanged fires for both on and off. Each handler acts only on true, so the
        // off-events raised by clearing the other toggles inside a handler are ignored.
        _miJingToggle.onValueChanged.AddListener(MiJingToggleClickHandler);
        _lvToggle = GetComponent<Toggle>("CommonTabBtns/btn3");
        _lvToggle.onValueChanged.AddListener(LvPromoteClickHandler);
        _growYinDaoToggle = GetComponent<Toggle>("CommonTabBtns/btn2");
        _growYinDaoToggle.onValueChanged.AddListener(GrowYinDaoClickHandler);
        _miJingText = GetComponent<Text>("CommonTabBtns/btn1/Text");
        _growYinDaoText = GetComponent<Text>("CommonTabBtns/btn2/Text");
        _lvText = GetComponent<Text>("CommonTabBtns/btn3/Text");
        _miJingOutline = GetComponent<Outline>("CommonTabBtns/btn1/Text");
        _growYinDaoOutline = GetComponent<Outline>("CommonTabBtns/btn2/Text");
        _lvOutline = GetComponent<Outline>("CommonTabBtns/btn3/Text");
        // The red point starts hidden; FinishGuideTask decides its state.
        _redPointImg = GetComponent<Image>("CommonTabBtns/btn2/redPoint");
        _redPointImg.gameObject.SetActive(false);
        mijingPanel = new MijingPanel(_miJingPanelGo);
        lvPanel = new LvPanel(_lvPanelGo);
        growYingDaoPanel = new GrowYingDaoPanel(_growYinDaoPanelGo);
        // All three tabs start in the normal colours; OnShow then highlights one through its
        // handler.
        _miJingText.color = GlobalDefine.Normal_Color;
        _growYinDaoText.color = GlobalDefine.Normal_Color;
        _lvText.color = GlobalDefine.Normal_Color;
        _miJingOutline.effectColor = GlobalDefine.Normal_Border_Color;
        _growYinDaoOutline.effectColor = GlobalDefine.Normal_Border_Color;
        _lvOutline.effectColor = GlobalDefine.Normal_Border_Color;
    }
    /// <summary>
    /// The data argument is ignored. The model decides both the main-UI message (update or remove,
    /// keyed "WndGuideII") and the local red point on tab btn2.
    /// </summary>
    private void FinishGuideTask(object data)
    {
        if (model.growGuideItemInfoList.IsHasNotGetAwardGuide)
        {
            EventManager.Send(EventEnum.OnUpdateMainUIRedPoint, "WndGuideII");
            if (_redPointImg != null)
            {
                _redPointImg.gameObject.SetActive(true);
            }
        }
        else
        {
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndGuideII");
            if (_redPointImg != null)
            {
                _redPointImg.gameObject.SetActive(false);
            }
        }
    }
    private void AddNewGuideTask(object data)
    {
        _cacheNewAddGuideTask = true;
    }
    /// <summary>
    /// Looked up from ModelManager on each access rather than cached.
    /// </summary>
    private GuideIIModel model
    {
        get
        {
            return ModelManager.Get<GuideIIModel>();
        }
    }
    /// <summary>
    /// -1 means no tab chosen yet; 0, 1 and 2 map to btn1, btn2 and btn3. OnShow sends any value
    /// other than 0 and 2 to tab 1, so an index of 5 opens tab 1.
    /// </summary>
    private int _curIndex = -1;
    protected override void OnShow()
    {
        base.OnShow();
        // Whichever branch runs, a -1 index ends as 0, so the first open lands on tab 0.
        // FinishGuideTask at the end sends the matching main-UI message in both cases.
        if (!model.growGuideItemInfoList.IsHasNotGetAwardGuide)
        {
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndGuideII");
        }
        else
        {
            if (_curIndex == -1)
            {
                _curIndex = 0;
            }
        }
        if (_curIndex == -1)
        {
            _curIndex = 0;
        }
        if (_curIndex == 0)
        {
            MiJingToggleClickHandler(true);
        }
        else
        {
            if (_curIndex == 2)
            {
                LvPromoteClickHandler(true);
            }
            else
            {
                GrowYinDaoClickHandler(true);
            }
        }
        // Runs after the tab handler so the red point reflects the state left by tab 1's own
        // refresh.
        FinishGuideTask(null);
    }
    /// <summary>
    /// If the window is already visible, only _curIndex changes here, and the displayed tab is not
    /// switched by this method.
    /// </summary>
    public void Show(int index)
    {
        _curIndex = index;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }
    /// <summary>
    /// Same as Show(index), but also stores the sub index that tab 0 passes to its panel.
    /// </summary>
    public void Show(int tabIndex, int subIndex)
    {
        _curIndex = tabIndex;
        _subIndex = subIndex;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }
    private void MiJingToggleClickHandler(bool isSelf)
    {
        if (isSelf)
        {
            _curIndex = 0;
            _growYinDaoToggle.isOn = false;
            _lvToggle.isOn = false;
            // If this toggle was off, setting it on re-enters this handler once through its
            // listener. The nested call finds the toggle already on, so the chain stops there.
            _miJingToggle.isOn = true;
            growYingDaoPanel.Active = false;
            lvPanel.Active = false;
            mijingPanel.Active = true;
            mijingPanel.Update(_subIndex);
            _miJingText.color = GlobalDefine.Selected_Color;
            _growYinDaoText.color = GlobalDefine.Normal_Color;
            _lvText.color = GlobalDefine.Normal_Color;
            _miJingOutline.effectColor = GlobalDefine.Selected_Border_Color;
            _growYinDaoOutline.effectColor = GlobalDefine.Normal_Border_Color;
            _lvOutline.effectColor = GlobalDefine.Normal_Border_Color;
            // A missing or non-Sprite asset yields null through the "as" cast, leaving the title
            // image without a sprite.
            Sprite urlSprite = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[0]) as Sprite;
            _titleImg.sprite = urlSprite;
        }
    }
    private void LvPromoteClickHandler(bool isSelf)
    {
        if (isSelf)
        {
            _curIndex = 2;
            _growYinDaoToggle.isOn = false;
            _miJingToggle.isOn = false;
            _lvToggle.isOn = true;
            growYingDaoPanel.Active = false;
            mijingPanel.Active = false;
            lvPanel.Active = true;
            // Unlike the other two tabs, this tab does not touch _titleImg.
            lvPanel.Update();
            _miJingText.color = GlobalDefine.Normal_Color;
            _growYinDaoText.color = GlobalDefine.Normal_Color;
            _lvText.color = GlobalDefine.Selected_Color;
            _miJingOutline.effectColor = GlobalDefine.Normal_Border_Color;
            _growYinDaoOutline.effectColor = GlobalDefine.Normal_Border_Color;
            _lvOutline.effectColor = GlobalDefine.Selected_Border_Color;
        }
    }
    private void GrowYinDaoClickHandler(bool isSelf)
    {
        if (isSelf)
        {
            _curIndex = 1;
            _growYinDaoToggle.isOn = true;
            _miJingToggle.isOn = false;
            _lvToggle.isOn = false;
            growYingDaoPanel.Active = true;
            mijingPanel.Active = false;
            lvPanel.Active = false;
            growYingDaoPanel.Update();
            _miJingText.color = GlobalDefine.Normal_Color;
            _growYinDaoText.color = GlobalDefine.Selected_Color;
            _lvText.color = GlobalDefine.Normal_Color;
            _miJingOutline.effectColor = GlobalDefine.Normal_Border_Color;
            _growYinDaoOutline.effectColor = GlobalDefine.Selected_Border_Color;
            _lvOutline.effectColor = GlobalDefine.Normal_Border_Color;
            Sprite urlSprite = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[1]) as Sprite;
            _titleImg.sprite = urlSprite;
            // Opening tab 1 clears the new-task flag and immediately recomputes the red point for
            // the updated panel.
            _cacheNewAddGuideTask = false;
            FinishGuideTask(null);
        }
    }
    protected override void OnHide()
    {
        base.OnHide();
    }
    public override void Dispose()
    {
        base.Dispose();
    }
}
