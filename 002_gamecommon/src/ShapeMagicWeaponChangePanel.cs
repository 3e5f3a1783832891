/*
 * Sub-view for changing a magic weapon's shape. The left scroll list holds the weapons returned by
 * GetAllMagicWeaponBaseDatas. Selecting one renders its 3D model and fills the right side with
 * star attributes, fight power, star icons and the material needed for the next step. One button
 * asks the server to use the selected shape; the other activates or advances it after checking
 * role level and bag count. While visible, the view listens for weapon, changer and bag events and
 * refreshes the list and the selected item's details. Hiding it drops the listeners, the model and
 * the selection.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
public class ShapeMagicWeaponChangePanel : BaseSubView
{
    private GameObject _leftPanel;
    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;
    private GameObject _rightPanel;
    private GameObject _attributePanel;
    private Text _wingNameText;
    private GameObject _operaPanel;
    private GameObject _displayPanel;

    private UIComModel _uiModel;
    private Button _huaXingBtn;
    private Button _shengXingBtn;
    private Text _operText;

    private GameObject _fightPanel;
    private Text _fightText;
    private GameObject _progressPanel;
    private Image _progressBar;
    private Text _progressText;
    private TemplateItemCell _itemIcon;
    private MagicWeaponShapeChangeItem _curSelectItem;

    private GameObject _starPanel;
    private List<GameObject> _starList;
    private MagicWeaponModel _magicWeaponModel;
    private MagicWeaponControl _magicWeaponControl;
    /// <summary>
    /// InitView creates six rows here, and UpdateData never fills more than that.
    /// </summary>
    private List<ShapeMagicWeaponAttributeItem> _attributeItems = new List<ShapeMagicWeaponAttributeItem>();
    public ShapeMagicWeaponChangePanel(GameObject go)
        : base(go)
    {
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
        _magicWeaponControl = ControlManager.Get<MagicWeaponControl>();
    }

    protected override void InitView()
    {
        _leftPanel = UGUITools.Find(gameObject, "leftPanel");
        _scrollViewRoot = UGUITools.Find(_leftPanel, "scroll");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        // The list clones the "item" template using the MagicWeaponShapeChangeItem cell class and
        // scrolls vertically.
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "MagicWeaponShapeChangeItem", 290, 560);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);

        _scrollView.SetItemClickCallBack(OnSelectMagicWeaponItem);

        _rightPanel = UGUITools.Find(gameObject, "rightPanel");

        _displayPanel = UGUITools.Find(_rightPanel, "display");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        _operaPanel = UGUITools.Find(_rightPanel, "operaPanel");

        _wingNameText = UGUITools.GetComponent<Text>(_rightPanel, "WingName/nameText");


        int attrLabelIndex;
        GameObject attrItemGo;
        ShapeMagicWeaponAttributeItem attrItem;
        // Children item1 to item6 of the attribute panel are bound, in order, to indices 0 to 5.
        for (attrLabelIndex = 0; attrLabelIndex < 6; attrLabelIndex++)
        {
            attrItemGo = UGUITools.Find(_attributePanel, string.Format("item{0}", attrLabelIndex + 1));
            attrItem = new ShapeMagicWeaponAttributeItem(attrItemGo);
            _attributeItems.Add(attrItem);
        }

        _huaXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "huaXingBtn");
        _huaXingBtn.onClick.AddListener(() => 
        {
            // Both buttons first require a selected item and show a tip otherwise.
            if (_curSelectItem ==null )
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001938));
                return;
            }
            // Sends the selected weapon id, the current weapon level and the item's changerId.
            _magicWeaponControl.RequestUsingMagicWeapon(_curSelectItem.GetBaseData().ID,_magicWeaponModel.GetLevel(),_curSelectItem.GetBaseData().changerId,2);
        });

        _shengXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "upgradeBtn");
        _operText = UGUITools.GetComponent<Text>(_shengXingBtn.gameObject, "Text");
        _shengXingBtn.onClick.AddListener(() => 
        {
            if (_curSelectItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001938));
                return;
            }

            ConfigTrumpchanger config = null;
            ChangerStruct changerStruct = _magicWeaponModel.GetChangerDynamicData(_curSelectItem.GetBaseData().changerId);

            // With dynamic data, the config for the next star is checked; without it, the star 0
            // config is the activation step.
            if (changerStruct != null)//进阶
            {
                config = _magicWeaponModel.GetMagicWeaponConversionBaseData(_curSelectItem.GetBaseData().ID,changerStruct.star+1);
            }
            else//激活
            {
                config = _magicWeaponModel.GetMagicWeaponConversionBaseData(_curSelectItem.GetBaseData().ID, 0);
                
            }

            // If no config exists for that star, a tip is shown and no request is sent.
            if (config != null)
            {
                int needLv = config.NeedLevel;
                int selfLv = RoleControl.SelfData._level;

                //等级
                if (selfLv < needLv)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001923), needLv));
                    return;
                }
                //物品数量
                int ownNum = BagModel.NumOwn(config.ItemCost[0][0],true,0);
                int needNum = config.ItemCost[0][1];
                if (ownNum < needNum)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                    return;
                }

                // Act is 1 for activation and the progress act type for advancing.
                int act = changerStruct == null ? 1 : (int)ConversionActType.ConversionACT_PROGRESS;
                _magicWeaponControl.RequestChangerUp(config.ChangerId, act);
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

        GameObject iconGo = UGUITools.Find(_progressPanel, "item1");
        _itemIcon = new TemplateItemCell();
        _itemIcon.go = iconGo;

        //星星
        _starList = new List<GameObject>();
        _starPanel = UGUITools.Find(_rightPanel, "starPanel");
        for (int i = 1; i <= 12; ++i)
        {
            GameObject go = UGUITools.Find(_starPanel, "star" + i);
            _starList.Add(go);
        }
    }

    /// <summary>
    /// Disposes any previous model before creating the one for wingId. Scale and rotation speed
    /// come from its ConfigTrump, and the orthographic size is set only once the model has loaded.
    /// </summary>
    private void UpdateModel(int wingId)
    {
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(420, 420, new Vector3(0, 0, 0));
        ConfigTrump model = ConfigManager.GetConfig<ConfigTrump>(wingId);
        float scale = (float)model.UIScale;
        int moveSpeed = model.UIModelRotation[1];

        _uiModel.CreateModel(ResUtil.GetPlayerMagicWeaponUrl(wingId, true), 
            15, 
            false, 
            scale, 
            false, 
            () => 
            {
                _uiModel.SetOrthographicSize(1.0f);
            },
            moveSpeed,
            1.3f,
     UIComModel.AnimationType.OnlyShow,
	         true,model.TrumpEffect);
    
    }

    /// <summary>
    /// Works when no model exists. The field is cleared either way, so a second call does nothing.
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
    /// Fills the right panel for one weapon. With dynamic data, the current and next configs come
    /// from star and star+1, each row shows its gain to the next star, and the first star icons are
    /// lit. Without dynamic data, both configs come from star 0, rows show no gain and the star
    /// panel is hidden.
    /// </summary>
    private void UpdateData(int wingId,int changeId)
    {
        ConfigTrumpchanger curConfig = null;
        ConfigTrumpchanger nextConfig = null;

        ChangerStruct changerSturct = _magicWeaponModel.GetChangerDynamicData(changeId);

        if (changerSturct != null)
        {
            curConfig = _magicWeaponModel.GetMagicWeaponConversionBaseData(wingId,changerSturct.star);
            nextConfig = _magicWeaponModel.GetMagicWeaponConversionBaseData(wingId, changerSturct.star + 1);

            for (int i = 0; i < curConfig.AttrList.Count; i++)
            {
                  // Only six rows exist, so attributes beyond the sixth are not shown.
                  if (i > 5)
                        break;

                List<int> attrData = curConfig.AttrList[i];
                _attributeItems[i].SetData(attrData, nextConfig != null ? nextConfig.AttrList : null);
                _attributeItems[i].SetVisible(true);
            }
            // Rows past the attribute count are hidden; with 4 attributes, rows 4 and 5 are
            // hidden.
            for (int i = curConfig.AttrList.Count; i < _attributeItems.Count; i++)
            {
                _attributeItems[i].SetVisible(false);
            }
            Util.SetActiveExt(_starPanel,true);
            for (int i = 0; i < changerSturct.star; i++)
            {
                if(i >= 12)
                    break;

                Util.SetActiveExt(_starList[i], true);
            }

            // The remaining stars are turned off so a higher count from an earlier selection does
            // not stay lit.
            for (int i = changerSturct.star; i < _starList.Count; i++)
            {
                Util.SetActiveExt(_starList[i],false);
            }
        }
        else
        {
            curConfig = _magicWeaponModel.GetMagicWeaponConversionBaseData(wingId, 0);
            nextConfig = _magicWeaponModel.GetMagicWeaponConversionBaseData(wingId, 0);

            for (int i = 0; i < curConfig.AttrList.Count; i++)
            {
                if (i > 5)
                    break;

                List<int> attrData = curConfig.AttrList[i];
                _attributeItems[i].SetData(attrData, null);
                _attributeItems[i].SetVisible(true);
            }
            for (int i = curConfig.AttrList.Count; i < _attributeItems.Count; i++)
            {
                _attributeItems[i].SetVisible(false);
            }
            Util.SetActiveExt(_starPanel, false);
        }

        // 战力
        _fightText.text = Util.CaculateFightValue(curConfig.AttrList,(int)WingType.WingType_None).ToString();
        // The material bar shows owned over needed for the next step on a 351-wide bar: 3 of 6
        // gives 175.5. Before activation, nextConfig is the star 0 config, so this shows the
        // activation cost. With no next config, the icon keeps the current cost item, the text
        // reads 0/0 and the bar is full.
        if (nextConfig != null)
        {
            int iconId = nextConfig.ItemCost[0][0];//道具ID
            int needCnt = nextConfig.ItemCost[0][1];//需求数量

            int ownCnt = BagModel.NumOwn(iconId,true,0);

            _itemIcon.templateId = iconId;
            _itemIcon.SetText(string.Empty);
            _progressText.text = string.Format("{0}/{1}", ownCnt, needCnt);
            float fr = 1f * ownCnt / needCnt;
            fr = Mathf.Clamp01(fr);
            _progressBar.rectTransform.sizeDelta = new Vector2(351 * fr, 30);
        }
        else
        {
            int iconId0 = curConfig.ItemCost[0][0];//道具ID
            _itemIcon.templateId = iconId0;
            _itemIcon.SetText(string.Empty);
            _progressText.text = string.Format("{0}/{1}", 0, 0);
            _progressBar.rectTransform.sizeDelta = new Vector2(351, 30);
        }

        // The upgrade button label uses one word before activation and another after.
        _operText.text = (changerSturct == null) ? LanguageManager.GetWord(1000112) : LanguageManager.GetWord(1000655);

        ConfigTrump te = ConfigManager.GetConfig<ConfigTrump>(_magicWeaponModel.GetMagicWeaponId());
        // The use-shape button shows only for an activated changer whose type differs from the
        // changerId of the weapon currently in use.
        Util.SetActiveExt(_huaXingBtn.gameObject, changerSturct != null && te != null && te.changerId != changerSturct.type);
    }


    /// <summary>
    /// Clicking the already selected item does nothing. Otherwise the old highlight is cleared, the
    /// new one is set, and the model, details and name are rebuilt.
    /// </summary>
    private void OnSelectMagicWeaponItem(object obj)
    {
        MagicWeaponShapeChangeItem item = obj as MagicWeaponShapeChangeItem;
        if (_curSelectItem != null && _curSelectItem == item)
        {
            return;
        }

        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
        }
        _curSelectItem = item;
        _curSelectItem.SetSelect(true);

        ConfigTrump state = _curSelectItem.GetBaseData();
        if (state != null)
        {
            UpdateModel(state.ID);
            UpdateData(state.ID, state.changerId);

            _wingNameText.text = state.Name;
            
        }
    }

    private void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            // The first entry of the shown-item dictionary becomes the default selection; an empty
            // list selects nothing.
            OnSelectMagicWeaponItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    private void UpdateMagicWeaponBaseData()
    {
        List<ConfigTrump> baseConfigList = _magicWeaponModel.GetAllMagicWeaponBaseDatas((int)MagicWeaponType.BetterType,true);

        _scrollView.SetDatas(baseConfigList.Cast<object>().ToList(), false, false);
    }


    /// <summary>
    /// Shared by all three events. It rebuilds the list and then, if an item is selected, reloads
    /// the model and details from that item's base data.
    /// </summary>
    private void MagicWeaponDetailInfoUpdate(object obj)
    {
        UpdateMagicWeaponBaseData();

        if (_curSelectItem == null)
        {
            return;
        }

        ConfigTrump state = _curSelectItem.GetBaseData();

        if (state != null)
        {
            UpdateModel(state.ID);
            UpdateData(state.ID,state.changerId);

            _wingNameText.text = state.Name;
        }
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnMagicWeaponInfoUpdate, MagicWeaponDetailInfoUpdate);//战力或等级更新
        EventManager.Regist(EventEnum.OnMagicWeaponChangerUpdate, MagicWeaponDetailInfoUpdate);//进阶或激活更新
        EventManager.Regist(EventEnum.bagUpdate, MagicWeaponDetailInfoUpdate);//背包更新
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnMagicWeaponInfoUpdate, MagicWeaponDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.OnMagicWeaponChangerUpdate, MagicWeaponDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, MagicWeaponDetailInfoUpdate);
    }

    /// <summary>
    /// Listeners are registered before the list is filled, and the first item is selected by
    /// default.
    /// </summary>
    protected override void OnVisible()
    { 
        AddEvent();
        UpdateMagicWeaponBaseData();

        SelectDefaultItem();
    }

    /// <summary>
    /// Pairs with OnVisible. It unregisters the events, disposes the model and clears the
    /// selection, so the next show starts from the default item.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveEvent();
        UIModelDispose();

        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
            _curSelectItem = null;
        }
    }

    public override void OnDispose()
    {
        // Only the display model is released here.
        UIModelDispose();
    }
}
