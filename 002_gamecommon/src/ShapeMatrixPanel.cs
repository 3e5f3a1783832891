/*
 * Drives the matrix appearance sub-view. Its left side steps through the active matrix list to
 * preview, equip, inspect skills and show fight value. Its right side has an upgrade tab and a
 * conversion tab. InitView builds both sides once and wires button clicks to MatrixControl
 * requests, and AddEvent subscribes refresh handlers only while the view is visible.
 * MatrixDetailInfoUpdate is the central refresh: it re-resolves the selected matrix, rebuilds the
 * skill list, reapplies the right tab, and recomputes fight value, level progress and red tips
 * from MatrixModel. The 1-based selection index, the resolved matrix id and the right tab index
 * are shared state that most methods read.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC;
using BRIBETEC.UI;
using game_common;

/// <summary>
/// 阵道-外观
/// </summary>
public class ShapeMatrixPanel : BaseSubView
{
    #region 成员
    private GameObject _leftPanel;
    private UnityEngine.UI.Button _operBtn;
    private UnityEngine.UI.Text _operText;
    private UnityEngine.UI.Button _preBtn;
    private UnityEngine.UI.Button _nextBtn;
    private UnityEngine.UI.Button _huaXingBtn;
    private GameObject _huaXingRedTipGo;
    private UnityEngine.UI.Button _yuLanBtn;

    private GameObject _fightPanel;
    private Text _fightText;
    private Text _matrixNameText;

    private GameObject _skillPanel;
    private GameObject _skillScrollViewRoot;
    private GameObject _skillTemplateGo;
    private UIScrollView _skillScrollView;

    private GameObject _rightPanel;
    /// <summary>
    /// Red-tip objects of the right tabs in tab order: index 0 belongs to the upgrade tab and index
    /// 1 to the conversion tab, which the red-tip handlers rely on.
    /// </summary>
    private List<GameObject> _rightToggleRedTips;
    //升级页签
    private GameObject _upgradePanel;
    //幻灵页签
    private GameObject _changePanel;
    //属性界面
    private GameObject _attributePanel;
    //当前界面
    private GameObject _curHasPanel;
    private UnityEngine.UI.Text _curSelectItemName;
    //等级
    private GameObject _levelPanel;
    private Text _levelText;
    private UnityEngine.UI.Image _levelBar;
    private Text _levelPer;
    //一键升级
    private UnityEngine.UI.Button _oneBtn;
    private GameObject _oneRedTipGo;
    //幻灵
    private GameObject _changeScrollViewRoot;
    private GameObject _changeTemplateGo;
    private UIScrollView _changeScrollView;

    private GameObject _displayPanel;

    private UIComModel _uiModel;

    private MatrixModel _matrixModel;
    private MatrixControl _matrixControl;


    //选中的阵道id
    private int _curSelectMatrixId = 0;
    /// <summary>
    /// Tab reapplied by SetRightTabIndex on each full refresh; it is set through DefaultTab and
    /// reset to 0 when the view is hidden.
    /// </summary>
    private int _rightSubTabIndex = 0;
    /// <summary>
    /// 1-based position in the list from GetActiveList for the current level; SetModelIndex reads
    /// ids[index - 1].
    /// </summary>
    private int _curSelectMatrixIndex = 1;

    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    /// <summary>
    /// Holds the six rows created in InitRightPanel; UpdateAttribute fills at most that many.
    /// </summary>
    private List<MatrixAttributeItem> _attributeItems = new List<MatrixAttributeItem>();
    #endregion

    #region 回调函数
    /// <summary>
    /// Only stores the index without switching panels, so it takes effect on the next refresh;
    /// OnInvisible resets it, so it has to be set again before each showing.
    /// </summary>
    public int DefaultTab
    {
        set
        {
            _rightSubTabIndex = value;
        }
    }
    #endregion

    public ShapeMatrixPanel(GameObject go) : base(go)
    {
        _matrixModel = ModelManager.Get<MatrixModel>();
        _matrixControl = ControlManager.Get<MatrixControl>();

    }

    protected override void InitView()
    {
        InitLeftPanel();
        InitRightPanel();
    }

    void InitLeftPanel()
    {
        _leftPanel = UGUITools.Find(gameObject, "leftPanel");
        _operBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "operaBtn");
        _operText = UGUITools.GetComponent<Text>(_operBtn.gameObject, "Text");
        // Choosing the already-equipped matrix only shows a tip. Otherwise the change is requested
        // through MatrixControl, and the click itself changes no local state.
        _operBtn.onClick.AddListener(delegate()
        {
                if (_curSelectMatrixId == _matrixModel.MaxtrixId)
                {
                    QuickTips.ShowMsg("当前已使用");
                    return;
                }
                _matrixControl.RequestChangeMatrix(_curSelectMatrixId, 1);
        });

        _preBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "preBtn");
        // Steps back one entry and stops at index 1, where UpdateModelBtnState also hides this
        // button.
        _preBtn.onClick.AddListener(delegate() {
            if (_curSelectMatrixIndex > 1)
            {
                SetModelIndex(--_curSelectMatrixIndex);
            }
        });
        _nextBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "nextBtn");
        // The upper bound is re-read on each click because the active list depends on the current
        // matrix level; a null list blocks the step.
        _nextBtn.onClick.AddListener(delegate() {
            List<int> ids = _matrixModel.GetActiveList(_matrixModel.MatrixLevel);
            if (ids != null && _curSelectMatrixIndex < ids.Count)
            {
                SetModelIndex(++_curSelectMatrixIndex);
            }
        });

        _huaXingBtn = UGUITools.GetComponent<Button>(_leftPanel, "huaXingBtn");
        _huaXingBtn.onClick.AddListener(delegate()
        {
            UIManager.Instance.ShowWnd<WndShapeChange>(new object[] { ShapeTab.Matrix });
        });
        _huaXingRedTipGo = UGUITools.Find(_huaXingBtn.gameObject, "tip");
        Util.SetActiveExt(_huaXingRedTipGo, false);

        _yuLanBtn = UGUITools.GetComponent<Button>(_leftPanel, "waiGuanYuLanBtn");
        _yuLanBtn.onClick.AddListener(delegate()
        {
            UIManager.Instance.ShowWnd<WndMatrixFinger>(new object[] { });
        });

        _fightPanel = UGUITools.Find(_leftPanel, "fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel, "power");
        
        _matrixNameText = UGUITools.GetComponent<Text>(_leftPanel, "WingName/nameText");
        _skillPanel = UGUITools.Find(_leftPanel, "skillPanel");

        _skillScrollViewRoot = UGUITools.Find(_skillPanel, "scrollView");
        _skillTemplateGo = UGUITools.Find(_skillScrollViewRoot, "item");
        // OnSelectSkillItem casts clicked items to MatrixSkillItemEx, matching the item name
        // passed here.
        _skillScrollView = new UIScrollView(_skillScrollViewRoot, _skillTemplateGo, "MatrixSkillItemEx", 500, 80);
        _skillScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _skillScrollView.SetSpacing(4, 0);
        _skillScrollView.SetItemClickCallBack(OnSelectSkillItem);
        _displayPanel = UGUITools.Find(_leftPanel, "display");
    }

    void InitRightPanel()
    {
        _rightPanel = UGUITools.Find(gameObject, "rightPanel");
        _upgradePanel = UGUITools.Find(_rightPanel, "upgradePanel");
        _attributePanel = UGUITools.Find(_upgradePanel, "attributePanel");
        // Expects children item1 to item6 under attributePanel.
        for (int i = 0; i < 6; i++)
        {
            GameObject go = UGUITools.Find(_attributePanel, string.Format("item{0}", i+1));
            MatrixAttributeItem item = new MatrixAttributeItem(go);
            _attributeItems.Add(item);
        }
        _curHasPanel = UGUITools.Find(_upgradePanel, "curHasPanel");

        _levelPanel = UGUITools.Find(_upgradePanel, "levels");
        _levelText = UGUITools.GetComponent<Text>(_levelPanel, "subLevel");
        _levelBar = UGUITools.GetComponent<UnityEngine.UI.Image>(_levelPanel, "pro");
        _levelPer = UGUITools.GetComponent<Text>(_levelPanel, "proText");

        _oneBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_upgradePanel, "onceBtn");
        _oneBtn.onClick.AddListener(delegate()
        {
            // The cost of the current level is checked first. Cost[0] is the item looked up in the
            // bag and in ConfigItemBase, and Cost[1] is the count needed. The variable itemId
            // holds the owned count returned by NumOwn, not an id. Example: owning 3 of 5 shows
            // the item name with the shortage word and sends nothing.
            var tempData = _matrixModel.GetMatrixLevelBaseData(_matrixModel.MatrixLevel);
            int itemId = BagModel.NumOwn(tempData.Cost[0], true, 0);
            int needCount = tempData.Cost[1];
            if (itemId < needCount)
            {
                var cfg = ConfigManager.GetConfig<ConfigItemBase>(tempData.Cost[0]);
                QuickTips.ShowMsg(cfg.ItemName + LanguageManager.GetWord(1000004));
                return;
            }
            // This runs only after the cost check passes, so at max level a player lacking items
            // sees the cost message instead.
            var data = _matrixModel.GetMatrixMaxLevelBaseData();
            if (_matrixModel.MatrixLevel >= data.ID)
            {
                QuickTips.ShowMsg("阵道已满级");
                return;
            }
            _matrixControl.RequestMatrixUpLevel();
        });

        _oneRedTipGo = UGUITools.Find(_oneBtn.gameObject, "tip");
        Util.SetActiveExt(_oneRedTipGo, false);

        _changePanel = UGUITools.Find(_rightPanel, "changePanel");
        _changeScrollViewRoot = UGUITools.Find(_changePanel, "scrollView");
        _changeTemplateGo = UGUITools.Find(_changeScrollViewRoot, "item");
        // OnSelectChangeItem casts clicked items to MatrixChangeItem, matching the item name
        // passed here.
        _changeScrollView = new UIScrollView(_changeScrollViewRoot, _changeTemplateGo, "MatrixChangeItem", 450, 515);
        _changeScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _changeScrollView.SetSpacing(0, 5);
        _changeScrollView.SetItemClickCallBack(OnSelectChangeItem);

        _rightToggleRedTips = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            // Copies the loop variable so each click delegate keeps its own tab index instead of
            // the final loop value.
            int index = i;
            var helper=new ButtonHelper(UGUITools.Find(_rightPanel, "tabBtns/btn" + i));
            helper.SetClickEvent(delegate()
            {
                SetRightTabIndex(index);
            });
            _tabBtns.Add(helper);
            GameObject go = UGUITools.Find(_rightPanel, "tabBtns/btn"+i+"/tip");
            Util.SetActiveExt(go, false);
            _rightToggleRedTips.Add(go);
        }
    }

    /// <summary>
    /// Only indexes 0 and 1 switch panels. Any other value just moves the tab selection and leaves
    /// both panels as they were. Each switch also reloads that tab's data.
    /// </summary>
    void SetRightTabIndex(int index)
    {
        _rightSubTabIndex = index;
        _tabBtns.Selected(_rightSubTabIndex);
        if (_rightSubTabIndex == 0)
        {
            Util.SetActiveExt(_upgradePanel, true);
            Util.SetActiveExt(_changePanel, false);
            UpdateAttribute();
        }
        else if (_rightSubTabIndex == 1)
        {
            Util.SetActiveExt(_upgradePanel, false);
            Util.SetActiveExt(_changePanel, true);
            UpdateHuanLingData();
        }
                   
    }

    /// <summary>
    /// Disposes any previous preview first, then builds a new one on the display panel. The effect
    /// path prefix depends on isInChar. If that asset is absent, effect config 100027 is used
    /// instead, with the same prefix rule.
    /// </summary>
    void UpdateModel(int matrixId)
    {
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(450, 450, new Vector3(0f, 0f, 0f));
        var tempData = _matrixModel.GetMatrixBaseData(matrixId);
        ConfigRoleeffectconfig effecetConfig = ConfigManager.GetConfig<ConfigRoleeffectconfig>(tempData.ZhenEffectId);
        string strPrefixPath = (1 == effecetConfig.isInChar ? "prefab/char/" : "sfx/prefabs/");
        string path = strPrefixPath + effecetConfig.Sfx;
        if (!ResourceManager.HasAssets(path))
        {
            effecetConfig = ConfigManager.GetConfig<ConfigRoleeffectconfig>(100027);
            strPrefixPath = (1 == effecetConfig.isInChar ? "prefab/char/" : "sfx/prefabs/");
            path = strPrefixPath + effecetConfig.Sfx;
        }
        float scale = 0.7f;
        // The callback tilts the model once it has been created.
        _uiModel.CreateModel(path, 15, false, scale, false, ()=>{
            _uiModel.ModelRotate(-36, 0, 0);
        }, 0, 1.5f, UIComModel.AnimationType.OnlyShow, true, null);
    }


    /// <summary>
    /// The index is stored as given without clamping. An index past the list end, or a null list,
    /// falls back to matrix id 1. Example: list [3,5,8] with index 2 selects id 5. The id is set
    /// before the button and name updates because both read it.
    /// </summary>
    void SetModelIndex(int index)
    {
        _curSelectMatrixIndex = index;
        int matrixId = 1;
        List<int> ids = _matrixModel.GetActiveList(_matrixModel.MatrixLevel);
        if (ids != null && ids.Count >= _curSelectMatrixIndex)
        {
            matrixId = ids[_curSelectMatrixIndex - 1];
        }
        _curSelectMatrixId = matrixId;
        UpdateModel(matrixId);
        UpdateModelBtnState();
        UpdateMatrixName();
    }

    /// <summary>
    /// Both arrows are shown first and then hidden at the ends: next at or past the last entry,
    /// previous at index 1 or lower. With a null list, next stays visible. The equip button gets a
    /// different label and is grayed when the selection is the equipped matrix.
    /// </summary>
    void UpdateModelBtnState()
    {
        Util.SetActiveExt(_nextBtn.gameObject, true);
        Util.SetActiveExt(_preBtn.gameObject, true);
        List<int> ids = _matrixModel.GetActiveList(_matrixModel.MatrixLevel);
        if (ids != null && _curSelectMatrixIndex >= ids.Count)
        {
            Util.SetActiveExt(_nextBtn.gameObject, false);
        }
        if (_curSelectMatrixIndex <= 1)
        {
            Util.SetActiveExt(_preBtn.gameObject, false);
        }
        if (_curSelectMatrixId == _matrixModel.MaxtrixId)
        {
            _operText.text = LanguageManager.GetWord(1001941);
            _operBtn.SetGray(true);
        }
        else
        {
            _operText.text = LanguageManager.GetWord(1000225);
            _operBtn.SetGray(false);
        }
    }

    void HandleHuaXingRedTip(object obj = null)
    {
        bool isCanHuaXing = _matrixModel.IsCanHuaXing();
        Util.SetActiveExt(_huaXingRedTipGo, isCanHuaXing);
    }

    /// <summary>
    /// One upgrade check drives both the first tab's tip and the one-key button's tip.
    /// </summary>
    void HandleUpgradeRedTip(object obj = null)
    {
        bool isCanUpgrade = _matrixModel.IsCanUpgrade();
        Util.SetActiveExt(_rightToggleRedTips[0], isCanUpgrade);
        Util.SetActiveExt(_oneRedTipGo, isCanUpgrade);
    }

    /// <summary>
    /// Drives only the second tab's tip.
    /// </summary>
    void HandleHuanLingRedTip(object obj = null)
    {
        bool isCanUpgrade = _matrixModel.IsCanHuaLing();
        Util.SetActiveExt(_rightToggleRedTips[1], isCanUpgrade);
    }

    void UpdateMatrixName()
    {
        // Leaves the previous name on screen when no config exists for the id.
        var matrixData = _matrixModel.GetMatrixBaseData(_curSelectMatrixId);
        if (matrixData != null)
        {
            _matrixNameText.text = matrixData.Name;
        }
    }

    #region 直接派发的事件
    /// <summary>
    /// Nulls the field after disposal, so a second call does nothing.
    /// </summary>
    void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    /// <summary>
    /// Rebinds the conversion list from all config entries. It runs when tab 1 is shown and on
    /// OnMatrixItemUseUpdate.
    /// </summary>
    void UpdateHuanLingData()
    {
        List<ConfigAttributeitem> configItems = _matrixModel.GetAllMatrixHuanLingBaseDatas();
        _changeScrollView.SetDatas(configItems.Cast<object>().ToList());
    }

    #endregion
    #region 点击事件
    /// <summary>
    /// Refuses when the use limit is reached or nothing is owned; otherwise it requests as many
    /// uses as fit. Example: TimeLimit 10, used 7 and owned 5 give canAddCnt 3 and a request for 3.
    /// Here itemId holds the owned count.
    /// </summary>
    void OnSelectChangeItem(object obj)
    {
        MatrixChangeItem item = obj as MatrixChangeItem;

        int curCount = item.GetCurUseCnt();
        var itemCfg = item.GetBaseData();
        if (curCount >= itemCfg.TimeLimit)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001733));
            return;
        }
        int itemId = BagModel.NumOwn(itemCfg.ID, true, 0);
        if (itemId <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
            return;
        }

        int canAddCnt = itemCfg.TimeLimit - curCount;
        int realNeedCount = itemId > canAddCnt ? canAddCnt : itemId;
        _matrixControl.RequestHuanLingUp(itemCfg.ID, realNeedCount);
    }

    /// <summary>
    /// Shows the tip only when the clicked skill id has a config.
    /// </summary>
    void OnSelectSkillItem(object obj)
    {
        MatrixSkillItemEx item = obj as MatrixSkillItemEx;
        ConfigSkillconfig c = ConfigManager.GetConfig<ConfigSkillconfig>(item.GetSkillId());
        if (c!=null)
        {
            string desc = GetSkillDesc(c.ID);
            UIManager.Instance.GetWndIntance<WndSkillItemTip>().Show(desc, c.ID);
        }
    }

    /// <summary>
    /// Builds the tip text from the config description plus a blank line. It then adds either an
    /// unlocked note or a localized line with the level from GetSkillActiveLevel. With no config,
    /// the text holds only that status part.
    /// </summary>
    string GetSkillDesc(int skillId)
    {
        string desc = string.Empty;
        ConfigSkillconfig c = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        if (c != null)
        {
            desc = string.Format("{0}\n", c.Desc);
        }
        if (_matrixModel.IsSkillActive(skillId))
        {
            desc += "\n已解锁";
        }
        else
        {
            int realLevel = _matrixModel.GetSkillActiveLevel(skillId);
            desc += string.Format(LanguageManager.GetWord(10101), LanguageManager.GetWord(1001926), realLevel);
        }
        return desc;
    }
    #endregion

    #region 界面变化
    void UpdateSkill()
    {
        // The skill list is read from matrix config 1 whatever matrix is selected. MatrixSkillList
        // is a comma-separated id string.
        ConfigMatrix tempData = _matrixModel.GetMatrixBaseData(1);
        List<int> ids = StringUtil.FormatStr2ListInt(tempData.MatrixSkillList, ',');
        _skillScrollView.SetDatas(ids.Cast<object>().ToList());
    }

    void UpdateFightValue()
    {
        // The fight value uses CaculateAttribute(1), not the argument used for the attribute rows.
        var attrs = _matrixModel.CaculateAttribute(1);
        int fightValue = Util.CaculateFightValue(attrs);
        _fightText.text = fightValue.ToString();
    }

    /// <summary>
    /// Fills up to six rows in order and hides the rest. Example: 4 attributes show rows 0 to 3 and
    /// hide rows 4 and 5. Entries past the sixth are not shown.
    /// </summary>
    void UpdateAttribute()
    {
        List<List<int>> attrs = _matrixModel.CaculateAttribute(0);
        for (int i = 0; i < attrs.Count; i++)
        {
            if (i > 5)
            {
                break;
            }
            _attributeItems[i].SetData(attrs[i]);
            _attributeItems[i].SetVisible(true);
        }
        for (int j = attrs.Count; j < _attributeItems.Count; j++)
        {
            _attributeItems[j].SetVisible(false);
        }
    }

    /// <summary>
    /// SetModelIndex runs first so the id it resolves is in place before the later steps. The tab
    /// refresh also repopulates the visible tab's data. This handler is registered for both bag and
    /// matrix detail events, so any bag change redraws the whole view, including the preview model.
    /// </summary>
    void MatrixDetailInfoUpdate(object obj)
    {
        SetModelIndex(_curSelectMatrixIndex);
        UpdateSkill();
        SetRightTabIndex(_rightSubTabIndex);
        UpdateFightValue();
        MatrixLevelUpdate();

        HandleHuaXingRedTip();
        HandleUpgradeRedTip();
        HandleHuanLingRedTip();
    }

    void MatrixItemUseCntUpdate(object obj)
    {
        UpdateHuanLingData();
    }

    void BagGoodUpdate(object obj)
    {
        UpdateHuanLingData();
    }

    /// <summary>
    /// The level text uses the current level. When a next-level config exists, progress compares
    /// the owned count of item 34 with the current level's Cost[1]. Example: owning 30 against 120
    /// gives 0.25 and a bar 80 wide out of 320. Without a next level, the bar is full, the text
    /// reads 0/0 and the button is grayed.
    /// </summary>
    void MatrixLevelUpdate()
    {
        _levelText.text = string.Format(LanguageManager.GetWord(1000667), _matrixModel.MatrixLevel);
        ConfigMatrixlevel curConfig = ConfigManager.GetConfig<ConfigMatrixlevel>(_matrixModel.MatrixLevel);
        ConfigMatrixlevel nextConfig = ConfigManager.GetConfig<ConfigMatrixlevel>(_matrixModel.MatrixLevel + 1);
        if (nextConfig != null)
        {
            int curCount = BagModel.NumOwn(34, true, 0);
            int needCount = curConfig.Cost[1];
            _levelPer.text = string.Format("{0}/{1}", curCount, needCount);
            float per = (1f * curCount / needCount);
            // Clamped so owning more than needed does not stretch the bar past 320.
            if (per > 1)
            {
                per = 1;
            }
            _levelBar.rectTransform.sizeDelta = new Vector2(320 * per, 27.2f);
            _oneBtn.SetGray(false);
        }
        else
        {
            _levelPer.text = string.Format("{0}/{1}", 0, 0);
            _levelBar.rectTransform.sizeDelta = new Vector2(320, 27.2f);
            _oneBtn.SetGray(true);
        }
    }
    #endregion

    #region 事件
    /// <summary>
    /// Each registration here needs a matching UnRegist in RemoveEvent, or the handlers stay
    /// attached after the view is hidden.
    /// </summary>
    void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, HandleHuanLingRedTip);
        EventManager.Regist(EventEnum.bagUpdate, MatrixDetailInfoUpdate);

        EventManager.Regist(EventEnum.OnMatrixItemUseUpdate, MatrixItemUseCntUpdate);
        EventManager.Regist(EventEnum.OnMatrixDetailUpdate, MatrixDetailInfoUpdate);
    }
    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, HandleHuanLingRedTip);
        EventManager.UnRegist(EventEnum.bagUpdate, MatrixDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.OnMatrixItemUseUpdate, MatrixItemUseCntUpdate);
        EventManager.UnRegist(EventEnum.OnMatrixDetailUpdate, MatrixDetailInfoUpdate);
    }
    #endregion

    #region 子类重写
    /// <summary>
    /// Events are registered before the early return. With MaxtrixId 0 the view stays subscribed
    /// but draws nothing now. Otherwise the selection starts at the last active entry.
    /// </summary>
    protected override void OnVisible()
    {
        AddEvent();
        if (_matrixModel.MaxtrixId == 0)
        {
            return;
        }
        int matrixIndex = 1;
        List<int> ids = _matrixModel.GetActiveList(_matrixModel.MatrixLevel);
        if (ids != null)
        {
            matrixIndex = ids.Count;
        }
        _curSelectMatrixIndex = matrixIndex;
        MatrixDetailInfoUpdate(null);
    }


    /// <summary>
    /// Disposes the preview and resets the tab, so the next showing starts on the upgrade tab
    /// unless DefaultTab is set again.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveEvent();
        UIModelDispose();
        _rightSubTabIndex = 0;
    }


    /// <summary>
    /// Releases the preview and tab helpers; event removal is left to OnInvisible.
    /// </summary>
    public override void OnDispose()
    {
        UIModelDispose();
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
    }
    #endregion
}
