/*
 * A wing appearance panel that lists appearances in a vertical scroll view. Selecting one shows
 * its model, attribute rows, star level, fight value and the item progress toward its next
 * conversion level, and two buttons send either a use request or an unlock/upgrade request for it.
 * InitView finds the UI once. OnVisible registers events, fills the list and selects the first
 * entry, and OnInvisible undoes that so the next show starts clean. The smaller classes below are
 * row and scroll-item views: an attribute row with its next-level gain, a skill icon grayed by
 * active state, a selectable bag item, and an attribute item with use progress.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

/// <summary>
/// The selection lives in _curSelectItem. Both buttons and the event refresh read it, and it stays
/// null until a list item is clicked or the default selection runs.
/// </summary>
public class ShapeWingChangePanel : BaseSubView
{
    GameObject _leftPanel;
    GameObject _scrollViewRoot;
    GameObject _templateGo;
    UIScrollView _scrollView;
    GameObject _rightPanel;
    GameObject _attributePanel;
    Text _wingNameText;
    GameObject _operaPanel;
    GameObject _displayPanel;
    UIComModel _uiModel;

    Button _huaXingBtn;
    Button _shengXingBtn;

    Text _operText;

    GameObject _fightPanel;
    Text _fightText;

    //属性相关
    List<ShapeWingAttributeItem> _attributeItems = new List<ShapeWingAttributeItem>();

    //进度条相关
    GameObject _progressPanel;
    Image _progressBar;
    Text _progressText;
    TemplateItemCell _itemIcon;

    /// <summary>
    /// Null while nothing is selected; each button click checks it first and shows a message when
    /// it is null.
    /// </summary>
    WingShapeChangeItem _curSelectItem;


    GameObject _starPanel;
    List<GameObject> _starList;
    WingModel _wingModel;
    WingControl _wingControl;

    public ShapeWingChangePanel(GameObject go) : base(go)
    {
        _wingModel = ModelManager.Get<WingModel>();
        _wingControl = ControlManager.Get<WingControl>();
    }

    protected override void InitView()
    {
        _leftPanel = UGUITools.Find(gameObject,"leftPanel");
        _scrollViewRoot = UGUITools.Find(_leftPanel,"scroll");
        _templateGo = UGUITools.Find(_scrollViewRoot,"item");
        // Each click on a list item is routed to OnSelectWingItem, which drives all right-panel
        // refreshes.
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo,"WingShapeChangeItem",290,560);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectWingItem);


        _rightPanel = UGUITools.Find(gameObject,"rightPanel");
        _displayPanel = UGUITools.Find(_rightPanel,"display");
        _attributePanel = UGUITools.Find(_rightPanel,"attributePanel");
        _operaPanel = UGUITools.Find(_rightPanel,"operaPanel");
        _wingNameText = UGUITools.GetComponent<Text>(_rightPanel, "WingName/nameText");

        // Six attribute rows named item1 to item6; UpdateData stops at index 5 so it never indexes
        // past this list.
        for (int i=0;i<6;i++){
            
            var tempGo = UGUITools.Find(_attributePanel,string.Format("item{0}",i+1));
            var attributeItem = new ShapeWingAttributeItem(tempGo);
            _attributeItems.Add(attributeItem);
        }

        _huaXingBtn = UGUITools.GetComponent<Button>(_operaPanel,"huaXingBtn");
        // The use button needs a selection and sends the selected wing's config ID; UpdateData
        // decides whether this button is visible at all.
        _huaXingBtn.onClick.AddListener(()=>{
 

                if (_curSelectItem == null)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001944));
                    return;
                }

                _wingControl.RequestUsingWing(_curSelectItem.GetBaseData().ID);
        });

     
        _shengXingBtn = UGUITools.GetComponent<Button>(_operaPanel,"upgradeBtn");
        _operText = UGUITools.GetComponent<Text>(_shengXingBtn.gameObject,"Text");
        // Unlock/upgrade button. An appearance with dynamic data is owned, so the target row is
        // level+1. Without that data the level 0 row is the unlock cost. For example, at level 3
        // it reads the level 4 row, and if that row needs level 50 while the role is 45, it shows
        // a message formatted with 50 and returns.
        _shengXingBtn.onClick.AddListener(()=>{
        


                if (_curSelectItem == null)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001944));
                    return;
                }
                ConfigWingconversion conversionData = null;
                Appearance changeData = _wingModel.GetChangeDynamicData(_curSelectItem.GetBaseData().ID);
                if (changeData != null)
                {
                    //新的等级
                    conversionData = _wingModel.GetWingConversionBaseData(_curSelectItem.GetBaseData().ID,changeData.level+1);
   
                }
                else
                {
                    conversionData = _wingModel.GetWingConversionBaseData(_curSelectItem.GetBaseData().ID,0);
                    
                }


                // A null row means the lookup found no target level, so no request is sent and
                // only a message appears.
                if (conversionData!=null)
                {
                    
                    int level = conversionData.NeedLevel;
                    int current = RoleControl.SelfData._level;
                    if (current<level)
                    {
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001923),level));
                        return;
                    }
                    // Only the first ItemCost pair, [itemId, count], is checked against the bag.
                    int itemCntOwn = BagModel.NumOwn(conversionData.ItemCost[0][0],true);
                    int itemCntNeed = conversionData.ItemCost[0][1];

                    if (itemCntOwn<itemCntNeed)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                        return;
                    }

                     // The request carries the target row's ConversionId rather than the wing ID.
                     _wingControl.RequestWingUnlock(conversionData.ConversionId);

                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001700));
                }

                
        });



        _fightPanel = UGUITools.Find(_operaPanel,"fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel,"power");
        

        //进度条属性
        _progressPanel = UGUITools.Find(_operaPanel,"item");
        _progressBar = UGUITools.GetComponent<Image>(_progressPanel, "proBar");
        _progressText = UGUITools.GetComponent<Text>(_progressPanel, "proNum");
        var tempGo1 = UGUITools.Find(_progressPanel,"item1");
        _itemIcon = new TemplateItemCell();
        _itemIcon.go= tempGo1;


        _starList = new List<GameObject>();
        _starPanel = UGUITools.Find(_rightPanel,"starPanel");
        // Stars star1 to star12; UpdateData lights the first changeData.level of them.
        for (int i=1;i<=12;i++){
            var go = UGUITools.Find(_starPanel,"star"+i);
            _starList.Add(go);
        }
        
    }


    /// <summary>
    /// Any previous model is disposed first, so only one model hangs under the display panel; scale
    /// and effect come from the wing's config row.
    /// </summary>
    void UpdateModel(int wingId)
    {

        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(420,420,new Vector3(0,0,0));

        ConfigWingconfig wingConfig = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        float modelScale = wingConfig.ModelScale;
        _uiModel.CreateModel(ResUtil.GetPlayerWingesUrl(wingId),15,true,modelScale,false,()=> {
        },180,1,UIComModel.AnimationType.OnlyShow,true,wingConfig.WingEffect);
    }


  


    /// <summary>
    /// Can be called repeatedly; the field is nulled even when it was already null.
    /// </summary>
    void UIModelDispose()
    {
        if (_uiModel!=null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }



    /// <summary>
    /// configData_1 is the row for the current level and configData_2 the row for the next. An
    /// unowned appearance uses the level 0 row for both, so the progress bar then shows the unlock
    /// cost. The fight value is always computed from configData_1's attributes.
    /// </summary>
    void UpdateData(int wingId)
    {
        ConfigWingconversion configData_1 = null;
        ConfigWingconversion configData_2 = null;
        Appearance changeData = _wingModel.GetChangeDynamicData(wingId);
        if (changeData!=null)
        {
            configData_1 = _wingModel.GetWingConversionBaseData(wingId,changeData.level);
            configData_2 = _wingModel.GetWingConversionBaseData(wingId, changeData.level+1);

            //属性数据
            for (int i=0;i<configData_1.AttrList.Count;i++)
            {
                // Caps the rows at six to match _attributeItems.
                if (i > 5)
                {
                    break;
                }
                List<int> attrData1 = configData_1.AttrList[i];
                // When there is a next row, its attribute list is also passed so the row can
                // compare against it.
                _attributeItems[i].SetData(attrData1, configData_2 != null ? configData_2.AttrList : null);
                _attributeItems[i].SetVisible(true);
            }

            // Hides the unused rows; when AttrList has six or more entries this loop does not run.
            for (int i=configData_1.AttrList.Count;i<_attributeItems.Count;i++)
            {
                
                _attributeItems[i].SetVisible(false);
            }

            Util.SetActiveExt(_starPanel,true);

            // Level 3, for example, lights star1 to star3, and the next loop hides star4 to
            // star12.
            for (int i=0;i<changeData.level;i++)
            {
                if (i >= 12)
                {
                    break;
                }

                Util.SetActiveExt(_starList[i],true);
            }

            for (int j= changeData.level; j<_starList.Count;j++)
            {
                Util.SetActiveExt(_starList[j],false);
            }
        }
        else
        {
            // Both lookups ask for level 0, so the attributes show without a next-level list and
            // the progress targets the unlock cost.
            configData_1 = _wingModel.GetWingConversionBaseData(wingId,0);
            configData_2 = _wingModel.GetWingConversionBaseData(wingId,0);


            for (int i=0;i<configData_1.AttrList.Count;i++)
            {
                if (i > 5)
                {
                    break;
                }
                List<int> attrData = configData_1.AttrList[i];
                _attributeItems[i].SetData(attrData);
                _attributeItems[i].SetVisible(true);
            }

            for (int i=configData_1.AttrList.Count;i<_attributeItems.Count;i++)
            {
                _attributeItems[i].SetVisible(false);
            }
            // Unowned appearances show no stars.
            Util.SetActiveExt(_starPanel,false);

        }
        _fightText.text = Util.CaculateFightValue(configData_1.AttrList,0).ToString();


        //进度条数据
        if (configData_2!=null)
        {
            // Progress toward the next row's first cost item. Owning 3 of 10 gives ratio 0.3 and a
            // bar width of 351 × 0.3 = 105.3; the ratio is clamped, so owning more than needed
            // stays at the full 351.
            int itemId = configData_2.ItemCost[0][0];            
            int needCnt = configData_2.ItemCost[0][1];
            int curCnt = BagModel.NumOwn(itemId,true);
            _itemIcon.templateId = itemId;
            _itemIcon.SetText(string.Empty);
            _progressText.text = string.Format("{0}/{1}",curCnt,needCnt);
            float ratio = 1.0f * curCnt / needCnt;
            ratio = Mathf.Clamp01(ratio);
            _progressBar.rectTransform.sizeDelta = new Vector2(351 * ratio,30);
        }
        else
        {
            // No next row: the bar is drawn full at 351, the text reads 0/0, and the icon shows
            // the current row's cost item.
            int itemId = configData_1.ItemCost[0][0];  
            _itemIcon.templateId = itemId;
            _itemIcon.SetText(string.Empty);                      
            _progressText.text = string.Format("{0}/{1}",0,0);
            _progressBar.rectTransform.sizeDelta = new Vector2(351,30);

        }

        // The button label switches between the unowned and the owned wording.
        _operText.text = changeData==null?LanguageManager.GetWord(1000112):LanguageManager.GetWord(1000655);
        // The use button appears only for an owned appearance whose wing_id differs from
        // WingDetailInfo.wing_id.
        Util.SetActiveExt(_huaXingBtn.gameObject,(changeData!=null && _wingModel.WingDetailInfo.wing_id!=changeData.wing_id));


    }




    /// <summary>
    /// Clicking the already selected item returns early, so the model is not rebuilt. Otherwise the
    /// old item is deselected, the new one is marked, and the model, data and name are refreshed
    /// from its config row.
    /// </summary>
    void OnSelectWingItem(object obj)
    {
        WingShapeChangeItem item = obj as WingShapeChangeItem;
        if (_curSelectItem!=null &&_curSelectItem == item)
        {
            return;
        }

        if (_curSelectItem!=null)
        {
            _curSelectItem.SetSelect(false);
        }
        _curSelectItem = item;
        _curSelectItem.SetSelect(true);


        var wingId = _curSelectItem.GetBaseData();
        if (wingId!=null)
        {
            UpdateModel(wingId.ID);
            UpdateData(wingId.ID);
            _wingNameText.text = wingId.Name;
        }
    }


    /// <summary>
    /// Picks the first entry the shown-item dictionary enumerates; with an empty list nothing is
    /// selected and the right panel keeps its old content.
    /// </summary>
    void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count >0)
        {
            OnSelectWingItem(_scrollView.GetShowItemDic().First().Value);
        }
    }


    void UpdateWingBaseData()
    {
        var datas =_wingModel.GetAllWingBaseDatas(1, true);
        // The scroll view takes a List<object>, so the config rows are cast before being set.
        _scrollView.SetDatas(datas.Cast<object>().ToList());
    }

    /// <summary>
    /// Shared handler for wing detail and bag updates. It refills the list and then redraws the
    /// right panel for the kept selection, so the owned counts, progress and buttons follow both
    /// kinds of change.
    /// </summary>
    void WingDetailInfoUpdate(System.Object obj)
    {

        UpdateWingBaseData();
        if (_curSelectItem == null)
        {
            return;
        }
        ConfigWingconfig wingId = _curSelectItem.GetBaseData();
        if (wingId!=null)
        {
            UpdateModel(wingId.ID);
            UpdateData(wingId.ID);
            _wingNameText.text = wingId.Name;
        }



    }
    

  

    /// <summary>
    /// Must stay paired with RemoveEvent; the same handler and events are removed there.
    /// </summary>
    void AddEvent()
    {
        EventManager.Regist(EventEnum.OnWingDetailUpdate, WingDetailInfoUpdate);
        EventManager.Regist(EventEnum.bagUpdate, WingDetailInfoUpdate);
    }

    /// <summary>
    /// Called on hide so the handler does not refill the list while the panel is not shown.
    /// </summary>
    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnWingDetailUpdate, WingDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, WingDetailInfoUpdate);

    }

    /// <summary>
    /// The list must be filled before SelectDefaultItem, which reads the shown items.
    /// </summary>
    protected override void OnVisible()
    {
        AddEvent();
        UpdateWingBaseData();
        SelectDefaultItem();
    }

    /// <summary>
    /// The selection is cleared on hide. Otherwise the same-item guard in OnSelectWingItem would
    /// skip the redraw when the same first item is selected on the next show.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveEvent();
        UIModelDispose();
        if (_curSelectItem!=null)
        {
            _curSelectItem.SetSelect(false);
            _curSelectItem = null;
        }
    }

    /// <summary>
    /// Releases the displayed model when the panel is destroyed.
    /// </summary>
    public override void OnDispose()
    {
        UIModelDispose();
    }
    
}
    
    
/// <summary>
/// One attribute row showing name, value and the gain at the next wing level, read from the level
/// config rows.
/// </summary>
public class WingAttributeItem 
{

    GameObject _root;

    Text _attrName;
    Text _attrValue;
    GameObject _nextAttr;
    Text _nextAddValue;
    WingModel _wingModel;
    public WingAttributeItem(GameObject go)
    {
        _root = go;
        _attrName = UGUITools.GetComponent<Text>(_root,"attrName");
        _attrValue = UGUITools.GetComponent<Text>(_root,"attrValue");
        _nextAttr = UGUITools.Find(_root,"nextLevel");
        _nextAddValue  = UGUITools.GetComponent<Text>(_nextAttr,"value");

        _wingModel = ModelManager.Get<WingModel>();
    }


    /// <summary>
    /// Finds attrType in the current and next level rows, using 0 when it is absent, and shows the
    /// difference. For example, 100 now and 150 next shows +50. The gain is hidden when the
    /// difference is 0 or no next-level row exists.
    /// </summary>
    void SetAttrAdd(int attrType)
    {

        Util.SetActiveExt(_nextAttr,true);

        ConfigWinglevelconfig currentLevelConfig = ConfigManager.GetConfig<ConfigWinglevelconfig>(_wingModel.WingDetailInfo.level);
        ConfigWinglevelconfig nextLevelConfig = ConfigManager.GetConfig<ConfigWinglevelconfig>(_wingModel.WingDetailInfo.level+1);
        if (nextLevelConfig!=null)
        {
            //目标属性值
            int targetValue = 0;
            List<List<int>> attrList = nextLevelConfig.AttrList;
            for (int i=0;i<attrList.Count;i++)
            {
                if (attrList[i][0] == attrType)
                {
                    targetValue = attrList[i][1];
                    break;
                }
            }

            int  currentValue = 0 ;
            for (int i=0;i<currentLevelConfig.AttrList.Count;i++)
            {
                if (currentLevelConfig.AttrList[i][0] == attrType)
                {
                    currentValue = currentLevelConfig.AttrList[i][1];
                    break;
                }
            }
            targetValue -= currentValue;
            // This overrides the activation made at the top of the method; only a non-zero gain
            // stays shown.
            Util.SetActiveExt(_nextAttr,targetValue!=0);
            _nextAddValue.text = AttriUtil.GetAttriValue(attrType,targetValue);

        }
        else
        {
            Util.SetActiveExt(_nextAttr,false);
        }
    }


    /// <summary>
    /// attrData is [attributeId, value].
    /// </summary>
    public void SetData(List<int> attrData)
    {
        // An empty list returns early and leaves the previous texts in place.
        if (attrData.Count <= 0)
        {
            return;
        }
        
        string attrName = AttriUtil.GetAttriNameById(attrData[0]);
        _attrName.text = attrName;
        _attrValue.text = AttriUtil.GetAttriValue(attrData[0],attrData[1]);
        SetAttrAdd(attrData[0]);

    }


    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root,visible);
    }

    public void Dispose()
    {
    }
}


/// <summary>
/// Scroll item for one skill icon, grayed when WingModel reports the skill inactive.
/// </summary>
public class WingSkillItemEx : UIScrollItem
{
    GameObject _root;
    int _skillId;
    BRIBETEC.UI.IconHelper _iconHelper;
    Image _icon;

    WingModel _wingModel;
    public WingSkillItemEx(GameObject go) : base(go)
    {
        _root = go;
        _iconHelper = new BRIBETEC.UI.IconHelper(_root,true);
        _icon = Search<Image>(_root,"icon");
        _wingModel = ModelManager.Get<WingModel>();
    }

    public override void SetData(object data)
    {
       // The data is the skill ID as a string; int.Parse throws if it is not numeric.
       _skillId = int.Parse((string)data);
        ConfigSkillconfig skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(_skillId);

       // The gray state is set in the icon-loaded callback, after the sprite is assigned.
       _iconHelper.SetIcon("ui/skillicon",skillConfig.IconName,false,()=> {
            bool bActive = _wingModel.IsSkillActive(_skillId);
            _icon.SetGray(!bActive);
       });
    }

    public int GetSkillId()
    {
        return _skillId;
    }

    public override void Dispose()
    {
        _iconHelper.Dispose();
    }
}


/// <summary>
/// Selectable bag item whose data is [itemId, exp added]; its count text is green when at least one
/// is owned and red otherwise.
/// </summary>
public class WingBagGoodItem : UIScrollItem
{

    GameObject _root;

    TemplateItemCell _coreCell;
    Image _selectIcon;
    bool _isSelect;
    int _itemId;
    int _itemCnt;
    int _itemAddExp;

    BagModel _bagModel;
    public WingBagGoodItem(GameObject go) : base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;

        // The cell's own click is cleared and its text no longer catches raycasts, so clicks reach
        // the scroll item instead.
        _coreCell._onClick = null;
        _coreCell.text.raycastTarget = false;
        _selectIcon = Search<Image>(_root,"select");

        _bagModel = ModelManager.Get<BagModel>();
        SetSelect(false);

    }


    /// <summary>
    /// Stores the flag and shows or hides the select mark; the constructor starts every item
    /// unselected.
    /// </summary>
    public void SetSelect(bool selected)
    {
        _isSelect = selected;
        SetActive(_selectIcon.gameObject,selected);
    }

    public override void SetData(object data)
    {
        List<int> itemData = (List<int>)data;
        _coreCell.templateId = itemData[0];
        _coreCell.SetText(BagModel.NumOwn(itemData[0],true).ToString());
        _coreCell.SetTextColor(BagModel.NumOwn(itemData[0],true)>0?Color.green:Color.red);
        _itemId = itemData[0];
        _itemAddExp = itemData[1];
        // The count is reset to 1 on every SetData.
        _itemCnt = 1;
        
    }

    public TemplateItemCell GetCell()
    {
        return _coreCell;
    }

    public int ItemId()
    {
        return _itemId;
    }

    public int ItemAddExp()
    {
        return _itemAddExp;
    }

    public int ItemCnt()
    {
        return _itemCnt;
    }

    public override void Dispose()
    {
       _coreCell.Dispose();
    }

}




/// <summary>
/// Scroll item for one attribute item, showing the owned count, rank, use progress within the rank
/// and the total attribute gain so far.
/// </summary>
public class WingChangeItem : UIScrollItem
{

    GameObject _root;

    TemplateItemCell _coreCell;

    int _itemId;


    BagModel _bagModel;

    Text _nameText;
    Text _attributeText;
    Image _proBar;
    Text _proText;
    GameObject _tipGo;
    ConfigAttributeitem _baseData;

    int _currentUseCnt;
    WingModel _wingModel;
    WingControl _wingControl;
    AttributeItemModel _attributeItemModel;

    public WingChangeItem(GameObject go) : base(go)
    {
        _root = go;

        // UIButton makes the whole row clickable.
        _root.AddComponent<UIButton>();
        _coreCell = new TemplateItemCell();
        _coreCell.go = Search(_root,"iconItem");
        _coreCell._onClick = null;
        _coreCell.text.raycastTarget = false;

        _nameText = Search<Text>(_root,"itemNameText");
        _attributeText = Search<Text>(_root,"attributeText");
        _proBar = Search<Image>(_root,"proBar");
        _proText = Search<Text>(_root,"proNum");
        _tipGo = Search(_root,"tip");
        Util.SetActiveExt(_tipGo,false);


        _bagModel = ModelManager.Get<BagModel>();
        _wingModel = ModelManager.Get<WingModel>();
        _wingControl = ControlManager.Get<WingControl>();

        _attributeItemModel = ModelManager.Get<AttributeItemModel>();


    }  

    public override void SetData(object data)
    {
        _baseData = data as ConfigAttributeitem;
        _coreCell.templateId = _baseData.ID;
        int ownCount = BagModel.NumOwn(_baseData.ID,true);
        _coreCell.SetText(ownCount.ToString());
        _coreCell.SetTextColor(ownCount>0?Color.white:Color.red);

        // A missing entry in WingItemUseCntInfo counts as 0 uses.
        object useObj = _wingModel.WingItemUseCntInfo.GetValue(_baseData.ID);
        int useCnt = 0 ;
        if (useObj!=null)
        {
            useCnt = (int)useObj;
        }
        _currentUseCnt = useCnt;
        ConfigAttributeitemlevel itemLevel = _attributeItemModel.GetAttributeItemLevelDataById(_baseData.ID,_currentUseCnt);


        // Wraps AttrRate in a rich-text color tag using the green quality color.
        string attrStr = "<color=#"+ Quality.GetQualityColorStr(QualityType.GREEN) + ">(培养属性+{0}%)</color>";
        string attr = string.Format(attrStr,itemLevel.AttrRate);


        _nameText.text = string.Format("{0}{1}阶{2}",_coreCell.template.ItemName,itemLevel.Rank,attr);

        //数量
        int rankUseRange = _attributeItemModel.GetLengthBetween(itemLevel.ItemID,itemLevel.TimeLimit[0],itemLevel.TimeLimit[1]);
        // Progress counts from the rank's lower limit TimeLimit[0]. For example, with TimeLimit
        // [10,20], useCnt 13 and a range of 10, it shows "3/10", the ratio is 0.3 and the bar is
        // 305 × 0.3 = 91.5 wide.
        _proText.text = string.Format("{0}/{1}",useCnt - itemLevel.TimeLimit[0],rankUseRange);

        float ratio = 1.0f * (useCnt - itemLevel.TimeLimit[0]) / rankUseRange;
        ratio = Mathf.Clamp01(ratio);
        _proBar.rectTransform.sizeDelta = new Vector2(305 * ratio,24);

        //属性
        string attrValueStr = "";
        string subValueStr = "";
        // Each attribute's per-use value is multiplied by the use count, so 5 per use after 4 uses
        // shows +20. The entries are joined with trailing spaces.
        for (int j=0;j<_baseData.AttrList.Count;j++)
        {
            subValueStr = "";
            List<int> subValue = _baseData.AttrList[j];
            string attrName = AttriUtil.GetAttriNameById(subValue[0]);
            string value = AttriUtil.GetAttriValue(subValue[0],subValue[1] * useCnt);
            subValueStr = string.Format("{0}+{1} ",attrName,value);
            attrValueStr += subValueStr;
        }
        _attributeText.text = attrValueStr;


        // The tip mark shows only while uses are below the item's TimeLimit and at least one is
        // owned.
        bool show1 = _currentUseCnt < _baseData.TimeLimit;
        bool show2 = BagModel.NumOwn(_baseData.ID,true) > 0;
        Util.SetActiveExt(_tipGo,show1 && show2);
    }

    public TemplateItemCell GetCell()
    {
        return _coreCell;
    }

    public int ItemId()
    {
        return _itemId;
    }

    public ConfigAttributeitem GetBaseData()
    {
        return _baseData;
    }

    public int GetCurUseCnt()
    {
        return _currentUseCnt;
    }

    public override void Dispose()
    {
       _coreCell.Dispose();
    }

}
