/*
 * Shows one skill slot of a shared camp-skill panel. Each widget is looked up by a base name plus
 * the slot index, so several instances can share one GameObject while each binds its own numbered
 * children. SetInfo copies a SkillLevelInfo into the name, icon, used, lock and level widgets and
 * then refreshes the red point. When the toggle turns on, the slot reports itself through the
 * select callback, unless config lock is set. Subscriptions made in InitEvent are released in
 * OnDispose, and an upgrade effect loads asynchronously and flashes when a matching skill-type
 * response arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CampSkillIconView : BaseSubView
{
    /// <summary>
    /// Read-only view of _isSetConfigSkillLock, which SetConfigSkillLockState writes and
    /// OnToggleValueChangeHandler checks.
    /// </summary>
    public bool isSetConfigSkillLock { get { return _isSetConfigSkillLock; } }

    private Image _skillBg;

    private Image _lockImg;

    private Image _usedImg;

    public Toggle _selectedToggle;

    private Image _selectedImage;

    private Image _imgRedPoint;
    private GameObject _eff;
    public bool _isSetConfigSkillLock = false;

    private SkillLevelInfo _templateInfo;

    public SkillLevelInfo templateInfo
    {
        get { return _templateInfo; }
    }

    private Action<CampSkillIconView> _selectCallBack;

    public Action<CampSkillIconView> selectCallBack
    {
        set { _selectCallBack = value; }
    }

    private bool _isSelected;

    /// <summary>
    /// The setter only stores the flag and changes nothing on screen. OnToggleValueChangeHandler
    /// writes _isSelected directly and skips this setter.
    /// </summary>
    public bool isSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            if (_isSelected == value)
                return;
            _isSelected = value;
        }
    }

    private bool _isLocked;
    /// <summary>
    /// The setter refreshes the lock view even when the value does not change, and that refresh
    /// also rewrites the name text.
    /// </summary>
    public bool isLocked
    {
        get
        {
            return _isLocked;
        }
        set
        {
            _isLocked = value;
            UpdateLockView();
        }
    }

    private bool _isUsed;
    public bool isUsed
    {
        get { return _isUsed; }
        set
        {
            _isUsed = value;
            _usedImg.gameObject.SetActive(value);
        }
    }

    protected Text _nameText;

    protected Image _icon;

    protected string _iconName;

    /// <summary>
    /// Loading starts only when the icon Image was found. LoadSprite is asynchronous, so the sprite
    /// shows up only after the asset callback runs.
    /// </summary>
    protected string iconName
    {
        set
        {
            _iconName = value;
            if (_icon)
            {
                LoadSprite(_iconName);
            }
        }
    }

    protected string _name;

    public string name
    {
        get { return _name; }
        set
        {
            _name = value;
            if (_nameText != null)
            {
                _nameText.text = value;
            }
        }
    }



    private int _index;
    //等级
    private Text _level;
    private SkillLearnModel _skillLearnModel;

    /// <summary>
    /// The index picks this slot's children, for example index 1 binds skillBg1, lock1, icon1 and
    /// so on.
    /// </summary>
    public CampSkillIconView(int index, GameObject go = null)
        : base(go)
    {
        _index = index;
        _skillLearnModel = ModelManager.Get<SkillLearnModel>();
    }

    protected override void InitView()
    {
        base.InitView();

        _skillBg = GetComponent<Image>("skillBg" + _index);

        _lockImg = GetComponent<Image>("lock" + _index);

        _usedImg = GetComponent<Image>("used" + _index);

        _imgRedPoint = GetComponent<Image>("imgRedPoint" + _index);
        if (_imgRedPoint != null) _imgRedPoint.gameObject.SetActive(false);

        _selectedToggle = GetComponent<Toggle>("selectObj" + _index);
        // If there is no selectObj child, the skillBg image serves as the toggle, and the icon
        // click handler is not attached.
        if (_selectedToggle == null)
        {
            _selectedToggle = GetComponent<Toggle>("skillBg" + _index);
        }
        else
        {
            UIEventListener.Get(_selectedToggle.gameObject)._onClick = OnIconClickHandler;
        }

        UIEventListener.Get(_skillBg.gameObject)._onClick = SkillBgClickHandler;
        _nameText = GetComponent<Text>("name" + _index);
        _icon = GetComponent<Image>("icon" + _index);
        _level = GetComponent<Text>("level" + _index);
        _selectedImage = GetComponent<Image>("selected" + _index);
        WndSkillLearn wnd = ViewManager.Get<WndSkillLearn>();
        // The effect arrives later through OnEffectLoad. Until then _eff is null and ShowEff
        // returns without doing anything.
        wnd.AddEffect("sfx/prefabs/ui_shengqi_shengji_01", "", Vector2.zero, OnEffectLoad);
        
        // Starting in the active state means the first SetActive(true), which SetInfo makes,
        // returns early and leaves the widgets as they are.
        isViewActive = true;
    }
    void OnEffectLoad(GameObject go)
    {
        // Passing false keeps the prefab's local transform. The effect is then placed on the icon
        // and hidden until ShowEff runs.
        go.transform.SetParent(_transform, false);
        go.transform.localPosition = _icon.gameObject.transform.localPosition;
        go.SetActive(false);
        _eff = go;
    }
    bool _hasRebuild = false;
    public void ShowEff()
    {
        if (null == _eff)
            return;
        // The sorting renderer is forced to rebuild only on the first show of the effect.
        if (!_hasRebuild)
        {
            _hasRebuild = true;
            SortingOrderRenderer r = _eff.GetComponent<SortingOrderRenderer>();
            if (null != r)
                r._forceRebuildAll = true;
        }
        _eff.SetActive(true);
        // The effect is handed to UIEffectTimeManager with a 0.5 second hide time.
        UIEffectTimeManager.AddEffectHideTime(_eff, 0.5f);
    }
    private void UpdateLockView()
    {
        _lockImg.gameObject.SetActive(_isLocked);

        _icon.gameObject.SetActive(!_isLocked);
        _level.gameObject.SetActive(!_isLocked);

        // Locked slots and slots without data show word 1000006. Because SetInfo sets isLocked
        // after name, this text replaces the skill name that was just written.
        if (_isLocked || _templateInfo == null)
        {
            _nameText.text = LanguageManager.GetWord(1000006);
        }
        else
        {
            _nameText.text = _templateInfo.skillTemplate.Name;
        }
    }

    bool isViewActive = false;
    /// <summary>
    /// Switches every widget together. Turning on also shows the lock and used images whatever
    /// their state, so SetInfo sets isUsed and isLocked again right after calling this.
    /// </summary>
    public void SetActive(bool value)
    {
        if (isViewActive == value)
        {
            return;
        }
        isViewActive = value;
        _lockImg.gameObject.SetActive(value);
        _usedImg.gameObject.SetActive(value);
        _selectedToggle.gameObject.SetActive(value);
        _nameText.gameObject.SetActive(value);
        _icon.gameObject.SetActive(value);
        _level.gameObject.SetActive(value);
        GetComponent<Image>("nameBg" + _index).gameObject.SetActive(value);
        GetComponent<Image>("skillBg" + _index).gameObject.SetActive(value);
        _selectedImage.gameObject.SetActive(value);

    }

    #region control
    protected override void InitEvent()
    {
        base.InitEvent();

        _selectedToggle.onValueChanged.AddListener(OnToggleValueChangeHandler);

        EventManager.Regist(EventEnum.OnUpdateSkillTypeResponse, OnUpdateSkillTypeResponse);
        EventManager.Regist(EventEnum.bagUpdate, UpdateRedPoint);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.OnUpdateSkillTypeResponse, OnUpdateSkillTypeResponse);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateRedPoint);
    }

    void UpdateRedPoint(object obj)
    {
        if (_imgRedPoint != null && _templateInfo != null)
        {
            bool isHasRedPoint = _templateInfo.CheckCanUnlock();
            _imgRedPoint.gameObject.SetActive(isHasRedPoint);
        }
    }

    void OnUpdateSkillTypeResponse(object list)
    {
        if (_templateInfo == null)
            return;
        // The payload is expected to be a List<int> of skill subtypes. The effect plays only when
        // this slot's subtype is in the list and the slot is unlocked.
        System.Collections.Generic.List<int> skillIdList = list as System.Collections.Generic.List<int>;
        int skillType = (int)_templateInfo.subType;
        if (skillIdList.Contains(skillType))
        {
            if (!isLocked)
            {
                if (null != gameObject)
                {
                    ShowEff();
                }
            }
        }
    }
    #endregion control

    public void SetInfo(SkillLevelInfo info)
    {
        // Keeps an in-use skill in place: if the slot already holds an in-use skill and the
        // incoming one is not in use, the call is ignored. For example, in-use skill A stays when
        // B, not in use, is passed.
        if (_templateInfo != null && !info.isUsing && _templateInfo.isUsing)
        {
            return;
        }
        SetActive(true);
        _templateInfo = info;
        name = info.skillTemplate.Name;
        iconName = info.skillTemplate.IconName;
        isUsed = info.isUsing;
        // The lock is applied after name, so a locked slot ends up showing word 1000006 instead of
        // the skill name.
        isLocked = info.isLocked;
        _level.text = info.level.ToString();
        UpdateRedPoint(null);
    }

    /// <summary>  清除配招全部图标</summary>
    public void SetConfigSkillLockState(bool setConfigSkillLock)
    {
        // _templateInfo is dereferenced here, so SetInfo must have run first. Unlocked skills swap
        // icon and lock image to match the flag. Locked skills keep their look. Clicks are turned
        // off or on in both cases.
        _isSetConfigSkillLock = setConfigSkillLock;
        if (!_templateInfo.isLocked)
        {
            SetIconActive(!setConfigSkillLock);
            SetLockActive(setConfigSkillLock);
        }
        SetClickEnable(!setConfigSkillLock);
    }

    public void SetIconActive(bool value)
    {
        if (_icon != null) _icon.gameObject.SetActive(value);
    }

    public void SetLockActive(bool value)
    {
        if (_lockImg != null) _lockImg.gameObject.SetActive(value);
    }

    public void SetClickEnable(bool value)
    {
        if (_selectedToggle != null) _selectedToggle.interactable = value;
    }

    public void SetToggleIsOn(bool value)
    {
        if (_selectedToggle != null)
        {
            _selectedToggle.isOn = value;
        }
    }

    private void OnToggleValueChangeHandler(bool isChange)
    {
        // While config lock is set, toggle changes are dropped, and _isSelected is not updated
        // either.
        if (_isSetConfigSkillLock)
            return;

        _isSelected = isChange;
        // Only a change to on calls the callback. Turning the toggle off just clears _isSelected.
        if (isChange)
        {
            if (_selectCallBack != null)
            {
                _selectCallBack(this);
            }
        }
    }

    private void OnIconClickHandler(GameObject go)
    {
    }

    private void SkillBgClickHandler(GameObject go)
    {
        // In config mode, a click on the slot background shows error message 11004.
        if (_skillLearnModel.skillOpreateType == SkillOperateType.Config)
        {
            QuickTips.ShowErrorMsg(11004);
        }
    }

    private void LoadSprite(string name)
    {

        // Loads the sprite by name from the ui/skillicon asset group, which WndSkillLearn adds to
        // its dependencies.
        ResourceManager.LoadAsset("ui/skillicon", (obj, p) =>
        {
            UGUITools.SetSprite(_icon, obj as Sprite);
        },
                                  name);
    }
}
