/*
 * Drives a panel that lists immortal child configs and, for the selected child, shows its preview
 * model, stats, skills and level digits, and lets the player activate it, level it up, switch to
 * it or toggle its visibility. InitView binds the UI nodes once. OnVisible requests fresh data
 * from MarryMainModel, pins icon resources, registers events, fills the scroll list and selects
 * its first item. OnInvisible removes the events and resource references and clears the selection.
 * A click on an item and every registered event run the same redraw sequence: UpdateModel,
 * UpdateData, SetSkill, the texts and buttons, SetView, then UpdateSection. Every redraw and
 * button handler reads _curSelectItem, so the selection must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using ProtoBuf.Net;
using UnityEngine;
using UnityEngine.UI;

public class MarryChildView : BaseSubView
{
    private BagModel _bagModel;
    private RoleModel _roleModel;
    /// <summary>
    /// Attribute ids shown in the right panel. They come from the first element of each
    /// PlayerAttrList row of the first advance config, and only the first four get UI rows.
    /// </summary>
    private List<int> showAttributeIds = new List<int>();
    private MarryMainModel model;
    private MarryControl _marryControl;
    private MarryMainModel _marryMainModel;

    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;
    /// <summary>
    /// Currently highlighted list item. It is null when nothing is selected or after the view is
    /// hidden, and the change, activate and level-up handlers all check it first.
    /// </summary>
    private MarryChildShapeChangeItem _curSelectItem;
    private Text m_txtChildName;
    private Text m_txtDesc;
    private Button m_btnChange;
    private CheckBox m_isVisable;
    private GameObject m_displayPanel;

    /// <summary>
    /// The three dictionaries below are keyed by attribute id and filled together in InitView, so
    /// an id found in one is found in all. UpdateData relies on this when it indexes the next-level
    /// entries.
    /// </summary>
    private Dictionary<int, Text> _baseAttributesTxt = new Dictionary<int, Text>();
    private Dictionary<int, Text> _upAttributesTxt = new Dictionary<int, Text>();
    private Dictionary<int, GameObject> _upAttributesGo = new Dictionary<int, GameObject>();
    private UIComModel _uiModel;

    private GameObject _skillItemGrid;
    private GameObject _skillItemTemplate;
    private List<UnityEngine.UI.Image> _sectionImageList;
    private Text m_txtFightNum;
    private Image m_imgBottomTitle;

    private GameObject m_objActive;
    private GameObject m_objCondition1;
    private GameObject m_objCondition2;
    /// <summary>
    /// Kept so SetView can move the condition rows vertically, depending on which rows are shown.
    /// </summary>
    private RectTransform m_objCondition1RT;
    private RectTransform m_objCondition2RT;

    private Button m_btnChildActivation;
    private GameObject m_objChildActivationTip;
    private Text m_txtCondition1Title;
    private Text m_txtMaleImmortalLevel;
    private Text m_txtFemaleImmortalLevel;

    private GameObject m_objConditionOr;
    private TemplateItemCell m_activationUseItem;

    private GameObject m_objUpLevel;
    private TemplateItemCell _useItem;
    private Scrollbar m_sliderLvlExp;
    private Text m_txtProgressExp;
    private Button m_btnLevelUp;
    private GameObject m_objLevelUpTips;
    private GameObject m_objAlreadyFullLevel;

    /// <summary>
    /// Scratch list of level digits, rebuilt on each UpdateSection call.
    /// </summary>
    private List<int> _tempSectionList = new List<int>();
    /// <summary>
    /// Skill slot widgets created lazily by SetSkill and reused on later selections instead of
    /// being instantiated again.
    /// </summary>
    private List<ImmortalChildSkillItemEx> _cacheSkillItems = new List<ImmortalChildSkillItemEx>();

    protected override void InitView()
    {
        base.InitView();

        _bagModel = ModelManager.Get<BagModel>();
        _roleModel = ModelManager.Get<RoleModel>();
        model = ModelManager.Get<MarryMainModel>();
        _marryControl = ControlManager.Get<MarryControl>();
        _marryMainModel = ModelManager.Get<MarryMainModel>();

        _sectionImageList = new List<Image>();

        // Only the first advance config decides which attributes appear. If there are no advance
        // configs, the list stays empty and every attribute row below is hidden.
        var advances = ConfigManager.GetConfigs<ConfigImmortalchildadvance>();
        if (advances.Count > 0)
        {
            var advance = advances[0] as ConfigImmortalchildadvance;
            var lists = advance.PlayerAttrList;
            for (int i = 0; i < lists.Count; i++)
            {
                showAttributeIds.Add(lists[i][0]);
            }
        }

        _scrollViewRoot = UGUITools.Find(gameObject, "leftPanel/scroll");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "MarryChildShapeChangeItem", 290, 560);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectChildItem);
        m_txtChildName = UGUITools.GetComponent<Text>(gameObject, "midPanel/nameObj/nameText");
        m_txtDesc = UGUITools.GetComponent<Text>(gameObject, "midPanel/desc");
        // The checkbox starts checked when the player's child data has is_show equal to 0, and
        // unchecked when there is no child data. Its callback sends the inverse of the new
        // checkbox value to the model.
        m_isVisable = new CheckBox(GetGameObject("midPanel/checkBox1"), _roleModel.SelfScenePlayer.player.child_data != null ? _roleModel.SelfScenePlayer.player.child_data.is_show == 0 : false);
        m_isVisable.valueChangeCallback = (bo) =>
        {
            _marryMainModel.OnMsgRequestHandleChildShow(!bo);
        };

        m_btnChange = UGUITools.GetComponent<Button>(gameObject, "midPanel/changeBtn");
        m_displayPanel = GetGameObject("midPanel/display");

        // The change button asks the model to switch to the selected child. With no selection it
        // shows a localized message instead.
        m_btnChange.onClick.AddListener(() =>
        {
            if (_curSelectItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001944));
                return;
            }
            _marryMainModel.OnMsgRequestChangeChild(_curSelectItem.GetBaseData().ID);
        });

        _skillItemGrid = UGUITools.Find(_gameObject, "midPanel/typeScroll/grid");
        _skillItemTemplate = UGUITools.Find(_gameObject, "midPanel/typeScroll/grid/CommonItemCell");

        // 章节图片
        for (int i = 0; i < 3; i++)
        {
            var image = UGUITools.GetComponent<Image>(gameObject, String.Format("midPanel/sectionName/item{0}", (i + 1)));
            _sectionImageList.Add(image);
        }

        //初始化右边属性数据

        for (var i = 0; i < 4; i++)
        {
            var tmp = i + 1;
            var curAttribute = GetComponent<Text>("rightPanel/attribute/property" + tmp + "/data");
            var curDesc = GetComponent<Text>("rightPanel/attribute/property" + tmp + "/tip/name");
            var upAttribute = GetGameObject("rightPanel/attribute/next/property" + tmp);
            var upData = GetComponent<Text>("rightPanel/attribute/next/property" + tmp + "/data");
            // The prefab has four fixed attribute rows, and rows past the configured attribute
            // count are hidden. Dictionary.Add throws on a duplicate key, so the configured
            // attribute ids must be distinct.
            if (i >= showAttributeIds.Count)
            {
                curAttribute.gameObject.SetActive(false);
                upAttribute.SetActive(false);
                upData.gameObject.SetActive(false);
                curDesc.gameObject.SetActive(false);
            }
            else
            {
                var attributeId = showAttributeIds[i];
                var configAttri = ConfigManager.GetConfig<ConfigAttributedefinenew>(attributeId);
                curDesc.text = configAttri.attriName + ":";
                _baseAttributesTxt.Add(attributeId, curAttribute);
                _upAttributesGo.Add(attributeId, upAttribute);
                _upAttributesTxt.Add(attributeId, upData);
            }
        }

        m_txtFightNum = this.GetComponent<Text>("rightPanel/quality/data");
        m_imgBottomTitle = this.GetComponent<Image>("rightPanel/buttomText");

        // 培养
        m_objUpLevel = GetGameObject("rightPanel/levelUpObj");
        // _useItem shows the level-up material. SetView fills in its template id.
        _useItem = new TemplateItemCell();
        _useItem.go = GetGameObject("rightPanel/levelUpObj/item1");
        m_sliderLvlExp = GetComponent<Scrollbar>("rightPanel/levelUpObj/Scrollbar");
        m_txtProgressExp = GetComponent<Text>("rightPanel/levelUpObj/Scrollbar/txt");
        m_btnLevelUp = GetComponent<Button>("rightPanel/levelUpObj/upBtn");
        m_btnLevelUp.onClick.AddListener(ChildLevelUp);
        m_objLevelUpTips = GetGameObject("rightPanel/levelUpObj/upBtn/tip");
        m_objAlreadyFullLevel = GetGameObject("rightPanel/levelUpObj/fullLevelTxt");

        // 激活
        m_objActive = GetGameObject("rightPanel/activationObj");
        m_objCondition1 = GetGameObject("rightPanel/activationObj/condition1");
        m_objCondition1RT = m_objCondition1.GetComponent<RectTransform>();
        m_objCondition2 = GetGameObject("rightPanel/activationObj/condition2");
        m_objCondition2RT = m_objCondition2.GetComponent<RectTransform>();
        // Shows the item required by the activation item condition. SetView fills in its template
        // id and count.
        m_activationUseItem = new TemplateItemCell();
        m_activationUseItem.go = GetGameObject("rightPanel/activationObj/condition2/item1");

        m_btnChildActivation = GetComponent<Button>("rightPanel/activationObj/activationBtn");
        m_btnChildActivation.onClick.AddListener(ActiveChild);
        m_objChildActivationTip = GetGameObject("rightPanel/activationObj/activationBtn/tip");
        m_objConditionOr = GetGameObject("rightPanel/activationObj/orTxt");
        m_txtMaleImmortalLevel = GetComponent<Text>("rightPanel/activationObj/condition1/maleLockLvl");
        m_txtFemaleImmortalLevel = GetComponent<Text>("rightPanel/activationObj/condition1/femaleLockLvl");
        m_txtCondition1Title = GetComponent<Text>("rightPanel/activationObj/condition1/Text");
    }


    protected override void OnVisible()
    {
        // Order matters here. The info request goes first, and references and events are
        // registered before the list is filled. The default selection runs last because it needs
        // the items that SetDatas creates.
        _marryMainModel.OnMsgRequestImmortalInfo();

        AddAllRef();
        AddEvent();
        UpdateChildBaseData();
        SelectDefaultItem();
    }

    private void SelectDefaultItem()
    {
        // Selects the first entry of the scroll view's shown-item dictionary, if there is one. An
        // empty list leaves nothing selected and the detail panels untouched.
        if (_scrollView.GetShowItemDic().Count > 0)
            OnSelectChildItem(_scrollView.GetShowItemDic().First().Value);
    }

    private void UpdateChildBaseData()
    {
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigImmortalchild>();
        // Sorts the child configs ascending by Order before binding them. List.Sort works in place
        // on the list that GetConfigs returns.
        list.Sort((ConfigBase a, ConfigBase b) =>
            {
                var first = a as ConfigImmortalchild;
                var second = b as ConfigImmortalchild;
                return first.Order.CompareTo(second.Order);
            });
        _scrollView.SetDatas(list.Cast<object>().ToList(), false, false);
    }

    /// <summary>
    /// Shared handler for bag updates, the mate star event and child field changes. It rebinds the
    /// list data and redraws the details for the current selection without changing it. With no
    /// selection, only the list is refreshed.
    /// </summary>
    public void UpdateView(object obj = null)
    {
        UpdateChildBaseData();
        if (_curSelectItem != null)
        {
            var data = _curSelectItem.GetBaseData();
            var trans = _curSelectItem.GetChildTransData();
            if (data != null)
            {
                UpdateModel(data.ID);
                UpdateData(data.ID);
                SetSkill(data);
                m_txtChildName.text = data.Name;
                m_txtDesc.text = trans == null ? data.Desc : "出战仙娃会替换宠物外形";
                m_isVisable.SetActive(trans != null);
                // The change button shows only for an activated child whose id differs from the
                // child_id the model holds in ImmortalChildData.
                m_btnChange.gameObject.SetActive(trans != null && trans.child_id != _marryMainModel.ImmortalChildData.child_id);
            }
            SetView(data, trans);
            UpdateSection();
        }
    }

    protected override void OnInvisible()
    {
        // Clearing the selection afterwards matters. OnSelectChildItem ignores a click on the
        // already selected item, so a stale reference would stop the next OnVisible from redrawing
        // that item.
        RemoveEvent();
        UIModelDispose();
        RemoveAllRef();
        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
            _curSelectItem = null;
        }
    }

    public override void OnDispose()
    {
        // Disposes the preview model and drops the cached attribute text bindings.
        UIModelDispose();
        _baseAttributesTxt.Clear();
        _upAttributesGo.Clear();
        _upAttributesTxt.Clear();
    }

    #region event

    /// <summary>
    /// Both events call UpdateView directly. The field callbacks are registered only if child data
    /// exists at this moment, and RemoveEvent skips them under the same condition.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, UpdateView);
        EventManager.Regist(EventEnum.OnMarryMateImmortalStar, UpdateView);
        if (RoleControl.SelfPlayerData.child_data != null)
        {
            RoleControl.SelfPlayerData.child_data.RegisterFieldUpdateCallBack("trans", OnChildFieldUpdate);
            RoleControl.SelfPlayerData.child_data.RegisterFieldUpdateCallBack("child_id", OnChildFieldUpdate);
        }
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateView);
        EventManager.UnRegist(EventEnum.OnMarryMateImmortalStar, UpdateView);
        if (RoleControl.SelfPlayerData.child_data == null)
            return;
        // The same handler method registered in AddEvent is removed here.
        RoleControl.SelfPlayerData.child_data.RemoveFieldUpdateCallBack("trans", OnChildFieldUpdate);
        RoleControl.SelfPlayerData.child_data.RemoveFieldUpdateCallBack("child_id", OnChildFieldUpdate);
    }

    private void OnChildFieldUpdate()
    {
        UpdateView();
    }

    private void ActiveChild()
    {
        // The checks run in this order: married, an item selected, activation conditions met. Each
        // failure shows a fixed message and stops. The activation type sent with the request is
        // chosen by the model from the child config.
        if (ModelManager.Get<LoveModel>().isMarried == false)
        {
            QuickTips.ShowMsg("结婚后开启");
            return;
        }

        if (_curSelectItem == null)
        {
            QuickTips.ShowMsg("请选中需要激活的仙娃");
            return;
        }

        if (_marryMainModel.IsCanHuaXingChild(_curSelectItem.GetBaseData()) == false)
        {
            QuickTips.ShowMsg("不满足激活条件");
            return;
        }
        _marryMainModel.OnMsgRequestChildOpen(_curSelectItem.GetBaseData().ID, _marryMainModel.ChildActivationType(_curSelectItem.GetBaseData()));
    }

    private void ChildLevelUp()
    {
        if (_curSelectItem == null)
        {
            QuickTips.ShowMsg("请选中需要升阶的仙娃");
            return;
        }
        // Constant config 2101 is parsed into rows of integers. Its first row gives the material
        // item id at index 0 and the experience each item grants at index 1.
        var needItems = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(2101).ConstList);
        var itemCountOwn = BagModel.NumOwn(needItems[0][0]);
        var expGive = needItems[0][1];
        if (itemCountOwn == 0)
        {
            QuickTips.ShowMsg("道具不足");
            return;
        }

        var childTrans = _curSelectItem.GetChildTransData();
        var advanceConfig = _marryMainModel.GetChildAdvanceBaseData(childTrans.child_id, childTrans.lv);
        // The item count is the missing experience divided by the experience per item, rounded up,
        // then capped at the number of items owned. For example, NeedExp 100, exp 30 and 20 per
        // item give 3.5, which rounds up to 4; a player who owns only 3 sends 3.
        var cost = (float)(advanceConfig.NeedExp - childTrans.exp) / expGive;
        int costNum = (int)Mathf.Ceil(cost);
        costNum = costNum >= itemCountOwn ? itemCountOwn : costNum;

        if (_curSelectItem.GetBaseData() != null)
            _marryMainModel.OnMsgRequestChildUpLevel(needItems[0][0], costNum, childTrans.child_id);
    }

    private void OnSelectChildItem(object obj)
    {
        // A click on the already selected item does nothing. Otherwise the old highlight is
        // cleared, the new item is highlighted, and the detail area is redrawn in the same order
        // UpdateView uses.
        var curItem = obj as MarryChildShapeChangeItem;
        if (_curSelectItem != null && _curSelectItem == curItem)
        {
            return;
        }

        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
        }

        _curSelectItem = curItem;
        _curSelectItem.SetSelect(true);
        var data = _curSelectItem.GetBaseData();
        var trans = _curSelectItem.GetChildTransData();
        if (data != null)
        {
            UpdateModel(data.ID);
            UpdateData(data.ID);
            SetSkill(data);
            m_txtChildName.text = data.Name;
            m_txtDesc.text = trans == null ? data.Desc : "出战仙娃会替换宠物外形";
            m_isVisable.SetActive(trans != null);
            m_btnChange.gameObject.SetActive(trans != null && trans.child_id != _marryMainModel.ImmortalChildData.child_id);
        }

        SetView(data, trans);
        UpdateSection();
    }

    private void SetView(ConfigImmortalchild conf, game_common.net_msg.ImmortalChildTrans childTrans)
    {
        // An unactivated child, with no trans data, shows the activation panel and its unlock
        // conditions. An activated child shows the level-up panel.
        if (childTrans == null)
        {
            m_imgBottomTitle.sprite = ResourceManager.GetAsset("ui/marrymain", "immortalChild_title2") as Sprite;
            m_imgBottomTitle.SetNativeSize();

            m_objActive.SetActive(true);
            m_objUpLevel.SetActive(false);

            // The level and rank conditions are exclusive. UnlockLevel is checked first, and
            // UnlockRank is used only when UnlockLevel is 0 or less.
            if (conf.UnlockLevel > 0)
            {
                m_objCondition1.SetActive(true);
                m_txtCondition1Title.text = "不朽界等级";
                // When the player's sex field is 1, the mate's value goes in the male label and
                // the player's own value in the female label. For any other value the two are
                // swapped.
                if (_roleModel.SelfScenePlayer.player.sex == 1)
                {
                    m_txtMaleImmortalLevel.text = string.Format("{0}/{1}", _marryMainModel.mateStarLvl, conf.UnlockLevel);
                    m_txtFemaleImmortalLevel.text = string.Format("{0}/{1}", _roleModel.SelfScenePlayer.player.immortal.star, conf.UnlockLevel);
                }
                else
                {
                    m_txtMaleImmortalLevel.text = string.Format("{0}/{1}", _roleModel.SelfScenePlayer.player.immortal.star, conf.UnlockLevel);
                    m_txtFemaleImmortalLevel.text = string.Format("{0}/{1}", _marryMainModel.mateStarLvl, conf.UnlockLevel);
                }
            }
            else if (conf.UnlockRank > 0)
            {
                m_objCondition1.SetActive(true);
                m_txtCondition1Title.text = "不朽界阶数";
                if (_roleModel.SelfScenePlayer.player.sex == 1)
                {
                    m_txtMaleImmortalLevel.text = string.Format("{0}/{1}", _marryMainModel.mateBreakLvl, conf.UnlockRank);
                    m_txtFemaleImmortalLevel.text = string.Format("{0}/{1}", _roleModel.SelfScenePlayer.player.immortal.break_lv, conf.UnlockRank);
                }
                else
                {
                    m_txtMaleImmortalLevel.text = string.Format("{0}/{1}", _roleModel.SelfScenePlayer.player.immortal.break_lv, conf.UnlockRank);
                    m_txtFemaleImmortalLevel.text = string.Format("{0}/{1}", _marryMainModel.mateBreakLvl, conf.UnlockRank);
                }
            }
            else
            {
                m_objCondition1.SetActive(false);
            }

            // UnlockItem is read as the item id at index 0 and the required count at index 1. The
            // count text turns green once the bag holds at least that many.
            if (conf.UnlockItem != null && conf.UnlockItem.Count > 0)
            {
                m_objCondition2.SetActive(true);
                var itemCountOwn = BagModel.NumOwn(conf.UnlockItem[0]);
                m_activationUseItem.templateId = conf.UnlockItem[0];
                m_activationUseItem.SetText(string.Format("{0}/{1}", itemCountOwn, conf.UnlockItem[1]));
                m_activationUseItem.SetTextColor(itemCountOwn >= conf.UnlockItem[1] ? Color.green : Color.red);
            }
            else
            {
                m_objCondition2.SetActive(false);
            }
            m_objConditionOr.SetActive(m_objCondition1.activeSelf && m_objCondition2.activeSelf);
            //UI位置修正
            if (m_objCondition1.activeSelf && !m_objCondition2.activeSelf)
            {
                var v = m_objCondition1RT.anchoredPosition;
                v.y = 30.5f;
                m_objCondition1RT.anchoredPosition = v;
            }
            else if (!m_objCondition1.activeSelf && m_objCondition2.activeSelf)
            {
                var v = m_objCondition2RT.anchoredPosition;
                v.y = 30.5f;
                m_objCondition2RT.anchoredPosition = v;
            }
            else if (m_objCondition1.activeSelf && m_objCondition2.activeSelf)
            {
                var v1 = m_objCondition1RT.anchoredPosition;
                var v2 = m_objCondition2RT.anchoredPosition;
                v1.y = 78f;
                v2.y = -17f;
                m_objCondition1RT.anchoredPosition = v1;
                m_objCondition2RT.anchoredPosition = v2;
            }
            // The activation hint shows only when the model reports the conditions met and the
            // player is married. These are the same checks ActiveChild makes before it sends the
            // request.
            m_objChildActivationTip.SetActive(_marryMainModel.IsCanHuaXingChild(conf) && ModelManager.Get<LoveModel>().isMarried);
        }
        else
        {
            m_imgBottomTitle.sprite = ResourceManager.GetAsset("ui/marrymain", "immortalChild_title1") as Sprite;
            m_imgBottomTitle.SetNativeSize();
            m_objActive.SetActive(false);
            m_objUpLevel.SetActive(true);

            // Syncs the visibility checkbox with the child data's is_show value, using the same
            // is_show == 0 rule as InitView.
            m_isVisable.SetSelect(_roleModel.SelfScenePlayer.player.child_data.is_show == 0);

            // At full level the button is disabled and grayed, and the material, bar and hint are
            // hidden. The else branch restores them all, so moving from a maxed child to another
            // child shows them again.
            if (_marryMainModel.IsChildFullLevel(_curSelectItem.GetChildTransData()))
            {
                m_objAlreadyFullLevel.SetActive(true);
                m_btnLevelUp.enabled = false;
                UGUITools.SetGray(m_btnLevelUp.gameObject, true);
                _useItem.go.SetActive(false);
                m_sliderLvlExp.gameObject.SetActive(false);
                m_objLevelUpTips.SetActive(false);
            }
            else
            {
                m_objAlreadyFullLevel.SetActive(false);
                m_btnLevelUp.enabled = true;
                UGUITools.SetGray(m_btnLevelUp.gameObject, false);
                _useItem.go.SetActive(true);
                m_sliderLvlExp.gameObject.SetActive(true);
                var needItems = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(2101).ConstList);
                var itemCountOwn = BagModel.NumOwn(needItems[0][0]);
                _useItem.templateId = needItems[0][0];
                _useItem.SetText(string.Format("{0}", itemCountOwn));
                // The material count is green with at least one item, which matches the zero check
                // in ChildLevelUp.
                _useItem.SetTextColor(itemCountOwn >= 1 ? Color.green : Color.red);
                var advanceConfig = _marryMainModel.GetChildAdvanceBaseData(_curSelectItem.GetChildTransData().child_id, _curSelectItem.GetChildTransData().lv);
                // A NeedExp of 0 is guarded so the bar never divides by zero. Otherwise the bar
                // fills by exp over NeedExp; for example, 30 of 120 gives 0.25.
                if (advanceConfig.NeedExp == 0)
                {
                    m_sliderLvlExp.size = 0;
                }
                else
                {
                    m_sliderLvlExp.size = (float)_curSelectItem.GetChildTransData().exp / advanceConfig.NeedExp;
                }
                m_txtProgressExp.text = string.Format("{0}/{1}", _curSelectItem.GetChildTransData().exp, advanceConfig.NeedExp);
                // Uses the childTrans argument, which the callers pass in as the selected item's
                // trans data.
                m_objLevelUpTips.SetActive(_marryMainModel.CanChildLevelUp(childTrans));
            }
        }
    }

    private void UpdateData(int childId)
    {
        // Compares the stats of the current advance level with those of the next level. An
        // unactivated child is treated as level 0, with level 1 as its next step.
        ConfigImmortalchildadvance curAdvanceConfig = null, upAdvanceConfig = null;
        var childTrans = _marryMainModel.GetChildTrans(childId);
        //激活
        if (childTrans != null)
        {
            curAdvanceConfig = _marryMainModel.GetChildAdvanceBaseData(childId, childTrans.lv);
            upAdvanceConfig = _marryMainModel.GetChildAdvanceBaseData(childId, childTrans.lv + 1);
        }
        else
        {
            curAdvanceConfig = _marryMainModel.GetChildAdvanceBaseData(childId, 0);
            upAdvanceConfig = _marryMainModel.GetChildAdvanceBaseData(childId, 1);
        }
        Dictionary<int, int> curMap = _marryMainModel.GetTransChildAttriAddToPlayerList(curAdvanceConfig);
        Dictionary<int, int> nextMap = _marryMainModel.GetTransChildAttriAddToPlayerList(upAdvanceConfig);
        // The fight value comes only from the current level's attributes.
        m_txtFightNum.text = Util.CaculateFightValue(curMap, 0).ToString();
        var ite = curMap.GetEnumerator();
        while (ite.MoveNext())
        {
            var id = ite.Current.Key;
            var value = ite.Current.Value;
            // Only attributes that InitView bound to a UI row are shown; other entries in the map
            // are ignored.
            if (_baseAttributesTxt.ContainsKey(id))
            {
                _baseAttributesTxt[id].text = value.ToString();
                if (nextMap.ContainsKey(id))
                {
                    // The next-level row shows the gain; for example, 120 now and 150 next shows
                    // 30. The row is hidden when the next level lacks the attribute or the gain is
                    // negative, while a gain of 0 stays visible.
                    int upData = nextMap[id] - value;
                    _upAttributesGo[id].SetActive(true);
                    _upAttributesTxt[id].text = upData.ToString();
                    if (upData < 0)
                    {
                        _upAttributesGo[id].SetActive(false);
                    }
                }
                else
                {
                    _upAttributesGo[id].SetActive(false);
                }
            }
        }
        //直接设置UI状态
        Util.SetActiveExt(m_btnChange.gameObject, childTrans != null && _marryMainModel.ImmortalChildData.child_id != childTrans.child_id);
    }

    private void UpdateModel(int childId)
    {
        // The previous preview model is disposed before a new one is added, so the display panel
        // holds at most one model at a time.
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(m_displayPanel);
        _uiModel.SetParam(420, 420, new Vector3(0, 0, 0));
        var conf = ConfigManager.GetConfig<ConfigImmortalchild>(childId);
        float scale = conf.UIModelScale;
        float offY = StringUtil.Str2V2(conf.UIModelOffset).y;
        string rot = conf.UIModelRotation;
        // The y rotation defaults to 195. A non-empty UIModelRotation string replaces it with the
        // y component parsed from that string. Only the y of UIModelOffset is used.
        int yAngle = 195;
        if (rot != string.Empty)
        {
            yAngle = (int)StringUtil.Str2V3(rot).y;
        }
        _uiModel.CreateModel(ResUtil.GetMonsterResUrl(conf.ModelId), 15, true, scale, true, delegate() { }, yAngle, offY);
    }

    #endregion event

    #region for change

    /// <summary>
    /// Turns the child's level into up to three digit sprites, filled from item1 onward. An
    /// unactivated child counts as level 1.
    /// </summary>
    private void UpdateSection()
    {
        var childTrans = _curSelectItem.GetChildTransData();
        int lvl = 1;
        if (childTrans != null)
        {
            lvl = childTrans.lv;
        }

        _tempSectionList.Clear();
        // Examples: level 7 gives [7], 10 gives [0], 30 gives [0, 3], 15 gives [5, 0] and 23 gives
        // [3, 0, 2]. Levels above 99 leave the list empty, so every section image is hidden.
        if (lvl <= 9)
        {
            _tempSectionList.Add(lvl);
        }
        else if (lvl <= 99)
        {
            if (lvl % 10 == 0)
            {
                if (lvl / 10 == 1)
                {
                    _tempSectionList.Add(0);
                }
                else
                {
                    _tempSectionList.Add(0);
                    _tempSectionList.Add(lvl / 10);
                }
            }
            else
            {
                if (lvl / 10 == 1)
                {
                    _tempSectionList.Add(lvl % 10);
                    _tempSectionList.Add(0);
                }
                else
                {
                    _tempSectionList.Add(lvl % 10);
                    _tempSectionList.Add(0);
                    _tempSectionList.Add(lvl / 10);
                }
            }
        }

        // Images that receive a digit are shown and given the matching sprite, and the rest are
        // hidden. The list never holds more than the three images created in InitView.
        for (int i = 0; i < _tempSectionList.Count; i++)
        {
            Util.SetActiveExt(_sectionImageList[i].gameObject, true);
            UGUITools.SetImageSprite(_sectionImageList[i], "ui/veins", String.Format("veins_num{0}", _tempSectionList[i]));
        }

        for (int i = _tempSectionList.Count; i < _sectionImageList.Count; i++)
        {
            Util.SetActiveExt(_sectionImageList[i].gameObject, false);
        }
    }

    private void UIModelDispose()
    {
        // Null-safe, and it resets the field, so OnInvisible, OnDispose and UpdateModel can all
        // call it in any order.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    private void SetSkill(ConfigImmortalchild data)
    {

        // Fills five fixed skill slots. Slot i takes the config's skill at index i, or 0 if the
        // config has fewer skills.
        var allSkillList = data.SkillList;
        var childSkillList = _marryMainModel.GetChildOpenSkillList(data.ID);
        for (var i = 0; i < 5; i++)
        {
            var skillId = allSkillList.Count > i ? allSkillList[i] : 0;

            ImmortalChildSkillItemEx item;
            GameObject go;
            if (i >= _cacheSkillItems.Count)
            {
                go = UGUITools.AddChild(_skillItemGrid, _skillItemTemplate);
                item = new ImmortalChildSkillItemEx(go);
                _cacheSkillItems.Add(item);
            }
            else
            {
                item = _cacheSkillItems[i];
            }

            // If the model reports opened skills, the opened skill at the same index replaces the
            // config skill for display. Open state is still judged by whether the config skill is
            // in the opened list.
            int realSkillId = skillId;
            if (childSkillList != null && i < childSkillList.Count)
            {
                realSkillId = childSkillList[i];
            }

            item.SetData(realSkillId);
            var isOpen = childSkillList != null && childSkillList.Contains(skillId);
            item.SetActive(isOpen);
            // A slot is grayed when its config skill is not open. Empty slots with skill id 0 are
            // not grayed.
            UGUITools.SetGray(item._root, !isOpen && skillId != 0);
        }
    }

    private void OnBagUpdate(object obj)
    {
    }

    private void UpdateTips()
    {
    }

    /// <summary>
    /// Adds a reference to every child's item icon while the view is visible. RemoveAllRef, called
    /// from OnInvisible, releases the same set, so both methods must iterate the same configs.
    /// </summary>
    private void AddAllRef()
    {
        var childs = ConfigManager.GetConfigs<ConfigImmortalchild>();
        for (var i = 0; i < childs.Count; i++)
        {
            var conf = childs[i] as ConfigImmortalchild;
            ResourceManager.AddRef("ui/itemicon_" + conf.Icon, false);
        }
    }

    private void RemoveAllRef()
    {
        // Mirrors AddAllRef over the same configs, passing true as the second argument where
        // AddAllRef passes false.
        var childs = ConfigManager.GetConfigs<ConfigImmortalchild>();
        for (var i = 0; i < childs.Count; i++)
        {
            var conf = childs[i] as ConfigImmortalchild;
            ResourceManager.RemoveRef("ui/itemicon_" + conf.Icon, true);
        }
    }

    #endregion for change
}
