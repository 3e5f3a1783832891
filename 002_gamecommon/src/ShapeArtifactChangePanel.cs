/*
 * Lists transformation artifacts in a vertical scroll view and shows details of the selected one
 * on the right. Each ShapeArtifactChangeItem renders one config entry: its icon, a border from the
 * quality of the first activation cost item, stars for the owned level, and a state text or tip.
 * ShapeArtifactChangePanel keeps the chosen row in _curSelectItem. Selecting a row reloads the
 * display model through UpdateModel, and UpdateData redraws the attribute rows, fight value, cost
 * progress and buttons; ShapeArtifactAttributeItem shows each attribute and its gain at the next
 * level. While visible, the panel listens for bag and artifact info events and refreshes both the
 * list and the current selection. The two buttons only send requests through ArtifactControl after
 * local checks and do not change the view themselves.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BRIBETEC.UI;
using game_common.net_msg;

/// <summary>
/// 变身神器子项
/// </summary>
public class ShapeArtifactChangeItem : UIScrollItem
{
    private GameObject _root;               //变身子项
    private IconHelper _iconHelper;         //变身子项图标
    private GameObject _selectGo;           //选中图标
    private ConfigArtifacttransshow _baseData;
    private Text _nameText;                 //神器名字
    private GameObject _huaXingGo;          //花型标志
    private Text _stateText;                //状态
    private GameObject _starPanel;          //星星父级panel
    private List<GameObject> _starList;     //小星列表

    private GameObject _tipGo;             //可变身tip

    private ArtifactModel _artifactModel;

    public ShapeArtifactChangeItem(GameObject go) : base(go)
    {
        _root = go;
        _iconHelper = new IconHelper(Search(_root, "CommonItemCell"), true);
        _selectGo = Search(_root, "selectBorder");
        _nameText = Search<Text>(_root, "name");
        _stateText = Search<Text>(_root, "state");
        _huaXingGo = Search(_root, "huaXingFlag");
        SetSelect(false);

        _starPanel = Search(_root, "starPanel");
        _starList = new List<GameObject>();
        // Star objects are named star1 to star12, so _starList holds 12 entries and index i is
        // star i+1.
        for (int i = 1; i <= 12; ++i)
        {
            GameObject starGo = Search(_starPanel, "star" + i);
            _starList.Add(starGo);
        }

        _tipGo = Search(_root, "tip");
        Util.SetActiveExt(_tipGo, false);

        _artifactModel = ModelManager.Get<ArtifactModel>();
    }

    #region 公共接口
    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    /// <summary>
    /// Clamps quality into the table: -1 gives "white", 3 gives "p-zi", and 9 gives "p-cai".
    /// </summary>
    public string GetBorderName(int quality)
    {
        string[] borders = new string[] { 
            "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= borders.Length)
        {
            quality = borders.Length - 1;
        }

        return borders[quality];
    }
    #endregion

    #region 基类方法
    public override void SetData(object data)
    {
        _baseData = data as ConfigArtifacttransshow;
        _nameText.text = _baseData.ArtifactName;
        _iconHelper.SetIcon(_baseData.Icon);

        // The border quality comes from the first item of the level-0 cost list, element [0][0] of
        // the parsed Costs. It is applied only when both configs are found.
        ConfigArtifacttrans firstTransData = _artifactModel.GetArtifactTransDataById(_baseData.ID, 0);
        if (null != firstTransData)
        {
            List<List<int>> costList = StringUtil.FormatStr2Int2D(firstTransData.Costs);
            ConfigItemconsume itemConsumeData = ConfigManager.GetConfig<ConfigItemconsume>(costList[0][0]);
            if (null != itemConsumeData)
            {
                _iconHelper.SetIconBorder("ui/common", GetBorderName(itemConsumeData.Quality));
            }
        }

        // A null GodTrans means the player has not activated this transformation, which selects
        // the unowned branch below.
        GodTrans artifactGodTransInfo = _artifactModel.GetTransDynamicData(_baseData.ID);
        ConfigArtifacttrans curTransData = null;
        if (null != artifactGodTransInfo)
        {
            curTransData = _artifactModel.GetArtifactTransDataById(artifactGodTransInfo.god_weapon_id, artifactGodTransInfo.lv);
        }
        // The flag shows only for an owned transformation whose current-level ShowId IsTheSameRes
        // matches to the artifact's current resource id. The panel's huaXing button uses the
        // negated test.
        Util.SetActiveExt(_huaXingGo, artifactGodTransInfo != null && curTransData != null && _artifactModel.IsTheSameRes(_artifactModel.CurArtifactResId, curTransData.ShowId));
        _stateText.text = string.Empty;
        Util.SetActiveExt(_tipGo, false);
        if (artifactGodTransInfo == null)
        {
            //没有激活
            Util.SetActiveExt(_starPanel, false);
            // For an unowned item, the text shows the level requirement from the level-0 config
            // while the player is below it, and a different localized word otherwise.
            ConfigArtifacttrans needTransData = _artifactModel.GetArtifactTransDataById(_baseData.ID, 0);
            int playerLevel = RoleControl.SelfData._level;
            if (playerLevel < needTransData.NeedLevel)
            {
                _stateText.text = string.Format(LanguageManager.GetWord(1001921), needTransData.NeedLevel);
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1001701);
            }
        }
        else
        {
            Util.SetActiveExt(_starPanel, true);
            // Lights the first lv stars, capped at 12. For example, lv 4 lights star1 to star4,
            // and the next loop hides star5 to star12.
            for (int i = 0; i < artifactGodTransInfo.lv; i++)
            {
                if (i >= 12)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }

            for (int i = artifactGodTransInfo.lv; i < _starList.Count; ++i)
            {
                Util.SetActiveExt(_starList[i], false);
            }

            // Above 6 stars the panel is placed higher, at y -46.54 instead of -60.
            if (artifactGodTransInfo.lv > 6)
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -46.54f); ;
            }
            else
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(109.6f, -60f); ;
            }
        }

        // Sets tip visibility again from IsCanTrans, overriding the earlier false, for owned and
        // unowned items alike.
        bool canShowTip = _artifactModel.IsCanTrans(_baseData.ID);
        Util.SetActiveExt(_tipGo, canShowTip);
    }

    public ConfigArtifacttransshow GetBaseData()
    {
        return _baseData;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
    #endregion
}

/// <summary>
/// 神器属性
/// </summary>
public class ShapeArtifactAttributeItem
{
    private GameObject _root;
    private Text _attrNameText;
    private Text _attrValueText;
    private GameObject _nextLevelPanel;
    private Text _nextLevelText;

    public ShapeArtifactAttributeItem(GameObject go)
    {
        _root = go;
        _attrNameText = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValueText = UGUITools.GetComponent<Text>(_root, "attrValue");
        _nextLevelPanel = UGUITools.Find(_root, "nextLevel");
        _nextLevelText = UGUITools.GetComponent<Text>(_nextLevelPanel, "value");
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    /// <summary>
    /// Scans the next level's [type, value] pairs for attrType and shows the difference. For
    /// example, current 100 and next 150 shows "+" followed by GetAttriValue of 50. With null data
    /// or no matching type, the text is left as it was.
    /// </summary>
    public void SetAttrAdd(int attrType, int attrValue, List<List<int>> nextAttrDatas)
    {
        if (null != nextAttrDatas)
        {
            for (int i = 0; i < nextAttrDatas.Count; ++i)
            {
                if (nextAttrDatas[i][0] == attrType)
                {
                    _nextLevelText.text = "+" + AttriUtil.GetAttriValue(attrType, nextAttrDatas[i][1] - attrValue);
                    return;
                }
            }
        }
    }

    public void SetData(List<int> attrData, List<List<int>> nextAttrDatas = null)
    {
        string name = AttriUtil.GetAttriNameById(attrData[0]);
        string value = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        _attrNameText.text = name;
        _attrValueText.text = value;

        // Hides the next-level panel whenever no next-level list is passed, as for an unowned
        // transformation or one at the top level.
        Util.SetActiveExt(_nextLevelPanel, null != nextAttrDatas);
        SetAttrAdd(attrData[0], attrData[1], nextAttrDatas);
    }

    public void Dispose()
    {

    }
}

public class ShapeArtifactChangePanel : BaseSubView
{
    private GameObject _leftPanel;
    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;

    private GameObject _rightPanel;
    private GameObject _attributePanel;
    private Text _artifactNameText;
    private GameObject _operaPanel;         //操作panel
    private GameObject _displayPanel;       //美术资源展示
    private UIComModel _uiModel;
    private Button _huaXingBtn;             //花型
    private Button _shengXingBtn;           //升星
    private Text _operText;
    private GameObject _fightPanel;
    private Text _fightText;
    private GameObject _progressPanel;      //进度条
    private Image _progressBar;
    private Text _progressText;
    private TemplateItemCell _itemIcon;
    private List<ShapeArtifactAttributeItem> _attributeItems = new List<ShapeArtifactAttributeItem>();

    /// <summary>
    /// Currently selected list row. It is null until the first selection and is reset in
    /// OnInvisible.
    /// </summary>
    private ShapeArtifactChangeItem _curSelectItem;

    private GameObject _starPanel;          //星星父级panel
    private List<GameObject> _starList;     //小星列表

    private ArtifactModel _artifactModel;
    private ArtifactControl _artifactControl;

    public ShapeArtifactChangePanel(GameObject go) : base(go)
    {
        _artifactModel = ModelManager.Get<ArtifactModel>();
        _artifactControl = ControlManager.Get<ArtifactControl>();
    }

    protected override void InitView()
    {
        _leftPanel = UGUITools.Find(gameObject, "leftPanel");
        _scrollViewRoot = UGUITools.Find(_leftPanel, "scroll");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, typeof(ShapeArtifactChangeItem).Name, 290, 560);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        // Row clicks reach OnSelectArtifactItem with the clicked item object.
        _scrollView.SetItemClickCallBack(OnSelectArtifactItem);

        _rightPanel = UGUITools.Find(gameObject, "rightPanel");
        _displayPanel = UGUITools.Find(_rightPanel, "display");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        _operaPanel = UGUITools.Find(_rightPanel, "operaPanel");
        _artifactNameText = UGUITools.GetComponent<Text>(_rightPanel, "artifactName/nameText");

        // Six rows, item1 to item6, in fixed order; UpdateData fills at most six attributes
        // because of this.
        for (int i = 0; i < 6; ++i)
        {
            GameObject attributeObj = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            ShapeArtifactAttributeItem attributeItem = new ShapeArtifactAttributeItem(attributeObj);
            _attributeItems.Add(attributeItem);
        }

        _huaXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "huaXingBtn");
        _huaXingBtn.onClick.AddListener(() =>
        {
            // Both buttons show the same localized tip when nothing is selected.
            if (null == _curSelectItem)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001922));
                return;
            }
            // Only sends the request with the selected config's ID; the view is not changed here.
            _artifactControl.RequestChangeTrans(_curSelectItem.GetBaseData().ID);
        });

        _shengXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "upgradeBtn");
        _operText = UGUITools.GetComponent<Text>(_shengXingBtn.gameObject, "Text");
        _shengXingBtn.onClick.AddListener(() =>
        {
            if (null == _curSelectItem)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001922));
                return;
            }
            ConfigArtifacttrans needTransData = null;
            // The target level is lv+1 for an owned transformation (an upgrade) and level 0
            // otherwise (an activation).
            GodTrans artifactGodTransInfo = _artifactModel.GetTransDynamicData(_curSelectItem.GetBaseData().ID);
            if (null != artifactGodTransInfo)
            {
                needTransData = _artifactModel.GetArtifactTransDataById(_curSelectItem.GetBaseData().ID, artifactGodTransInfo.lv + 1);
             }
            else
            {
                needTransData = _artifactModel.GetArtifactTransDataById(_curSelectItem.GetBaseData().ID, 0);
            }

            // A missing config for the target level ends in the else message; for an owned item
            // this happens past the last configured level.
            if (null != needTransData)
            {
                int needPlayerLevel = needTransData.NeedLevel;
                int playerLevel = RoleControl.SelfData._level;
                if (playerLevel < needPlayerLevel)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001923), needPlayerLevel));
                    return;
                }

                // Only the first cost pair [itemId, count] is checked. For example, a cost of
                // [[itemId, 5]] with 3 owned shows the not-enough tip and sends nothing.
                List<List<int>> costList = StringUtil.FormatStr2Int2D(needTransData.Costs);
                int costItemTypeId = costList[0][0];
                int needNum = costList[0][1];
                int curNum = BagModel.NumOwn(costItemTypeId);
                if (curNum < needNum)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                    return;
                }
                // The request uses the target level's ShowId, not the transformation ID that the
                // huaXing button sends.
                _artifactControl.RequestTrans(needTransData.ShowId);
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001700));
            }
        });
        _fightPanel = UGUITools.Find(_operaPanel, "fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel, "power");
        _progressPanel = UGUITools.Find(_operaPanel, "item");
        _progressBar = UGUITools.GetComponent<Image>(_progressPanel, "proBar");
        _progressText = UGUITools.GetComponent<Text>(_progressPanel, "proNum");
        GameObject itemObj = UGUITools.Find(_progressPanel, "item1");
        _itemIcon = new TemplateItemCell {go = itemObj};

        // Same 12-star layout as the list rows, but for the selected transformation.
        _starList = new List<GameObject>();
        _starPanel = UGUITools.Find(_rightPanel, "starPanel");
        for (int i = 1; i <= 12; ++i)
        {
            GameObject starGo = UGUITools.Find(_starPanel, "star" + i);
            _starList.Add(starGo);
        }
    }

    private void UpdateModel(string url)
    {
        // Display names are resolved under sfx/prefabs/. If that asset does not exist, a default
        // model is taken from a ConfigArtifactupgrade entry chosen by the player's career.
        string path = "sfx/prefabs/" + url;
        if (null != gameObject)
        {
            // The old model is disposed before AddMissingComponent reuses or adds the component,
            // so only one model is shown at a time.
            DisposeUIModel();
            _uiModel = _displayPanel.AddMissingComponent<UIComModel>();
            _uiModel.SetParam(420, 420, new Vector3(0, 0, 0));
            float scale = ModelManager.Get<ArtifactModel>().GetScale() * 0.8f;
            Vector2 posInfo = ModelManager.Get<ArtifactModel>().GetPos();
            if (!ResourceManager.HasAssets(path))
            {
                int mainRoleCareer = RoleControl.SelfData.SyncData.career;
                int defaultId = (mainRoleCareer == 2000) ? 12000 : 13000;
                string display = ConfigManager.GetConfig<ConfigArtifactupgrade>(defaultId).Display;
                path = _artifactModel.GetWeaponModelUrl(display);
            }

            float posX = 0;
            float posY = -105f;
            _uiModel.CreateModel(path, 15, false, scale, false, () =>
            {
                //按配置表数据修改单方向上的绝对位置
                Vector3 pos = _uiModel.GetPosition();
                if ((int)posInfo[0] == 1)
                {
                    pos.x = posInfo[1];
                }
                else if ((int)posInfo[0] == 2)
                {
                    pos.y = posInfo[1];
                }
                else
                {
                    pos.z = posInfo[1];
                }
                _uiModel.SetPosition(pos);
                // Applied inside the load callback so it acts on the loaded model object.
                ModelManager.Get<ArtifactModel>().ChangeRenderqueue(_uiModel.modelGo);
            }, posY, posX, UIComModel.AnimationType.OnlyShow);
        }
    }

    /// <summary>
    /// 释放模型
    /// </summary>
    private void DisposeUIModel()
    {
        if (null != _uiModel)
        {
            _uiModel.Dispose();
        }
        // The field is reset even when it was already null, so UpdateModel and OnInvisible can
        // both call this repeatedly.
        _uiModel = null;
    }

    /// <summary>
    /// Fills the right side for one transformation ID: attributes with next-level gains, stars,
    /// fight value, cost progress, operation text and the huaXing button. An owned transformation
    /// reads levels lv and lv+1; an unowned one reads level 0 for both.
    /// </summary>
    private void UpdateData(int transId)
    {
        ConfigArtifacttrans curTransData = null;
        ConfigArtifacttrans nextTransData = null;
        GodTrans artifactGodTransInfo = _artifactModel.GetTransDynamicData(transId);
        if (null != artifactGodTransInfo)
        {
            curTransData = _artifactModel.GetArtifactTransDataById(transId, artifactGodTransInfo.lv);
            nextTransData = _artifactModel.GetArtifactTransDataById(transId, artifactGodTransInfo.lv + 1);
            //添加属性
            List<List<int>> attributeList = StringUtil.FormatStr2Int2D(curTransData.AttrList);
            for (int i = 0; i < attributeList.Count; ++i)
            {
                //最多6条属性
                if (i > 5)
                {
                    break;
                }
                List<int> attributeData = attributeList[i];
                // Each row gets the whole next-level list and picks out its own attribute type
                // from it.
                _attributeItems[i].SetData(attributeData, nextTransData != null ? StringUtil.FormatStr2Int2D(nextTransData.AttrList) : null);
                _attributeItems[i].SetVisible(true);
            }

            // Hides rows beyond the attribute count; for example, 4 attributes hide item5 and
            // item6.
            for (int i = attributeList.Count; i < _attributeItems.Count; ++i)
            {
                _attributeItems[i].SetVisible(false);
            }

            Util.SetActiveExt(_starPanel, true);
            for (int i = 0; i < artifactGodTransInfo.lv; ++i)
            {
                if (i >= 12)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }

            // Starts at lv so stars past the level go dark; for lv 12 or more nothing is hidden.
            for (int i = artifactGodTransInfo.lv; i < _starList.Count; ++i)
            {
                Util.SetActiveExt(_starList[i], false);
            }
        }
        else
        {
            curTransData = _artifactModel.GetArtifactTransDataById(transId, 0);
            // Setting the next level to level 0 as well makes the progress section below show the
            // activation cost.
            nextTransData = _artifactModel.GetArtifactTransDataById(transId, 0);
            List<List<int>> attributeList = StringUtil.FormatStr2Int2D(curTransData.AttrList);
            for (int i = 0; i < attributeList.Count; ++i)
            {
                //最多6条属性
                if (i > 5)
                {
                    break;
                }
                _attributeItems[i].SetData(attributeList[i]);
                _attributeItems[i].SetVisible(true);
            }

            for (int i = attributeList.Count; i < _attributeItems.Count; ++i)
            {
                _attributeItems[i].SetVisible(false);
            }
            Util.SetActiveExt(_starPanel, false);
        }

        //战斗力
        List<List<int>> totalAttributeList = StringUtil.FormatStr2Int2D(curTransData.AttrList);
        _fightText.text = Util.CaculateFightValue(totalAttributeList).ToString();

        //进度条
        if (null != nextTransData)
        {
            List<List<int>> itemList = StringUtil.FormatStr2Int2D(nextTransData.Costs);
            int itemTypeId = itemList[0][0];
            int itemMaxNum = itemList[0][1];
            int curNum = BagModel.NumOwn(itemTypeId);
            _itemIcon.templateId = itemTypeId;
            _itemIcon.SetText(string.Empty);
            _progressText.text = string.Format("{0}/{1}", curNum, itemMaxNum);
            float ratio = curNum / (float)itemMaxNum;
            ratio = Mathf.Clamp01(ratio);
            _progressBar.rectTransform.sizeDelta = new Vector2(351 * ratio, 30);
        }
        else
        {
            // With no next level, shows the current cost item with "0/0" and a full bar.
            List<List<int>> itemList = StringUtil.FormatStr2Int2D(curTransData.Costs);
            int itemTypeId = itemList[0][0];
            _itemIcon.templateId = itemTypeId;
            _itemIcon.SetText(string.Empty);
            _progressText.text = string.Format("{0}/{1}", 0, 0);
            _progressBar.rectTransform.sizeDelta = new Vector2(351, 30);
        }

        // The button text differs between unowned and owned; both words are looked up by
        // localization ID.
        _operText.text = artifactGodTransInfo == null ? LanguageManager.GetWord(1000112) : LanguageManager.GetWord(1000655);

        ConfigArtifacttrans cur_transData = null;
        if (null != artifactGodTransInfo)
        {
            cur_transData = _artifactModel.GetArtifactTransDataById(artifactGodTransInfo.god_weapon_id, artifactGodTransInfo.lv);
        }
        // Shows the huaXing button only for an owned transformation whose current-level ShowId
        // IsTheSameRes does not match, the reverse of the list row's flag.
        Util.SetActiveExt(_huaXingBtn.gameObject, artifactGodTransInfo != null && cur_transData != null && !_artifactModel.IsTheSameRes(_artifactModel.CurArtifactResId, cur_transData.ShowId));
    }

    private void OnSelectArtifactItem(object obj)
    {
        ShapeArtifactChangeItem item = obj as ShapeArtifactChangeItem;
        // Clicking the already selected row does nothing, so the model is not reloaded.
        if (null != _curSelectItem && _curSelectItem == item)
        {
            return;
        }

        if (null != _curSelectItem)
        {
            _curSelectItem.SetSelect(false);
        }
        _curSelectItem = item;
        _curSelectItem.SetSelect(true);

        // The selection changes before the base data is checked, so a row without config stays
        // selected while the previous details remain shown.
        ConfigArtifacttransshow baseData = _curSelectItem.GetBaseData();
        if (null != baseData)
        {
            UpdateModel(baseData.Display);
            UpdateData(baseData.ID);
            _artifactNameText.text = baseData.ArtifactName;
        }
    }

    private void SelectDefaultItem()
    {
        // Selects whatever entry GetShowItemDic().First() yields; nothing happens when the list is
        // empty.
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            OnSelectArtifactItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    private void UpdateArtifactBaseData()
    {
        List<ConfigBase> datas = _artifactModel.GetCurArtifactTransShowConfigs();
        _scrollView.SetDatas(datas.Cast<object>().ToList());
    }

    /// <summary>
    /// Handler for the bag and artifact info events. It rebuilds the list, then redraws the right
    /// side for the row that is still selected, keeping the selection itself.
    /// </summary>
    private void AritfactDetailInfoUpdate(object obj)
    {
        UpdateArtifactBaseData();

        if (null == _curSelectItem)
        {
            return;
        }

        ConfigArtifacttransshow baseData = _curSelectItem.GetBaseData();
        if (null != baseData)
        {
            UpdateModel(baseData.Display);
            UpdateData(baseData.ID);
            _artifactNameText.text = baseData.ArtifactName;
        }
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, AritfactDetailInfoUpdate);
        EventManager.Regist(EventEnum.OnReceiveArtifactInfo, AritfactDetailInfoUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, AritfactDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.OnReceiveArtifactInfo, AritfactDetailInfoUpdate);
    }

    /// <summary>
    /// Events are registered before the first fill so updates while visible are caught, and the
    /// default selection needs the list filled first.
    /// </summary>
    protected override void OnVisible()
    {
        AddEvent();
        UpdateArtifactBaseData();
        SelectDefaultItem();
    }

    protected override void OnInvisible()
    {
        RemoveEvent();
        DisposeUIModel();

        // Clearing the selection stops OnSelectArtifactItem's early return on the next OnVisible,
        // so the default row fully reloads the model and details.
        if (null != _curSelectItem)
        {
            _curSelectItem.SetSelect(false);
            _curSelectItem = null;
        }
    }

    public override void OnDispose()
    {
        // Only the model is released here; events and selection are handled in OnInvisible.
        DisposeUIModel();
    }
}
