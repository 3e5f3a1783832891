/*
 * Shows the details of one camp skill and switches between an upgrade tab and a skill-config tab.
 * SetInfo stores a SkillLevelInfo in _template, and UpdateInfo fills the name, icon, cooldown,
 * stage, type icons and description from it. The upgrade tab shows exactly one of three child
 * views: lock, stage-up or upgrade. The config tab hides all three, shows the config view and asks
 * for the priority list. Clicks and the auto-skill event read the shared _template and the gdb
 * flags, so nearly every handler needs SetInfo to have run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class CampSkillInfoView : BaseSkillSubView
{
    /// <summary>
    /// Which description text is formatted: Detail uses SkillDesc.Des and Short uses
    /// SkillDesc.shortDes. The field starts at Detail because that is the enum's default value.
    /// </summary>
    private enum DescriptState
    {
        Detail,
        Short,
    }

    private DescriptState _descriptState;
    private List<Toggle> _tabBtnList = new List<Toggle>();
    private List<GameObject> _tabBtnGoList = new List<GameObject>();
    private Toggle _curToggle;
    private int _curIndex;
    private Text _skillNameTxt;
    private Text _costTxt;
    private Text _skillStoryTxt;
    private Text _txtStage;
    private Text _descriptTxt;
    private ScrollRect _scroll;
    private Image _skillIcon;
    private Image _imgSkillType1;
    private Image _imgSkillType2;
    private Image _imgDetailArrow;
    private CheckBox _checkBox;
    private RectTransform _contentRt;
    private RectTransform _descriptRt;
    private RectTransform _nextEffectRt;
    
    private SkillLevelInfo _template;
    private CampSkillUpgradeView _upgradeView;
    private CampSkillLockView _lockView;
    private CampSkillUpStageView _upStageView;
    private ConfigSkillView _configSkillView;
    private GameObject _nextEffectGo;
    private GameObject _skillAttriItemGo;
    private List<SkillAttriItem> _skillAttriItemViewList = new List<SkillAttriItem>();
    private GridLayoutGroup _skillAttriGrid;
    /// <summary>
    /// The description text's height as laid out in the prefab, captured in InitView.
    /// UpdateDescript never shrinks the text below this height, and it is the threshold for turning
    /// scrolling on.
    /// </summary>
    private float _defaultScrollHeight;

    public CampSkillInfoView(GameObject go = null) : base(go)
    {

    }
    protected override void InitView()
    {
        base.InitView();

        //Tab 按钮
        string[] tabPath = { "tabBtns/btn1", "tabBtns/btn2" };
        // Tab order follows tabPath, so index 0 is the upgrade tab and index 1 is the config tab.
        // SetIndex relies on this order.
        for (int i = 0; i < tabPath.Length; i++)
        {
            // The red point is looked up but never stored.
            GameObject redpoint = GetGameObject(tabPath[i] + "/redpoint");
            Toggle toggle = GetComponent<Toggle>(tabPath[i]);
            GameObject toggle_go = toggle.gameObject;
            UIEventListener.Get(toggle_go).onClick = TabBtnClickHandler;
            _tabBtnGoList.Add(toggle_go);
            _tabBtnList.Add(toggle);
        }
        // Marks tab 0 as the visible toggle while keeping _curIndex at 0. SetIndex is not called
        // here, so no sub view or request is triggered during init.
        _curToggle = _tabBtnList[0];
        _curToggle.isOn = true;
        _curIndex = 0;

        //自动战斗CheckBox

        GameObject checkBox = GetGameObject("checkBox");
        _checkBox = new CheckBox(checkBox);
        _checkBox.onValueChangeCallback = CheckBoxValueChange;

        _skillNameTxt = GetComponent<Text>("texts/skillName");
        _costTxt = GetComponent<Text>("texts/cost");
        _skillStoryTxt = GetComponent<Text>("texts/skillStory");
        _txtStage = GetComponent<Text>("texts/txtSkillStage");
        _descriptTxt = GetComponent<Text>("texts/scroll/content/descript");
        _skillIcon = GetComponent<Image>("icon");
        _imgDetailArrow = GetComponent<Image>("imgDetail");
        _imgSkillType1 = GetComponent<Image>("imgSkillType1");
        _imgSkillType2 = GetComponent<Image>("imgSkillType2");

        _upgradeView = new CampSkillUpgradeView();
        _upgradeView.gameObject = GetGameObject("skillUpgradeView");
        _upgradeView.isActive = false;
        // Must be read before UpdateDescript first resizes the text; otherwise the prefab height
        // would be lost.
        _defaultScrollHeight = _descriptTxt.rectTransform.rect.height;

        _lockView = new CampSkillLockView();
        _lockView.gameObject = GetGameObject("skillLockView");
        _lockView.isActive = false;

        _upStageView = new CampSkillUpStageView();
        _upStageView.gameObject = GetGameObject("upgradeStageView");
        _upStageView.isActive = false;

        _configSkillView = new ConfigSkillView();
        _configSkillView.gameObject = GetGameObject("configSkill");
        _configSkillView.isActive = false;

        _scroll = GetComponent<ScrollRect>("texts/scroll");
        _contentRt = GetGameObject("texts/scroll/content").GetComponent<RectTransform>();
        _descriptRt = _descriptTxt.rectTransform;
        _nextEffectGo = GetGameObject("texts/scroll/content/nextEffect");
        _skillAttriGrid = _nextEffectGo.GetComponent<GridLayoutGroup>();
        _nextEffectRt = _nextEffectGo.GetComponent<RectTransform>();
        _skillAttriItemGo = GetGameObject("texts/scroll/content/nextEffect/itemTemplate");
        // The item template stays hidden.
        _skillAttriItemGo.SetActive(false);
    }
    protected override void InitEvent()
    {
        base.InitEvent();

        // Both the frame image and the detail label toggle between the long and short description.
        UIEventListener.Get(GetGameObject("imgXuanKuang")).onClick = DescriptStateChange;
        UIEventListener.Get(GetGameObject("texts/txtSkillDetail")).onClick = DescriptStateChange;

        // This registration is undone in OnDispose.
        EventManager.Regist(EventEnum.onAutoSkillTypeChanged, OnAutoSkillTypeChanged);
    }
    public override void OnShow()
    {
        base.OnShow();
        // No real tab has index -1, so the equality check in TabBtnClickHandler cannot return
        // early. Tab 0 is therefore reapplied on every show, even when it was already selected.
        _curIndex = -1;//用于强制刷新一下
        TabBtnClickHandler((_tabBtnGoList[0]));

        // Syncs the checkbox with the stored auto-cast flag for the current template's subtype.
        OnAutoSkillTypeChanged(null);
    }

    /// <summary>
    /// Also runs as an event handler, which can fire before any template is set, hence the three
    /// guards. When the subtype has no entry in subSkillAutoSkillFlagDic, the checkbox keeps its
    /// current state. A flag of 1 checks it; any other value unchecks it.
    /// </summary>
    private void OnAutoSkillTypeChanged(object obj)
    {
        if (_checkBox == null)
        {
            return;
        }
        if (_template == null)
        {
            return;
        }
        if (_template.skillTemplate == null)
        {
            return;
        }

        int subType = _template.skillTemplate.SubType;
        if (gdb.subSkillAutoSkillFlagDic.ContainsKey(subType))
        {
            int autoFlag = gdb.subSkillAutoSkillFlagDic[subType];
            bool on = autoFlag == 1 ? true : false;
            _checkBox.SetSelect(on);
        }
    }

    /// <summary>
    /// Sends the new auto-cast flag (1 or 0) to the server by subtype. The local dictionary is
    /// updated only when it already holds that subtype, so no new keys are added here.
    /// </summary>
    private void CheckBoxValueChange(bool value, CheckBox cb)
    {
        int number = value ? 1 : 0;
        int subType = _template.skillTemplate.SubType;
        gdb.MsgSetAiAutoCastSkill(subType, number);
        //保存一下
        if (gdb.subSkillAutoSkillFlagDic.ContainsKey(subType))
        {
            gdb.subSkillAutoSkillFlagDic[subType] = number;
        }
    }

    private void TabBtnClickHandler(GameObject go)
    {
        // IndexOf returns -1 for an object that is not a tab button.
        int index = _tabBtnGoList.IndexOf(go);
        // Clicking the tab that is already active does nothing, so no config request is sent
        // again.
        if (_curIndex == index)
        {
            return;
        }
        if (_curToggle != null)
        {
            _curToggle.isOn = false;
        }
        _curToggle = _tabBtnList[index];
        _curToggle.isOn = true;
        SetIndex(index);
        // Tells listeners that the operate mode changed. It is sent after SetIndex has updated
        // gdb.skillOpreateType.
        EventManager.Send(EventEnum.onChangeSkillConfigOperate);
    }

    /// <summary>
    /// Stores the tab and records the mode in gdb.skillOpreateType. UpdateInfo reads that value to
    /// decide whether to refresh the sub views. Tab 0 reads _template.isLocked, so a template must
    /// already be set.
    /// </summary>
    private void SetIndex(int index)
    {
        _curIndex = index;
        if (_curIndex == 0)
        {
            UpdateSubView(_template.isLocked);
            _configSkillView.isActive = false;
            gdb.skillOpreateType = SkillOperateType.Upgrade;
        }
        else if (_curIndex == 1)
        {
            _upgradeView.isActive = false;
            _upStageView.isActive = false;
            _lockView.isActive = false;
            _configSkillView.isActive = true;
            gdb.skillOpreateType = SkillOperateType.Config;

            //每次切换到配置页面（配置页面和升级页面共用同一中数据）以同步的时候把列表传过去，就不需要发两次
            //同一TAB页当多点击几次时，就不把数据传过去，浪费带宽
            gdb.MsgRequestSkillSetPriorityList();
        }
    }

    private void DescriptStateChange(GameObject go)
    {
        // Jumps back to the top before the text changes length.
        _scroll.verticalNormalizedPosition = 1;
        if (_descriptState == DescriptState.Detail)
        {
            _descriptState = DescriptState.Short;
            // The arrow image is visible only in Detail state.
            _imgDetailArrow.gameObject.SetActive(false);
        }
        else
        {
            _descriptState = DescriptState.Detail;
            _imgDetailArrow.gameObject.SetActive(true);
        }
        UpdateDescript();
        // Content height follows the resized description, so it must run after UpdateDescript.
        SetContentSize();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Child views are created in InitView and are not disposed through the base class, so they
        // are disposed one by one here.
        _upgradeView.OnDispose();
        _lockView.OnDispose();
        _upStageView.OnDispose();
        _configSkillView.OnDispose();

        EventManager.UnRegist(EventEnum.onAutoSkillTypeChanged, OnAutoSkillTypeChanged);
    }
    public void UpdateInfo()
    {
        if (_template == null)
        {
            return;
        }
        _skillNameTxt.text = _template.skillTemplate.Name;
        LoadSkillIcon(_template.skillTemplate.IconName);
        // Refreshes the auto-cast checkbox for the newly shown skill.
        OnAutoSkillTypeChanged(null);

        _scroll.verticalNormalizedPosition = 1;

        _skillStoryTxt.text = LanguageManager.GetWord(1002019) + _template.skillTemplate.Desc;
        StringBuilder sb = new StringBuilder();
        // Falls back to the template's per-cast time when no main role exists. Otherwise the
        // role's total cooldown for this skill id is used.
        float cd = _template.skillTemplate.conTimePerCast;
        if (RoleControl.MainRole != null)
        {
            cd = RoleControl.MainRole.GetSkillTotalCD(_template.skillId);
        }
        sb.Append(LanguageManager.GetWord(1002020) + cd + LanguageManager.GetWord(1002021));
        _costTxt.text = sb.ToString();
        _txtStage.text = SkillLearnUtil.GetSkillStageName(_template.GetStage());
        // Only in upgrade mode are the lock, stage-up and upgrade views refreshed, so the config
        // tab stays on screen when the skill data changes.
        if (gdb.skillOpreateType == SkillOperateType.Upgrade)
        {
            UpdateSubView(_template.isLocked);
        }

        UpdateDescript();
        if (_template.SkillDesc != null && _template.SkillDesc.skillDefineType != null && _template.SkillDesc.skillDefineType.Count > 0)
        {
            int type1 = _template.SkillDesc.skillDefineType[0];
            // 0 means there is no second type. Its sprite is still requested, but it is ignored by
            // the type2 != 0 check below.
            int type2 = 0;
            if (_template.SkillDesc.skillDefineType.Count >= 2)
            {
                type2 = _template.SkillDesc.skillDefineType[1];
            }
            Sprite sp1 = ResourceManager.GetAsset("ui/skillicon", SkillLearnUtil.GetSkillDefineTypeIconName(type1)) as Sprite;
            Sprite sp2 = ResourceManager.GetAsset("ui/skillicon", SkillLearnUtil.GetSkillDefineTypeIconName(type2)) as Sprite;
            if (sp1 != null)
            {
                _imgSkillType1.gameObject.SetActive(true);
                UGUITools.SetSprite(_imgSkillType1, sp1);
            }
            else
            {
                _imgSkillType1.gameObject.SetActive(false);
            }
            if (type2 != 0 && sp2 != null)
            {
                _imgSkillType2.gameObject.SetActive(true);
                UGUITools.SetSprite(_imgSkillType2, sp2);
            }
            else
            {
                _imgSkillType2.gameObject.SetActive(false);
            }
        }
        else
        {
            _imgSkillType1.gameObject.SetActive(false);
            _imgSkillType2.gameObject.SetActive(false);
        }

        // Must follow UpdateDescript so the content matches the final description height.
        SetContentSize();
    }

    /// <summary>
    /// Evaluates each effect formula at the skill's level into args[i], then formats Des or
    /// shortDes with args. A formula that fails leaves its slot null, and string.Format renders a
    /// null argument as empty text. The text then grows to its preferred height with scrolling on,
    /// or keeps the default height with scrolling off. Example: with a default of 120 and a
    /// preferred height of 200, scrolling is enabled and the height becomes 200.
    /// </summary>
    private void UpdateDescript()
    {
        if (_template.SkillDesc == null)
        {
            _descriptTxt.text = "";
            return;
        }
        object[] args = new object[10];
        object result;
        if (_template.SkillDesc.Effect != null)
        {
            for (int i = 0; i < _template.SkillDesc.Effect.Count; i++)
            {
                if (RPNUtil.GetFormulaResult(_template.SkillDesc.Effect[i], out result, _template.level))
                {
                    args[i] = result;
                }
            }
        }
        string formater = "";
        if (_descriptState == DescriptState.Detail)
        {
            formater = _template.SkillDesc.Des;
        }
        else if (_descriptState == DescriptState.Short)
        {
            formater = _template.SkillDesc.shortDes;
        }
        _descriptTxt.text = string.Format(formater, args);
        
        if (_descriptTxt.preferredHeight > _defaultScrollHeight)
        {
            _scroll.enabled = true;
            UIUtil.SetHeight(_descriptTxt.rectTransform, _descriptTxt.preferredHeight);
        }
        else
        {
            _scroll.enabled = false;
            UIUtil.SetHeight(_descriptTxt.rectTransform, _defaultScrollHeight);
        }
        // Pins the text to the top of the scroll content after resizing.
        UIUtil.SetY(_descriptTxt.rectTransform, 0);
    }

    /// <summary>
    /// The lock view is active exactly when the skill is locked. A locked skill normally hides both
    /// other views and returns. When SubType is 6, the method continues, and NeedUpStage picks
    /// either the stage-up or the upgrade view while the lock view stays active.
    /// </summary>
    private void UpdateSubView(bool islocked)
    {
        _lockView.isActive = islocked;
        if (islocked && _template.skillTemplate.SubType != 6)
        {
            _upStageView.isActive = false;
            _upgradeView.isActive = false;
            _lockView.SetInfo(_template);
            return;
        }
        if (_template.NeedUpStage())
        {
            _upgradeView.isActive = false;
            _upStageView.isActive = true;
            _upStageView.SetInfo(_template);
        }
        else
        {
            _upgradeView.isActive = true;
            _upStageView.isActive = false;
            _upgradeView.SetInfo(_template);
        }
    }

    /// <summary>
    /// Keeps the content's current width and sets its height to the description's height, so the
    /// scroll range covers the text. It returns early if any rect is missing.
    /// </summary>
    private void SetContentSize()
    {
        if (_contentRt == null || _descriptRt == null || _nextEffectRt == null)
        {
            return;
        }
        float width, height;
        Rect rect = _contentRt.rect;
        width = rect.width;
        height = _descriptRt.rect.height;
        _contentRt.sizeDelta = new Vector2(width, height);
    }

    /// <summary>
    /// The sprite arrives in a callback, so the icon is set later. The null check covers a callback
    /// that runs after the image reference is gone.
    /// </summary>
    private void LoadSkillIcon(string iconName)
    {
        ResourceManager.LoadAsset("ui/skillicon", (UnityEngine.Object obj, string p) =>
        {
            if (null != _skillIcon)
            {
                UGUITools.SetSprite(_skillIcon, obj as Sprite);
            }
        }, iconName);
    }
    /// <summary>
    /// A null info is ignored, and the previous template and display are kept.
    /// </summary>
    public void SetInfo(SkillLevelInfo info)
    {
        if (info == null)
        {
            return;
        }
        _template = info;
        UpdateInfo();
    }
}
