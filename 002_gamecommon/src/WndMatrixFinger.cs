/*
 * A window that lists every matrix config in a vertical scroll view and shows the selected one in
 * detail: an effect model, up to five attribute rows, its name, a level requirement and a switch
 * button. Selecting a row runs through OnSelectMatrixItem into UpdateSwitchBtnState, which redraws
 * the whole detail area. The same method also handles OnMatrixDetailUpdate, which is registered
 * only while the window is shown. OnShow fills the list and then selects the first shown row.
 * OnHide removes the listener, drops the model and clears the selection.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using UnityEngine.EventSystems;

public class WndMatrixFinger : WndBase
{
    private Button _closeBtn;

    private GameObject _displayPanel;
    private UIComModel _uiModel;

    private GameObject _contentPanel;

    private Text _wingNameText;

    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;

    /// <summary>
    /// Null until a row is picked and reset to null in OnHide. The switch button and
    /// UpdateSwitchBtnState both read it.
    /// </summary>
    private MatrixNameItem _curSelectItem;

    private GameObject _attributePanel;
    /// <summary>
    /// Filled in InitUI from item1..item5, so index i always maps to attribute entry i.
    /// </summary>
    private List<MatrixFingerAttributeItem> _attributeItemList;

    private Text _levelLimitText;
    private Button _switchBtn;
    private Text _switchText;

    private MatrixModel _matrixModel;


    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;

        _matrixModel = ModelManager.Get<MatrixModel>();
        _attributeItemList = new List<MatrixFingerAttributeItem>();
    }

    protected override void InitUI()
    {
        _closeBtn = this.Search<Button>(_go, "CommonCloseBtn");
        _closeBtn.onClick.AddListener(
            () =>
            {
                IsVisible = false;
            });
        _displayPanel = UGUITools.Find(_go, "contentPanel/display");
        _contentPanel = UGUITools.Find(_go, "contentPanel");
        _wingNameText = UGUITools.GetComponent<Text>(_contentPanel, "wingName");
        _scrollViewRoot = UGUITools.Find(_contentPanel, "scrollView");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");

        // Item clicks are routed to OnSelectMatrixItem, which receives the clicked MatrixNameItem.
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "MatrixNameItem", 200, 345);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetSpacing(0, 10);
        _scrollView.SetItemClickCallBack(OnSelectMatrixItem);

        _attributePanel = UGUITools.Find(_contentPanel, "attributePanel");
        // Exactly five slots are built, which matches the cap of 5 in UpdateAttribute.
        for (int i = 0; i < 5; i++)
        {
            GameObject parentGo = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            MatrixFingerAttributeItem item = new MatrixFingerAttributeItem(parentGo);
            _attributeItemList.Add(item);
        }

        _levelLimitText = UGUITools.GetComponent<Text>(_contentPanel, "levelLimit");
        _switchBtn = UGUITools.GetComponent<Button>(_contentPanel, "switchBtn");
        _switchText = UGUITools.GetComponent<Text>(_switchBtn.gameObject, "Text");
        _switchBtn.onClick.AddListener(
            () =>
            {
                // Three guards run in order: nothing selected, matrix not yet active, matrix
                // already in use. Only when all three pass is the change request sent.
                if (_curSelectItem == null)
                {
                    QuickTips.ShowMsg("请选择要操作的阵道");
                    return;
                }

                ConfigMatrix matrix = _curSelectItem.GetMatrixBaseData();
                if (!_matrixModel.IsMatrixActive(matrix.ID))//已激活的可以使用
                {
                    QuickTips.ShowMsg("该阵道未解锁");
                    return;
                }
                if (_matrixModel.MaxtrixId == matrix.ID)          //只有当前阵道按钮状态才为“使用中”, 置灰
                {
                    QuickTips.ShowMsg("当前使用中");
                    return;
                }

                // Nothing here redraws the view. A redraw happens only when OnMatrixDetailUpdate
                // reaches UpdateSwitchBtnState.
                ControlManager.Get<MatrixControl>().RequestChangeMatrix(matrix.ID, 0);
            });

    }

    /// <summary>
    /// Called directly after a selection and as an event handler; obj is ignored. It needs
    /// _curSelectItem to be set, and it rebuilds the model, attributes, name, level text and button
    /// for that item.
    /// </summary>
    private void UpdateSwitchBtnState(object obj)
    {
        ConfigMatrix curMatrix = _curSelectItem.GetMatrixBaseData();
        if (curMatrix != null)
        {
            UpdateModel(curMatrix.ID);

            UpdateAttribute(curMatrix.ID);

            _wingNameText.text = curMatrix.Name;

            // Cleared first so that an unlocked matrix shows no level requirement.
            _levelLimitText.text = string.Empty;
            // A locked matrix shows its minimum level, gets the fixed button label and a grey
            // button, then returns before the in-use logic runs.
            if (!_matrixModel.IsMatrixActive(curMatrix.ID))
            {
                int nLevel = _matrixModel.GetMinLevelByMatrixId(curMatrix.ID);
                _levelLimitText.text = string.Format(LanguageManager.GetWord(1000679), nLevel);

                _switchText.text = LanguageManager.GetWord(1000678);   //激活

                _switchBtn.SetGray(true);
                return;
            }
            // An unlocked matrix is greyed only when it is the current one. For example, MaxtrixId
            // 3 with row 3 selected gives a grey button with the in-use word, while row 4 gives an
            // active button with the other word.
            _switchBtn.SetGray(_matrixModel.MaxtrixId == curMatrix.ID);
            _switchText.text = _matrixModel.MaxtrixId == curMatrix.ID ? LanguageManager.GetWord(1001941) : LanguageManager.GetWord(1001951);
        }
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnMatrixDetailUpdate, UpdateSwitchBtnState);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnMatrixDetailUpdate, UpdateSwitchBtnState);
    }

    /// <summary>
    /// Each call disposes the previous model first, so only one effect is ever shown.
    /// AddMissingComponent reuses the UIComModel already on the display panel.
    /// </summary>
    private void UpdateModel(int matrixId)
    {
        UIModelDispose();

        _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
        _uiModel.SetParam(420, 420, new Vector3(0, 0, 0));

        ConfigMatrix config = _matrixModel.GetMatrixBaseData(matrixId);
        ConfigRoleeffectconfig effectConfig = ConfigManager.GetConfig<ConfigRoleeffectconfig>(config.ZhenEffectId);
        // isInChar 1 selects "prefab/char/" and any other value selects "sfx/prefabs/". For
        // example, Sfx "a" with isInChar 0 gives "sfx/prefabs/a".
        string pathPre = effectConfig.isInChar == 1 ? "prefab/char/" : "sfx/prefabs/";
        string path = pathPre + effectConfig.Sfx;
        // If the asset is missing, the path is rebuilt from config 100027. That fallback path is
        // not checked again.
        if (!ResourceManager.HasAssets(path))
        {
            //路径寻找不到则使用默认的
            effectConfig = ConfigManager.GetConfig<ConfigRoleeffectconfig>(100027);
            pathPre = effectConfig.isInChar == 1 ? "prefab/char/" : "sfx/prefabs/";
            path = pathPre + effectConfig.Sfx;
        }
        int runTimes = 1;
        // The rotation is applied in the callback, so it runs once the model has been created.
        _uiModel.CreateModel(path, 15, false, runTimes, false, () =>
        {
            _uiModel.ModelRotate(-45, 0, 0);
        }, 180, 1.5f);
    }

    /// <summary>
    /// Can be called repeatedly; after the first call only the null assignment has any effect.
    /// </summary>
    private void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    private void UpdateMatrixBaseData()
    {
        List<ConfigMatrix> allMatrixBaseData = _matrixModel.GetAllMatrixBaseDatas();
        // The items are cast to object because SetDatas takes an object list. Row order follows
        // GetAllMatrixBaseDatas.
        _scrollView.SetDatas(allMatrixBaseData.Cast<object>().ToList());
    }

    /// <summary>
    /// Clicking the row that is already selected returns without redrawing. Otherwise the old row
    /// is deselected before the new one is marked and drawn.
    /// </summary>
    private void OnSelectMatrixItem(object obj)
    {
        MatrixNameItem newSelectItem = obj as MatrixNameItem;

        if (_curSelectItem != null && _curSelectItem == newSelectItem)
        {
            return;
        }

        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
        }
        _curSelectItem = newSelectItem;
        _curSelectItem.SetSelect(true);

        UpdateSwitchBtnState(null);
    }

    /// <summary>
    /// Picks the first entry of the shown-item dictionary. If that dictionary is empty, nothing is
    /// selected and the detail area keeps its old content.
    /// </summary>
    private void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            OnSelectMatrixItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    /// <summary>
    /// Reads the config of the matrix's max level, where each AttrListClient entry is [attribute
    /// id, value]. An unknown attribute id leaves the name empty but still shows the value. For
    /// example, 3 entries fill rows 0-2 and hide rows 3-4. A null level config leaves every row as
    /// it was.
    /// </summary>
    private void UpdateAttribute(int matrixId)
    {
        int levelId = _matrixModel.GetMaxLevelByMatrixId(matrixId);
        ConfigMatrixlevel matrixLevelConfig = ConfigManager.GetConfig<ConfigMatrixlevel>(levelId);
        if (matrixLevelConfig != null)
        {
            List<List<int>> attributeList = matrixLevelConfig.AttrListClient;
            for (int i = 0; i < attributeList.Count; i++)
            {
                if (i >= 5)
                {
                    break;
                }

                List<int> attributeTypeValuePair = attributeList[i];
                string attributeName = string.Empty;
                int attributeValue = 0;
                ConfigAttributedefinenew config = ConfigManager.GetConfig<ConfigAttributedefinenew>(attributeTypeValuePair[0]);
                if (config != null)
                {
                    attributeName = config.attriName;
                }
                attributeValue = attributeTypeValuePair[1];
                _attributeItemList[i].SetData(attributeName, attributeValue);
                _attributeItemList[i].SetVisible(true);
            }

            for (int i = attributeList.Count; i < _attributeItemList.Count; i++)
            {
                _attributeItemList[i].SetVisible(false);
            }
        }
    }

    /// <summary>
    /// The default selection must come after SetDatas, because it looks up the items that the
    /// scroll view now shows.
    /// </summary>
    protected override void OnShow()
    {
        AddListener();
        UpdateMatrixBaseData();
        SelectDefaultItem();
    }

    /// <summary>
    /// The selection is cleared so that the next OnShow's SelectDefaultItem is not skipped by the
    /// same-row check.
    /// </summary>
    protected override void OnHide()
    {
        RemoveListener();
        base.OnHide();
        UIModelDispose();
        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
            _curSelectItem = null;
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    /// <summary>
    /// The scroll view is disposed only here, not on hide, so it is reused across shows.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        UIModelDispose();
        _scrollView.Dispose();
    }
}
