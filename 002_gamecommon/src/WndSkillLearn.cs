/*
 * The skill-learning window, whose tab buttons switch between a camp-skill page, a soul-rule page
 * and a god-book page. A tab press goes through OnToggleValueChangeHandle, where a Lua hook or the
 * god-book level gate can stop it. SetIndex then shows the page with that index, hides the others
 * and swaps the title image. The chosen tab is stored in SkillLearnModel._lastOpenTab, so Show
 * sets it before opening and OnShow restores it. Global events keep the three tab red points and
 * the level-gated soul tab up to date.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class WndSkillLearn : WndBase
{
    #region 成员变量

    private Button _closeBtn;
    private NormalToggleView _currentToggle;

    private CampSkill _campSkill;
    private LifeSkillView _lifeSkillView;
    private SoulRuleView _ruleView;
    private GodBookView _godBookView;

    private List<NormalToggleView> _toggles = new List<NormalToggleView>();
    private List<GameObject> _listToggoles = new List<GameObject>();
    private List<BaseSkillSubView> _viewList = new List<BaseSkillSubView>();

    /// <summary>
    /// These level thresholds are only fallbacks. Init replaces them with const config entries
    /// 11023 and 27001 when those entries exist.
    /// </summary>
    private int _soulSkillOpenLv = 180;
    private int _godbookOpenLv = 150;
    
    private Text _panelName;

    private Image _imgCampSkillRedPoint;
    private Image _imgSoulSkillRedPoint;
    private Image _imgGodBookRedPoint;

    private List<string> _titleUrlList;
    private Image _titleImg;

    private SkillLearnModel _model;

    #endregion 成员变量

    #region 系统函数

    
    public override void Init()
    {
        base.Init();

        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;

        _model = ModelManager.Get<SkillLearnModel>();
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(11023);
        if (null != constConfig)
        {
            _soulSkillOpenLv = (int)constConfig.ConstValue;
        }

        ConfigConstconfig godbookConfig = ConfigManager.GetConfig<ConfigConstconfig>(27001);
        if (null != godbookConfig)
        {
            _godbookOpenLv = (int)godbookConfig.ConstValue;
        }
        
        // These assets are loaded for the window: skill icons, and the title images that SetIndex
        // reads synchronously with GetAsset.
        DependentList.Add("ui/skillicon");

        DependentList.Add("ui/arttitle"); // 加载大页签标题的图片
    }

    //界面元素初始化
    protected override void InitUI()
    {
        base.InitUI();

        // 红点
        _imgCampSkillRedPoint = GetComponent<Image>("buttons/btn0/redPoint");
        _imgSoulSkillRedPoint = GetComponent<Image>("buttons/btn1/redPoint");
        _imgGodBookRedPoint = GetComponent<Image>("buttons/btn2/redPoint");

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _panelName = GetComponent<Text>("CommonWnd/panelName");
        
        // The order of _viewList matters, because SetIndex treats tab i, page i and
        // _titleUrlList[i] as a set. For example, tab 1 shows _ruleView with the second title.
        _campSkill = new CampSkill(GetGameObject("campSkill")); 
        _viewList.Add(_campSkill);

        _ruleView = new SoulRuleView(GetGameObject("soulRule"));
        _viewList.Add(_ruleView);

        _godBookView = new GodBookView(GetGameObject("goGodBook"));
        _godBookView.gameObject = GetGameObject("goGodBook");
        _viewList.Add(_godBookView);

        _titleImg = GetComponent<Image>("CommonWnd/titleImg");
        _titleUrlList = new List<string>(){"menpaijineng","lianti","tianshu"};
        
        InitToggles();

        EventManager.Regist(EventEnum.onSkillLevelInfoChange, OnSkillLevelInfoChange);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChangeHandler);
        EventManager.Regist(EventEnum.OnNeedUpgradeSoulSkill, OnNeedUpgradeSoulSkill);
        EventManager.Regist(EventEnum.onUpdateSkill, OnSelfSkillListUpdate);
        EventManager.Regist(EventEnum.onChangeSkill, OnSelfSkillListUpdate);
        EventManager.Regist(EventEnum.MoneyUpdate,OnMoneyUpdate);
        EventManager.Regist(EventEnum.OnGodBookDataUpdate, OnGodBookUpdate);
    }

    void InitToggles()
    {
        // Four tab buttons are built, but only three pages exist. The loop below hides the fourth
        // button, and SetIndex(3) would show no page.
        for (int i = 0; i < 4; i++)
        {
            GameObject btnGo = GetGameObject("buttons/btn" + i);

            NormalToggleView btn = new NormalToggleView((item) =>
                                                        {
                                                            int index = _toggles.IndexOf(item);
                                                            // Pressing the tab already recorded in the model is
                                                            // ignored, which also stops the loop this handler's
                                                            // own IsOn changes would cause.
                                                            if (_model._lastOpenTab == index)
                                                            {
                                                                return;
                                                            }
                                                            OnToggleValueChangeHandle(index);
                                                        },btnGo);
            btn.SetColor(GlobalDefine.Normal_Color, GlobalDefine.Selected_Color, GlobalDefine.Normal_Border_Color, GlobalDefine.Selected_Border_Color);
            _toggles.Add(btn);
            _uiTab.AddTab(btn);
            _listToggoles.Add(btn.gameObject);
        }
        for (int i = 3; i < 4; i++)
        {
            _toggles[i].gameObject.SetActive(false);
        }
    }

    private void OnLevelChangeHandler(object data)
    {
        // Without role data, the player is treated as below the soul level, and the camp red point
        // is not refreshed.
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
        {
            _toggles[1].gameObject.SetActive(false);
            _toggles[2].transform.localPosition = new Vector3(0, 70, 0);
            return;
        }
        else if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= _soulSkillOpenLv)
        {
            _toggles[1].gameObject.SetActive(true);
            // When the soul tab is visible, the god-book tab moves to y -50 beneath it. Otherwise
            // it moves to y 70 to close the gap.
            _toggles[2].transform.localPosition = new Vector3(0, -50, 0);
        }
        else
        {
            _toggles[1].gameObject.SetActive(false);
            _toggles[2].transform.localPosition = new Vector3(0, 70, 0);
        }

        SetCampSkillRedPointActive(_model.CurrentHasSkillNeedUpgrade() || _model.CheckSkillCanUnlock());
    }

    private void OnSkillLevelInfoChange(object data)
    {
        // The camp page is told about level-info changes only in upgrade mode.
        if (_campSkill != null && _model.skillOpreateType == SkillOperateType.Upgrade)
        {
            _campSkill.OnSkillLevelInfoChange(data);
        }
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndSkillLearn>();
    }

    private void OnToggleValueChangeHandle(int index)
    {
        // Result 1 from the Lua hook cancels the switch. Result 2 lets the switch go ahead and
        // runs the hook a second time after SetIndex.
        int rel = _uiTab.CheckLuaFunc("OnToggleValueChangeHandle",index.ToString());
        if (rel == 1)
        {
            return;
        }

        NormalToggleView selectedToggle = _toggles[index];

        if (_currentToggle == selectedToggle)
        {
            return;
        }

        // God-book gate. For example, with _godbookOpenLv at 150, a level 149 player gets the tip
        // and the toggle is turned off again.
        if (index == 2 && RoleControl.MainRole.RoleBaseData.SyncData.player.level < _godbookOpenLv)
        {
            QuickTips.ShowMsg(string.Format("天书{0}级开启", _godbookOpenLv));
            selectedToggle.IsOn = false;
            return;
        }

        // The previous toggle is turned off before the new one is turned on, so only one tab looks
        // selected.
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }

        selectedToggle.IsOn = true;
        _currentToggle = selectedToggle;

        SetIndex(index);
        if (rel == 2)
        {
            rel = _uiTab.CheckLuaFunc("OnToggleValueChangeHandle", index.ToString());
        }
    }

    /// <summary>
    /// Changes pages and the title but leaves the toggles as they are. Only the page whose index
    /// matches becomes active and gets OnShow.
    /// </summary>
    public void SetIndex(int index)
    {
        _model._lastOpenTab = index;
        for (int i = 0; i < _viewList.Count; i++)
        {
            if (i == index)
            {
                _viewList[i].isActive = (true);
                _viewList[i].OnShow();
                Sprite titleSprite = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[i]) as Sprite;//根据顺序更改大页签标题
                _titleImg.sprite = titleSprite;
            }
            else
            {
                _viewList[i].isActive = (false);
                _viewList[i].OnHide();
            }
        }    
    }
    /// <summary>
    /// 打开面板
    /// </summary>
    /// <param name="index"></param>
    public void Show(int index, int skillID = 0)
    {
        // The god-book gate is checked before the index is clamped. After that, any index outside
        // 0 to 2 becomes 0.
        if (index == 2 && RoleControl.MainRole.RoleBaseData.SyncData.player.level < _godbookOpenLv)
        {
            QuickTips.ShowMsg(string.Format("天书{0}级开启", _godbookOpenLv));
            return;
        }
        if (index < 0 || index > 2)
            index = 0;

        // The model's cache has to contain the tab. The skill id is stored for that tab before the
        // window becomes visible.
        if (!_model._openViewCacheDic.ContainsKey(index))
        {
            Log.LogError("打开技能面板参数错误");
            return;
        }
        _model._lastOpenTab = index;
        _model._openViewCacheDic[index] = skillID;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        
        // While the newbie guide is visible, the window is forced onto tab 0 with no skill id.
        if (UIManager.Instance.GetWndIntance<WndNewbieGuide>().IsVisible)
        {
            Show(0,0);
        }

        //打开阵法界面订阅得消息需要在这个时间发送，才能保证视图显示的时机是正常的
        OnSkillLevelInfoChange(null);

        OnLevelChangeHandler(null);

        // This is worked out before UpdateView, because the handler returns early when
        // _currentToggle already matches. In that case the page's OnShow has to be called
        // directly. OnHide clears _currentToggle, so this applies only when the window is shown
        // again without being hidden first.
        bool reshowCurrent = _currentToggle != null && _currentToggle == _toggles[_model._lastOpenTab];
        UpdateView();

        if (reshowCurrent)
        {
            _viewList[_model._lastOpenTab].OnShow();
        }

        SetSoulSkillRedPointActive(_model.CheckSoulSkillCanUpgrade());

        SetCampSkillRedPointActive(_model.CurrentHasSkillNeedUpgrade() || _model.CheckSkillCanUnlock());

        SetGodBookRedPoint(ModelManager.Get<GodBookModel>().IsGodBookRedPointAll());

        _model.MsgReqAiAutoCastSkillList();

    }

    //对界面数据更新
    private void UpdateView()
    {
        // The handler runs first. The tab is then made current and turned on directly, even if the
        // handler returned early.
        OnToggleValueChangeHandle(_model._lastOpenTab);
        _currentToggle = _toggles[_model._lastOpenTab];
        _currentToggle.IsOn = true;
    }

    private void OnNeedUpgradeSoulSkill(object obj)
    {
        // The event payload must be a bool, or the cast throws.
        bool state = (bool)obj;
        SetSoulSkillRedPointActive(state);
    }

    private void OnSelfSkillListUpdate(object obj)
    {
        bool isHasRedPoint = _model.CurrentHasSkillNeedUpgrade() || _model.CheckSkillCanUnlock();
        SetCampSkillRedPointActive(isHasRedPoint);
    }

    private void OnGodBookUpdate(object obj)
    {
        SetGodBookRedPoint(ModelManager.Get<GodBookModel>().IsGodBookRedPointAll());
    }

    private void OnMoneyUpdate(object obj)
    {
        // A money change runs the camp-skill red point check again.
        OnSelfSkillListUpdate(null);
    }

    private void SetSoulSkillRedPointActive(bool value)
    {
        if (_imgSoulSkillRedPoint != null)
            _imgSoulSkillRedPoint.gameObject.SetActive(value);
    }

    private void SetCampSkillRedPointActive(bool value)
    {
        if (_imgCampSkillRedPoint != null)
            _imgCampSkillRedPoint.gameObject.SetActive(value);
    }

    private void SetGodBookRedPoint(bool value)
    {
        if (_imgGodBookRedPoint != null)
        {
            _imgGodBookRedPoint.gameObject.SetActive(value);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();

        // Every page is hidden and the current toggle is cleared, so the next OnShow goes through
        // the full tab switch again.
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnHide();
        }

        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
            _currentToggle = null;
        }
    }

    public override void Dispose()
    {
        EventManager.UnRegist(EventEnum.onSkillLevelInfoChange, OnSkillLevelInfoChange);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnLevelChangeHandler);
        EventManager.UnRegist(EventEnum.OnGodBookDataUpdate, OnGodBookUpdate);

        _toggles.Clear();
        _listToggoles.Clear();

        // Each page is disposed before the list is cleared and the base window is disposed.
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnDispose();
        }
        _viewList.Clear();

        _currentToggle = null;
        base.Dispose();
    }

    #endregion 系统函数
}
