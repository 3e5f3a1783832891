/*
 * Sub-view for changing and upgrading matrix transformations. The left side holds a vertical list
 * of MatrixShapeChangeItem entries. For the selected entry, the right side shows a model preview,
 * up to six attribute rows, twelve stars, a fight value, cost progress and two action buttons.
 * InitView wires the widgets. OnVisible registers for matrix detail and bag updates, fills the
 * list and selects the first shown item. Each selection or update event reruns UpdateModel and
 * UpdateData for the selected matrix id. OnInvisible unregisters, frees the preview and clears the
 * selection.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class ShapeMatrixChangePanel : BaseSubView
{
    private GameObject _leftPanel;
    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;

    private GameObject _rightPanel;
    private UIComModel _uiModel;
    private GameObject _attributePanel;
    private Text _wingNameText;
    private GameObject _operaPanel;
    private GameObject _displayPanel;

    private Button _huaXingBtn;
    private Button _shengXingBtn;
    private Text _operText;
    private GameObject _fightPanel;
    private Text _fightText;

    private GameObject _progressPanel;
    private Image _progressBar;
    private Text _progressText;
    private TemplateItemCell _itemIcon;

    //当前选择阵道数据
    private MatrixShapeChangeItem _curSelectItem;


    private List<ShapeMatrixAttributeItem> _attributeItems = new List<ShapeMatrixAttributeItem>();
    private GameObject _starPanel;
    private List<GameObject> _starList;

    private MatrixModel _matrixModel;
    private MatrixControl _matrixControl;
    /// <summary>
    /// Only the model and control are fetched here; widget lookups wait for InitView.
    /// </summary>
    public ShapeMatrixChangePanel(GameObject go) : base(go)
    {
        _matrixModel = ModelManager.Get<MatrixModel>();
        _matrixControl = ControlManager.Get<MatrixControl>();
    }
    protected override void InitView()
    {
        _leftPanel = UGUITools.Find(gameObject, "leftPanel");
        _scrollViewRoot = UGUITools.Find(_leftPanel, "scroll");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        // Clicked items reach OnSelectWingItem, which casts them to MatrixShapeChangeItem, the
        // type named in this call.
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "MatrixShapeChangeItem", 290, 560);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectWingItem);

        _rightPanel = UGUITools.Find(gameObject, "rightPanel");
        _displayPanel = UGUITools.Find(_rightPanel, "display");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        _operaPanel = UGUITools.Find(_rightPanel, "operaPanel");
        _wingNameText = UGUITools.GetComponent<Text>(_rightPanel, "WingName/nameText");
        // Rows item1 to item6 are fixed, and UpdateData fills at most six of them.
        for (int i = 0; i < 6; i++)
        {
            GameObject itemGo = UGUITools.Find(_attributePanel, $"item{i+1}");
            ShapeMatrixAttributeItem item = new ShapeMatrixAttributeItem(itemGo);
            _attributeItems.Add(item);
        }

        _huaXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "huaXingBtn");
        // Sends the selected matrix id with mode 2 through MatrixControl. It only checks that
        // something is selected.
        _huaXingBtn.onClick.AddListener(() =>
        {
            if (_curSelectItem == null)
            {
                QuickTips.ShowMsg("请选择要操作的阵道");
                return;
            }
            _matrixControl.RequestChangeMatrix(_curSelectItem.GetBaseData().ID, 2);
        });
        _shengXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "upgradeBtn");
        _operText = UGUITools.GetComponent<Text>(_shengXingBtn.gameObject, "Text");
        // Before requesting, this checks that an item is selected, that a target config exists,
        // that the role level is high enough and that the bag covers the cost. Any failed check
        // shows a message and sends nothing.
        _shengXingBtn.onClick.AddListener(() =>
        {
            if (_curSelectItem == null)
            {
                QuickTips.ShowMsg("请选择要操作的阵道");
                return;
            }
            ConfigMatrixchanger matrixTransBaseData = null;
            var transDynamicData = _matrixModel.GetTransDynamicData(_curSelectItem.GetBaseData().ID);
            if (transDynamicData != null)
            {
                // The target is the next level. Example: at lv 3 the config for level 4 is
                // checked. Without transformation data, level 0 is the first unlock.
                matrixTransBaseData = _matrixModel.GetMatrixTransBaseData(_curSelectItem.GetBaseData().ID, transDynamicData.lv + 1);
            }
            else
            {
                matrixTransBaseData = _matrixModel.GetMatrixTransBaseData(_curSelectItem.GetBaseData().ID, 0);
            }

            if (matrixTransBaseData != null)
            {
                int needLevel = matrixTransBaseData.NeedLevel;
                int roleLevel = RoleControl.SelfData._level;
                if (roleLevel < needLevel)
                {
                    
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001923),needLevel));
                    return;
                }
                // Only the first ItemCost entry is compared with the bag count.
                int itemId = matrixTransBaseData.ItemCost[0][0];
                int costCount = matrixTransBaseData.ItemCost[0][1];
                int ownCount = BagModel.NumOwn(itemId);
                if (ownCount < costCount)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                    return;
                }

                _matrixControl.RequestMatrixTrans(matrixTransBaseData.MatrixId);
            }
            else
            {
                // A missing target config falls through to this message.
                QuickTips.ShowMsg(LanguageManager.GetWord(1001700));
            }
        });

        _fightPanel = UGUITools.Find(_operaPanel, "fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel, "power");

        _progressPanel = UGUITools.Find(_operaPanel, "item");
        _progressBar = UGUITools.GetComponent<Image>(_progressPanel, "proBar");
        _progressText = UGUITools.GetComponent<Text>(_progressPanel, "proNum");
        GameObject templateGo= UGUITools.Find(_progressPanel, "item1");
        _itemIcon = new TemplateItemCell();
        _itemIcon.go = templateGo;

        _starList = new List<GameObject>();
        _starPanel= UGUITools.Find(_rightPanel, "starPanel");
        // Star objects star1 to star12 are cached in order, matching the star handling in
        // UpdateData.
        for (int i = 1; i <= 12; i++)
        {
            GameObject starObj = UGUITools.Find(_starPanel, "star" + i);
            _starList.Add(starObj);
        }
    }

    /// <summary>
    /// The previous preview is disposed first, so the display panel holds one model at a time. The
    /// effect folder depends on isInChar. When the asset is missing, effect config 100027 is used
    /// instead, and its path is rebuilt the same way. The rotation is applied in the creation
    /// callback.
    /// </summary>
    private void UpdateModel(int matrixId)
    {
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(744, 450, new Vector3(0f, 0f, 0f));
        ConfigMatrix curMatrixData = _matrixModel.GetMatrixBaseData(matrixId);

        ConfigRoleeffectconfig roleeffectconfig = ConfigManager.GetConfig<ConfigRoleeffectconfig>(curMatrixData.ZhenEffectId);
        string effectPath = roleeffectconfig.isInChar == 1 ? "prefab/char/" : "sfx/prefabs/";
        string sfxUrl = effectPath + roleeffectconfig.Sfx;
        if (!ResourceManager.HasAssets(sfxUrl))
        {
            roleeffectconfig = ConfigManager.GetConfig<ConfigRoleeffectconfig>(100027);
            effectPath = roleeffectconfig.isInChar == 1 ? "prefab/char/" : "sfx/prefabs/";
            sfxUrl = effectPath + roleeffectconfig.Sfx;
        }
        int aniLoop = 1;
        _uiModel.CreateModel(sfxUrl, 15, false,
            aniLoop, false, () =>
            {
                _uiModel.ModelRotate(-36, 0, 0);
            }, 180);
    }
    /// <summary>
    /// The null check lets this run when no preview exists, and clearing the field makes repeated
    /// calls do nothing.
    /// </summary>
    private void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    /// <summary>
    /// With transformation data, rows show the current level's attributes with gains toward lv+1.
    /// At the top level nextMatrixData is null, so the gain panels hide. Without data, rows show
    /// level-0 attributes with no gains, and nextMatrixData is also level 0, so the cost shown is
    /// the unlock cost.
    /// </summary>
    private void UpdateData(int matrixId)
    {
        ConfigMatrixchanger oldMatrixData = null;
        ConfigMatrixchanger nextMatrixData = null;
        var transDynamicData = _matrixModel.GetTransDynamicData(matrixId);
        if (transDynamicData != null)
        {
            oldMatrixData = _matrixModel.GetMatrixTransBaseData(matrixId, transDynamicData.lv);
            nextMatrixData = _matrixModel.GetMatrixTransBaseData(matrixId, transDynamicData.lv + 1);
            //更新属性
            for (int i = 0; i < oldMatrixData.AttrList.Count; i++)
            {
                // Indexes past 5 would overrun the six rows, so the loop stops there.
                if (i > 5)
                {
                    break;
                }
                List<int> attr = oldMatrixData.AttrList[i];
                _attributeItems[i].SetData(attr, nextMatrixData!=null?nextMatrixData.AttrList:null);
                _attributeItems[i].SetVisible(true);
            }

            // Hides unused rows. If AttrList has more than six entries, this loop starts past the
            // end and runs zero times.
            for (int i = oldMatrixData.AttrList.Count; i < _attributeItems.Count; i++)
            {
                _attributeItems[i].SetVisible(false);
            }

            Util.SetActiveExt(_starPanel, true);

            // Stars follow the same rule as the list item: at most twelve lit, and the rest hidden
            // from lv onward.
            for (int i = 0; i < transDynamicData.lv; i++)
            {
                if (i >= 12)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }
            for (int i = transDynamicData.lv; i < _starList.Count; i++)
            {
                Util.SetActiveExt(_starList[i], false);
            }
        }
        else
        {
            oldMatrixData = _matrixModel.GetMatrixTransBaseData(matrixId, 0);
            nextMatrixData = _matrixModel.GetMatrixTransBaseData(matrixId, 0);
            //更新属性
            for (int i = 0; i < oldMatrixData.AttrList.Count; i++)
            {
                if (i > 5)
                {
                    break;
                }
                List<int> attr = oldMatrixData.AttrList[i];
                _attributeItems[i].SetData(attr, null);
                _attributeItems[i].SetVisible(true);
            }

            for (int i = oldMatrixData.AttrList.Count; i < _attributeItems.Count; i++)
            {
                _attributeItems[i].SetVisible(false);
            }
            Util.SetActiveExt(_starPanel, false);
        }
        // Fight value is computed from the current level's attributes only.
        _fightText.text = Util.CaculateFightValue(oldMatrixData.AttrList).ToString();

        // Example: 3 owned against a cost of 10 shows "3/10" and a bar 105.3 wide out of 351. With
        // no next level, the bar is full, shows "0/0" and keeps the current level's cost item
        // icon.
        if (nextMatrixData != null)
        {
            int itemId = nextMatrixData.ItemCost[0][0];
            int costCount = nextMatrixData.ItemCost[0][1];
            int ownCount = BagModel.NumOwn(itemId);
            _itemIcon.templateId = itemId;
            _itemIcon.SetText(string.Empty);
            _progressText.text = $"{ownCount}/{costCount}";
            float percent = 1f * ownCount / costCount;
            percent = Mathf.Clamp01(percent);
            _progressBar.rectTransform.sizeDelta = new Vector2(351 * percent, 30);
        }
        else
        {
            var itemId = oldMatrixData.ItemCost[0][0];
            _itemIcon.templateId = itemId;
            _itemIcon.SetText(string.Empty);
            _progressText.text = $"{0}/{0}";
            _progressBar.rectTransform.sizeDelta = new Vector2(351, 30);
        }
        
        // The button label is chosen by whether transformation data exists.
        _operText.text = transDynamicData == null ? LanguageManager.GetWord(1000112) : LanguageManager.GetWord(1000655);
        // The change button shows only for an existing transformation that is not the one
        // currently in use.
        Util.SetActiveExt(_huaXingBtn.gameObject, transDynamicData != null && !(_matrixModel.MaxtrixId == transDynamicData.matrix_id));
    }

    /// <summary>
    /// Clicking the already selected item does nothing. Otherwise the old item is deselected before
    /// the new one is highlighted and rendered.
    /// </summary>
    void OnSelectWingItem(object obj)
    {
        var temp = obj as MatrixShapeChangeItem;
        if (_curSelectItem != null && _curSelectItem == temp)
        {
            return;
        }
        if(_curSelectItem!=null)
            _curSelectItem.SetSelect(false);
        _curSelectItem = temp;
        _curSelectItem.SetSelect(true);
        ConfigMatrix configMatrix = _curSelectItem.GetBaseData();
        if (configMatrix != null)
        {
            UpdateModel(configMatrix.ID);
            UpdateData(configMatrix.ID);
            _wingNameText.text = configMatrix.Name;
        }
    }
    void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            // Selects the first entry in the enumeration order of the shown-item dictionary.
            OnSelectWingItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    void UpdateMatrixBaseData()
    {
        List<ConfigMatrix> matrixConfigList = _matrixModel.GetAllMatrixBaseDatas(1, true);
        _scrollView.SetDatas(matrixConfigList.Cast<object>().ToList());
    }
    /// <summary>
    /// Refreshes the list, then re-renders the stored selection. With nothing selected, only the
    /// list is refreshed.
    /// </summary>
    void MatrixDetailInfoUpdate(object obj)
    {
        UpdateMatrixBaseData();
        ConfigMatrix configMatrix = _curSelectItem?.GetBaseData();
        if (configMatrix != null)
        {
            UpdateModel(configMatrix.ID);
            UpdateData(configMatrix.ID);
            _wingNameText.text = configMatrix.Name;
        }
    }
    /// <summary>
    /// Both events use one handler, so bag changes also refresh the cost progress.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnMatrixDetailUpdate, MatrixDetailInfoUpdate);
        EventManager.Regist(EventEnum.bagUpdate, MatrixDetailInfoUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnMatrixDetailUpdate, MatrixDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, MatrixDetailInfoUpdate);
    }

    /// <summary>
    /// Events are registered before the list is filled and the first item is selected.
    /// </summary>
    protected override void OnVisible()
    {
        AddEvent();
        UpdateMatrixBaseData();
        SelectDefaultItem();
    }

    protected override void OnInvisible()
    {
        RemoveEvent();
        UIModelDispose();
        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
            // Clearing the selection stops the same-item early return in OnSelectWingItem from
            // skipping the render on the next OnVisible.
            _curSelectItem = null;
        } 
    }

    /// <summary>
    /// Only the preview is freed here. Events are removed in OnInvisible.
    /// </summary>
    public override void OnDispose()
    {
        UIModelDispose();
    }
}
