/*
 * Drives the veins panel built on a given GameObject. The constructor caches the models and
 * control, fills hardcoded layout tables, and binds child widgets by path. Show activates the
 * object, registers event handlers and runs UpdateDynamicData, which loads the current ConfigVeins
 * and refreshes the rank digits, node states, lines, attributes, cost, fight value, button state
 * and red dot. While shown, money updates refresh the cost and the red dot, veins updates rerun
 * the full refresh, and any mouse-down hides the level tip. Hide unregisters the handlers, and
 * Dispose also unregisters before releasing the items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndVeins
{
    private GameObject _go;
    private GameObject _leftPanel;
    //底板UI
    private BRIBETEC.UI.IconHelper _bottomBg;
    //经脉名字
    private BRIBETEC.UI.IconHelper _nameIcon;
    //经脉状态列表
    private List<VeinsStateItem> _veinsStateItems;
    //经脉线
    private List<VeinsLineItem> _veinsLineItems;
    //经脉重数集合
    private List<Image> _sectionImageList;
    //经脉重数位置信息
    private List<List<Vector2>> _SectionPosInfos = new List<List<Vector2>>();
    //经脉线位置信息
    private List<List<Vector4>> _SectionLineInfos = new List<List<Vector4>>();
    //临时存放数字的集合
    private List<int> _tempSectionList = new List<int>();
    //等级激活属性按钮
    private Button _levelAddAttrBtn;
    //等级信息面板
    private VeinsLevelAddAttrTip _veinsTip;

    //右边面板
    private GameObject _rightPanel;
    //战斗力
    private Text _fightValueText;
    //战力属性面板
    private GameObject _attributePanel;
    //等级开启属性面板
    private GameObject _levelAddAttrPanel;
    //属性列表
    private List<VeinsAttributeItem> _attributeItems;
    //需要使用的数量
    private Text _needNumText;
    //拥有数量
    private Text _ownNumText;
    //升级按钮
    private Button _upgradeBtn;
    //升级按钮文字
    private Text _upgradeText;
    //可升级红点
    private GameObject _upgradeRedDot;
    //详情按钮
    Button _infoBtn;

    //开启等级属性面板
    private VeinsLevelAddAttrPanel _veinsLevelAddAttrPanel;
    //配置数据
    private ConfigVeins _baseData;
    //数据中心
    VeinsModel _veinsModel;
    //经脉控制器
    private VeinsControl _veinsControl;

    public WndVeins(GameObject go)
    {
        _go = go;
        // Init must run before InitUI, because InitView adds widgets to lists that Init creates.
        Init();
        InitUI();
    }

    public void Init()
    {
        _veinsModel = ModelManager.Get<VeinsModel>();
        _veinsControl = ControlManager.Get<VeinsControl>();
        //初始化
        _veinsStateItems = new List<VeinsStateItem>();
        _veinsLineItems = new List<VeinsLineItem>();
        _attributeItems = new List<VeinsAttributeItem>();
        _sectionImageList = new List<Image>();
        // Both tables get six groups, indexed by _baseData.Section - 1, so Section must be from 1
        // to 6 when UpdateVeinsState runs.
        InitPosInfo();
        InitLineInfo();
    }

    protected void InitUI()
    {
        InitView();
    }

    //初始化UI信息
    private void InitPosInfo()
    {
        // Each group holds 8 positions, one per state item created in InitView, matched by index.
        _SectionPosInfos.Add(new List<Vector2> { new Vector2(110.1f, -95.3f), new Vector2(275.6f, -124.7f), new Vector2(155f, -191.7f), new Vector2(166f, -268.1f), new Vector2(22.9f, -306.6f), new Vector2(-98.6f, -418), new Vector2(255.9f, -320.3f), new Vector2(238.6f, -420.8f) });
        _SectionPosInfos.Add(new List<Vector2> { new Vector2(55.2f, -66.6f), new Vector2(-17.5f, -111.9f), new Vector2(148.8f, -159.2f), new Vector2(69.7f, -225.9f), new Vector2(0.9f, -306.6f), new Vector2(161f, -332.2f), new Vector2(326.9f, -440.2f), new Vector2(-62.8f, -411.4f) });
        _SectionPosInfos.Add(new List<Vector2> { new Vector2(109.1f, -44.2f), new Vector2(12f, -79.94f), new Vector2(195.9f, -165.4f), new Vector2(95.5f, -172f), new Vector2(91.6f, -246.41f), new Vector2(146.9f, -294), new Vector2(111.5f, -374.2f), new Vector2(113.5f, -493.1f) });
        _SectionPosInfos.Add(new List<Vector2> { new Vector2(-91.03f, -29f), new Vector2(35.4f, -145.3f), new Vector2(105.7f, -113.8f), new Vector2(213.7f, -95.8f), new Vector2(141.4f, -202.8f), new Vector2(240.7f, -263.5f), new Vector2(76.6f, -339.8f), new Vector2(86.6f, -473.8f) });
        _SectionPosInfos.Add(new List<Vector2> { new Vector2(93.49f, -37.9f), new Vector2(101.2f, -131.2f), new Vector2(196f, -196.8f), new Vector2(44.7f, -210.5f), new Vector2(38.6f, -285.4f), new Vector2(169.1f, -313.3f), new Vector2(195.7f, -457.8f), new Vector2(18.6f, -387.8f) });
        _SectionPosInfos.Add(new List<Vector2> { new Vector2(151.4f, -58.1f), new Vector2(36.5f, -183.7f), new Vector2(261.7f, -125.2f), new Vector2(150.7f, -207.6f), new Vector2(90.8f, -299.8f), new Vector2(246.5f, -329.5f), new Vector2(265.1f, -420.5f), new Vector2(-33f, -451.5f) });
    }

    private void InitLineInfo()
    {
        // Each group holds 7 Vector4 values, one per line item created in InitView, passed
        // unchanged to VeinsLineItem.SetData.
        _SectionLineInfos.Add(new List<Vector4> { new Vector4(166.2f, -139.6f, -11.1f, 166.7f), new Vector4(336.2f, -178.9f, -152.4f, 150.5f), new Vector4(206f, -233.7f, -77.6f, 98.6f), new Vector4(220.2f, -326.8f, -165.9f, 147.9f), new Vector4(82.5f, -362.6f, -139f, 182.1f), new Vector4(300.3f, -377.9f, -163.6f, 365.7f), new Vector4(318.4f, -366.1f, -103f, 115.3f) });
        _SectionLineInfos.Add(new List<Vector4> { new Vector4(115.8f, -117.5f, -148.6f, 97.1f), new Vector4(31.3f, -155.6f, -15.4f, 174.6f), new Vector4(199.8f, -220.6f, -142.2f, 95.9f), new Vector4(120.9f, -281.7f, -131.3f, 114.8f), new Vector4(51.4f, -351.46f, -8.7f, 154.4f), new Vector4(218f, -376.7f, -33.9f, 200.8f), new Vector4(380.5f, -504.1f, -185f, 400.8f) });
        _SectionLineInfos.Add(new List<Vector4> { new Vector4(163.2f, -100.6f, -161f, 109.5f), new Vector4(63.9f, -124.8f, -25.8f, 206.1f), new Vector4(248f, -227.5f, -179.1f, 109.1f), new Vector4(151.6f, -216.9f, -92.5f, 83.6f), new Vector4(140.7f, -288.8f, -38.5f, 80.7f), new Vector4(202f, -350.3f, -116.5f, 81.5f), new Vector4(164.6f, -419.9f, -87.6f, 125.9f) });
        _SectionLineInfos.Add(new List<Vector4> { new Vector4(-42.7f, -71.5f, -43.3f, 184.6f), new Vector4(76.3f, -201.1f, 28.4f, 91.8f), new Vector4(267.1f, -151.2f, -170.1f, 113.9f), new Vector4(272f, -154.5f, -127.5f, 128.2f), new Vector4(191.2f, -246f, -31.6f, 127.6f), new Vector4(296f, -321.7f, -155.9f, 177f), new Vector4(126, -388.9f, -83.6f, 136.6f) });
        _SectionLineInfos.Add(new List<Vector4> { new Vector4(150.6f, -91.7f, -85.7f, 98.7f), new Vector4(150.7f, -176.7f, -33.6f, 127.7f), new Vector4(256f, -255.6f, -175.4f, 159.6f), new Vector4(97.7f, -256.9f, -95.7f, 88f), new Vector4(93.1f, -333.3f, -10.1f, 127.53f), new Vector4(226.7f, -360.6f, -80f, 150f), new Vector4(69.3f, -430.5f, -23.3f, 198.4f) });
        _SectionLineInfos.Add(new List<Vector4> { new Vector4(207.6f, -112.5f, -132.5f, 184.5f), new Vector4(77.8f, -233.1f, 15.6f, 241.2f), new Vector4(320.4f, -181.8f, -144.4f, 144.4f), new Vector4(207.9f, -261.2f, -125f, 122f), new Vector4(140.3f, -347.22f, -9.4f, 163.2f), new Vector4(301.1f, -372.3f, -79.4f, 108.7f), new Vector4(322.2f, -480f, -174.3f, 312.7f) });
    }

    public void InitView()
    {
        _leftPanel = UGUITools.Find(_go, "leftPanel");
        Image bottomBgImage = UGUITools.GetComponent<Image>(_leftPanel, "bottomBg");
        _bottomBg = new BRIBETEC.UI.IconHelper(bottomBgImage, true);
        Image nameImage = UGUITools.GetComponent<Image>(_leftPanel, "nameBg");
        _nameIcon = new BRIBETEC.UI.IconHelper(nameImage, true);

        // The counts 8, 7 and 3 below must match the child objects in the prefab and the sizes of
        // the layout tables.
        for (int i = 0; i < 8; ++i)
        {
            GameObject itemGo = UGUITools.Find(_leftPanel, string.Format("items/item{0}", i + 1));
            VeinsStateItem stateItem = new VeinsStateItem(itemGo);
            _veinsStateItems.Add(stateItem);
        }

        for (int i = 0; i < 7; ++i)
        {
            GameObject lineGo = UGUITools.Find(_leftPanel, string.Format("lines/item{0}", i + 1));
            VeinsLineItem lineItem = new VeinsLineItem(lineGo);
            _veinsLineItems.Add(lineItem);
        }

        for (int i = 0; i < 3; ++i)
        {
            Image image = UGUITools.GetComponent<Image>(_leftPanel, string.Format("sectionName/item{0}", i + 1));
            _sectionImageList.Add(image);
        }

        _levelAddAttrBtn = UGUITools.GetComponent<Button>(_leftPanel, "attrBtn");
        // The lambda reads _veinsTip when clicked, so it works even though the tip is created a
        // few lines below.
        _levelAddAttrBtn.onClick.AddListener(() =>
        {
            _veinsTip.Show(_veinsModel.VeinsId);
        });

        GameObject levelAttrPanel = UGUITools.Find(_leftPanel, "levelAttrPanel");
        _veinsTip = new VeinsLevelAddAttrTip(levelAttrPanel);
        _veinsTip.SetVisible(false);

        //右边面板
        _rightPanel = UGUITools.Find(_go, "rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        _levelAddAttrPanel = UGUITools.Find(_rightPanel, "levelAddAttrPanel");
        _veinsLevelAddAttrPanel = new VeinsLevelAddAttrPanel(_levelAddAttrPanel);
        _fightValueText = UGUITools.GetComponent<Text>(_rightPanel, "fightPanel/power");
        for (int i = 0; i < 8; i++)
        {
            GameObject itemGo = UGUITools.Find(_rightPanel, string.Format("attributePanel/item{0}", i + 1));
            VeinsAttributeItem attributeItem = new VeinsAttributeItem(itemGo);
            _attributeItems.Add(attributeItem);
        }
        _needNumText = UGUITools.GetComponent<Text>(_rightPanel, "upgradePanel/needText");
        _ownNumText = UGUITools.GetComponent<Text>(_rightPanel, "upgradePanel/ownText");
        _upgradeBtn = UGUITools.GetComponent<Button>(_rightPanel, "upgradePanel/upgradeBtn");
        // The checks run in order: with no config loaded, nothing happens; at the last level
        // (NextId 0), a max-level message is shown; if too few items are owned, a shortage message
        // is shown; only then is the upgrade requested.
        _upgradeBtn.onClick.AddListener(() =>
        {
            if (_baseData == null)
            {
                return;
            }

            if (_baseData.NextId == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1002284));
                return;
            }

            // This is the same owned count that UpdateMat shows, so the button check matches the
            // displayed numbers.
            int own = BagModel.NumOwn(9, true);
            int cost = _baseData.Cost;
            if (own < cost)
            {
                string str = LanguageManager.GetWord(1602);
                QuickTips.ShowMsg(str);
                return;
            }
            //升级
            _veinsControl.RequestActivateNextMeridian();
        });
        _upgradeText = UGUITools.GetComponent<Text>(_rightPanel, "upgradePanel/upgradeBtn/Text");
        _upgradeRedDot = UGUITools.Find(_rightPanel, "upgradePanel/upgradeBtn/tip");
        // Hidden until UpdateRedDot runs on show.
        Util.SetActiveExt(_upgradeRedDot, false);
        _infoBtn = UGUITools.GetComponent<Button>(_rightPanel, "upgradePanel/infoBtn");
        _infoBtn.onClick.AddListener(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(1601), 360f, TextAnchor.MiddleLeft);
        });
    }

    protected virtual void OnMouseDown(object obj)
    {
        // Registered for every mouse-down while shown, so any click closes the tip.
        if (_veinsTip != null)
        {
            _veinsTip.SetVisible(false);
        }
    }

    private void AddListener()
    {
        // MoneyUpdate has two handlers: one refreshes the cost texts and the other refreshes the
        // red dot.
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMat);
        EventManager.Regist(EventEnum.OnVeinsUpdate, UpdateDynamicData);
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateRedDot);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMat);
        EventManager.UnRegist(EventEnum.OnVeinsUpdate, UpdateDynamicData);
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateRedDot);
    }

    //更新属性
    private void UpdateAttribute()
    {
        // Example: with 5 attributes, items 0 to 4 are filled and shown, and the loop below hides
        // items 5 to 7. Attributes beyond the 8 items are not shown.
        for (int i = 0; i < _baseData.AttributeList.Count; i++)
        {
            if (i >= _attributeItems.Count)
            {
                break;
            }

            _attributeItems[i].SetData(_baseData.AttributeList[i]);
            _attributeItems[i].SetVisible(true);
        }

        for (int i = _baseData.AttributeList.Count; i < _attributeItems.Count; i++)
        {
            _attributeItems[i].SetVisible(false);
        }
    }

    //更新状态
    private void UpdateVeinsState()
    {
        // Both the background and the name sprite are chosen by Section, so they change only when
        // the section changes.
        string bgIconname = string.Format("ui/singlesprite_veins_bg{0}", _baseData.Section);
        _bottomBg.SetIcon(bgIconname);

        _nameIcon.SetIcon("ui/veins", string.Format("veins_rank{0}", _baseData.Section));

        List<ConfigVeins> veinsList = _veinsModel.GetSameRankVeinsBaseDatas(_baseData.ID);
        //如果列表有数据，则更新经脉状态
        if (veinsList.Count > 1)
        {
            for (int i = 0; i < _veinsStateItems.Count; i++)
            {
                // Entry 0 of the list is skipped: state item i takes entry i + 1's Level, plus its
                // position from the current section's layout group.
                _veinsStateItems[i].SetData(veinsList[i + 1].Level, _SectionPosInfos[_baseData.Section - 1][i]);
            }
        }

        for (int i = 0; i < _veinsLineItems.Count; i++)
        {
            // Line items receive a 1-based index along with their layout values.
            _veinsLineItems[i].SetData(i + 1, _SectionLineInfos[_baseData.Section - 1][i]);
        }
    }

    //更新重数
    private void UpdateSection()
    {
        if (_baseData != null)
        {
            _tempSectionList.Clear();
            int rank = _baseData.Rank;
            // The digit list is filled in display order across the three section images. Rank 7
            // gives [7], 10 gives [0], 20 gives [0, 2], 15 gives [5, 0], and 25 gives [5, 0, 2]. A
            // rank above 99 adds nothing, so every image is hidden.
            if (rank <= 9)
            {
                _tempSectionList.Add(rank);
            }
            else if (rank <= 99)
            {
                //取出个位数
                if (rank % 10 == 0)
                {
                    //取十位数
                    if (rank / 10 == 1)
                    {
                        _tempSectionList.Add(0);
                    }
                    else
                    {
                        _tempSectionList.Add(0);
                        _tempSectionList.Add(rank / 10);
                    }
                }
                else
                {
                    //取十位数
                    if (rank / 10 == 1)
                    {
                        _tempSectionList.Add(rank % 10);
                        _tempSectionList.Add(0);
                    }
                    else
                    {
                        _tempSectionList.Add(rank % 10);
                        _tempSectionList.Add(0);
                        _tempSectionList.Add(rank / 10);
                    }
                }
            }
            // Each listed value selects the sprite veins_num followed by that value, in the image
            // at the same index.
            for (int i = 0; i < _tempSectionList.Count; i++)
            {
                Util.SetActiveExt(_sectionImageList[i].gameObject, true);
                UGUITools.SetImageSprite(_sectionImageList[i], "ui/veins", string.Format("veins_num{0}", _tempSectionList[i]), true);
            }
            //隐藏剩下的
            for (int i = _tempSectionList.Count; i < _sectionImageList.Count; i++)
            {
                Util.SetActiveExt(_sectionImageList[i].gameObject, false);
            }
        }
    }

    //更新动态数据
    private void UpdateDynamicData(object obj = null)
    {
        // With no config for the current id, the method returns early and the widgets keep their
        // previous content.
        _baseData = _veinsModel.GetVeinsBaseData(_veinsModel.VeinsId);
        if (_baseData == null)
        {
            return;
        }

        UpdateSection();
        UpdateVeinsState();
        UpdateAttribute();
        // UpdateMat skips the refresh while _baseData is null, so it shows data only once this
        // method has set it.
        UpdateMat(null);
        UpdateFightValue();
        UpdateOperate();
        UpdateRedDot();
    }

    //更新消耗数量
    private void UpdateMat(object obj = null)
    {
        if (_baseData == null)
        {
            return;
        }
        int cost = _baseData.Cost;
        int own = BagModel.NumOwn(9, true);
        _needNumText.text = cost.ToString();
        _ownNumText.text = own.ToString();
        // The owned count takes one color when it covers the cost and another when it does not.
        _ownNumText.color = own >= cost ? ColorUtil.HtmlColorToUnityColor("9d6242") : ColorUtil.HtmlColorToUnityColor("f35d40");
    }

    private void UpdateFightValue()
    {
        _fightValueText.text = _veinsModel.CaculateFightValue(_veinsModel.VeinsId).ToString();
    }

    private void UpdateOperate()
    {
        ConfigVeins levelBaseData = _veinsModel.GetVeinsNextLevelBaseData(_veinsModel.VeinsId);
        // When the next level's config has Level 0, the level-unlock panel replaces the attribute
        // panel and the button text changes to match.
        if (levelBaseData != null && levelBaseData.Level == 0)
        {
            Util.SetActiveExt(_attributePanel, false);
            _veinsLevelAddAttrPanel.Show(_veinsModel.VeinsId);
            _upgradeText.text = LanguageManager.GetWord(1002285);
        }
        else
        {
            Util.SetActiveExt(_attributePanel, true);
            _veinsLevelAddAttrPanel.SetVisible(false);
            _upgradeText.text = LanguageManager.GetWord(1002286);
        }

        // This runs after the branch above, so at the last level the button is grayed and its text
        // is replaced whichever panel is shown.
        _upgradeBtn.SetGray(_baseData.NextId == 0);
        if (_baseData.NextId == 0)
        {
            _upgradeText.text = LanguageManager.GetWord(1002284);
        }
    }


    private void UpdateRedDot(object data = null)
    {
        // The model's IsCanUpdate alone decides whether the dot shows. This handler does not read
        // _baseData.
        bool enough = _veinsModel.IsCanUpdate();
        Util.SetActiveExt(_upgradeRedDot, enough);
    }

    protected void OnShow()
    {
        // Handlers are registered before the refresh, and Hide removes them again, so each show
        // registers the handlers once.
        AddListener();
        UpdateDynamicData();
    }

    protected void OnHide()
    {
        RemoveListener();
    }

    public void Show()
    {
        Util.SetActiveExt(_go, true);
        OnShow();
    }

    public void Hide()
    {
        Util.SetActiveExt(_go, false);
        OnHide();
    }

    public void Dispose()
    {
        // Dispose also unregisters, which covers disposal without a prior Hide.
        RemoveListener();
        for (int i = 0; i < _veinsStateItems.Count; i++)
        {
            _veinsStateItems[i].Dispose();
        }
        _veinsStateItems.Clear();

        for (int i = 0; i < _veinsLineItems.Count; i++)
        {
            _veinsLineItems[i].Dispose();
        }
        _veinsLineItems.Clear();

        for (int i = 0; i < _attributeItems.Count; i++)
        {
            _attributeItems[i].Dispose();
        }
        _attributeItems.Clear();
        // Section images are only dropped from the list; they have no Dispose of their own here.
        _sectionImageList.Clear();
        _bottomBg.Dispose();
        _nameIcon.Dispose();
    }
}
