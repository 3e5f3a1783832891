/*
 * Runs the create-role window: it builds one career item per create-role career config and tracks
 * the chosen career and sex toggle. These resolve to a ConfigCareerconfig that drives the dye
 * swatches, random name, description and attribute picture. Career and sex changes start
 * LoginSceneControlII animations, and input stays masked until a timer of the animation's length
 * fires. Enter validates the typed name and sends the create request with the chosen dye's RGB.
 * The button stays disabled until an error event re-enables it, while success or scene loading
 * hides the window. OnHide removes events and timers and clears the lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class WndCreateRoleII : WndBase
{
    /// <summary>
    /// Index 0 of both sex lists is the "sex/nan" toggle and index 1 is "sex/nv", in the order
    /// InitUI adds them.
    /// </summary>
    List<Toggle> _sexToggleList = new List<Toggle>();
    List<GameObject> _sexToggleBtnGoList = new List<GameObject>();

    /// <summary>
    /// Parallel lists used as a pool of dye swatches: entries are hidden rather than removed when a
    /// career has fewer swatches.
    /// </summary>
    List<GameObject> _coloringImgGoList = new List<GameObject>();
    List<Image> _coloringImgs = new List<Image>();
    Button _enterBtn;
    Image _imgAttri;
    Text _txtCareerDes;
    InputField _inputName;
    Image _imgEvent;
    Image _imgBehindEvent;
    Image _imgMask;
    Toggle _curSexToggle;
    GameObject _coloringGrid;
    GameObject _coloringItemTemplate;
    Image _imgSelectColoring;
    GameObject _careerGridGo;
    GameObject _careerItemTemplate;
    List<CareerItem> _careerItemList = new List<CareerItem>();
    CareerItem _curSelectCareerItem;
    ConfigCareerconfig _curSelectCareerCfg;
    /// <summary>
    /// Row of coloringData whose first three values are sent as RGB on enter; set only by
    /// SetSelectColorImgPosition.
    /// </summary>
    int _dyeColorIndex;
    int _curSexIndex;
    LoginSceneControlII _loginSceneControl;
    LoginModel _loginModel;
    int _switchSexTimerId;
    int _switchCareerTimerId;
    /// <summary>
    /// Sex toggle indexes into the lists above: NV is 1 and NAN keeps the default 0.
    /// </summary>
    int NV = 1;
    int NAN;
    /// <summary>
    /// Appended to the login UI bundle path given to career items; stays empty when no background
    /// path is configured.
    /// </summary>
    string _suffix = "";

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _loginModel = ModelManager.Get<LoginModel>();
        string bgPath = _loginModel.platSettingCfg.createRoleWnd;
        if (!string.IsNullOrEmpty(bgPath))
        {
            SetPath(bgPath);
            var tempArray = bgPath.Split('_');
            // The suffix is the last underscore-separated part of the path, so a path ending in _b
            // gives "_b"; a path with no underscore gives "_" plus the whole path.
            _suffix = "_" + tempArray[tempArray.Length - 1];
        }
        // Registered here rather than in RegistEvents, so RemoveEvent on hide leaves this preload
        // listener in place.
        EventManager.Regist(EventEnum.willShowWndCreateRole, WillShowSelf);
    }

    void WillShowSelf(System.Object obj)
    {
        PreloadAssets();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgAttri = GetComponent<Image>("trLeida");
        _txtCareerDes = GetComponent<Text>("textGroup/introduceText");
        _inputName = GetComponent<InputField>("textGroup/nameInputField");

        GameObject backBtnGo = GetGameObject("backBtn");
        UIButton.Get(backBtnGo)._onClick = BackBtnClickHandler;

        GameObject nameBtnGo = GetGameObject("enterButton");
        _enterBtn = GetComponent<Button>("enterButton");
        UIButton.Get(nameBtnGo)._onClick = EnterGameBtnClickHandler;

        GameObject saiziGo = GetGameObject("bg/saiziBg");
        UIButton.Get(saiziGo)._onClick = SaiziBtnClickHandler;

        _imgMask = GetComponent<Image>("mask");
        _imgMask.gameObject.SetActive(false);

        _imgEvent = GetComponent<Image>("imgEvent");
        GameObject imgEventGo = _imgEvent.gameObject;
        UIEventListener.Get(imgEventGo)._onClick = ModelClickHandler;
        UIDragEventListener.Get(imgEventGo)._onDrag = ModelDrag;

        _imgBehindEvent = GetComponent<Image>("imgBehindEvent");
        GameObject imgBehindEventGo = _imgBehindEvent.gameObject;
        UIEventListener.Get(imgBehindEventGo)._onClick = ClickBehindModle;

        _coloringGrid = GetGameObject("dye/dyeGrid");
        _coloringItemTemplate = GetGameObject("dye/dyeGrid/color");
        _coloringItemTemplate.SetActive(false);
        _imgSelectColoring = GetComponent<Image>("dye/colorSelected");

        Toggle m_mToggle = GetComponent<Toggle>("sex/nan");
        _sexToggleBtnGoList.Add(m_mToggle.gameObject);
        _sexToggleList.Add(m_mToggle);
        UIEventListener.Get(m_mToggle.gameObject)._onClick = SexToggleClickHandler;

        Toggle m_wToggle = GetComponent<Toggle>("sex/nv");
        _sexToggleBtnGoList.Add(m_wToggle.gameObject);
        _sexToggleList.Add(m_wToggle);
        UIEventListener.Get(m_wToggle.gameObject)._onClick = SexToggleClickHandler;

        _loginSceneControl = ControlManager.Get<LoginSceneControlII>();
        _careerGridGo = GetGameObject("careers");
        _careerItemTemplate = GetGameObject("careers/itemTemplate");
        _careerItemTemplate.SetActive(false);

        // updateIndex stays 0 when no career info matches the scene control's start config, so the
        // first item is then selected.
        ConfigCreaterolecareerinfo curStartInfoCfg = _loginSceneControl.firstSelectCreateRoleCareerCfg;
        int updateIndex = 0;
        for (int i = 0; i < _loginSceneControl.allCreateCareerInfoCfgs.Count; i++)
        {
            ConfigCreaterolecareerinfo info = _loginSceneControl.allCreateCareerInfoCfgs[i];
            GameObject go = UGUITools.AddChild(_careerGridGo, _careerItemTemplate);
            var uiBasePath = "ui/login";
            if (! string.IsNullOrEmpty(_suffix))
                uiBasePath += _suffix;
            CareerItem careerItem = new CareerItem(go, uiBasePath);
            careerItem.clickCallback = CareerItemClickHandler;
            careerItem.info = info;
            _careerItemList.Add(careerItem);
            if(info.ID == curStartInfoCfg.ID)
            {
                updateIndex = i;
            }
        }
        // Selecting the start item also picks the NAN toggle, which loads the career config and
        // builds the dye swatches before the coroutine positions the highlight.
        UpdateCareerItemClick(_careerItemList[updateIndex]);
        Main.Instance.StartCoroutine(UpdateSelectColoringPos());
    }

    /// <summary>
    /// Waits for the end of the frame so the swatches added during InitUI have laid-out positions
    /// before the highlight is moved onto swatch 0.
    /// </summary>
    IEnumerator UpdateSelectColoringPos()
    {
        yield return new WaitForEndOfFrame();
        SetSelectColorImgPosition(0);
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        // Each registration here is paired with an UnRegist in RemoveEvent, which OnHide calls.
        EventManager.Regist(EventEnum.onResponseCreateRoleSuccess, OnResponseRole);
        EventManager.Regist(EventEnum.onCreateSameName, OnReponseError);
        EventManager.Regist(EventEnum.onLoadingSceneAsset, OnLoadingLevelAsset);
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onResponseCreateRoleSuccess, OnResponseRole);
        EventManager.UnRegist(EventEnum.onCreateSameName, OnReponseError);
        EventManager.UnRegist(EventEnum.onLoadingSceneAsset, OnLoadingLevelAsset);
    }

    void OnResponseRole(System.Object kMsg)
    {
        IsVisible = false;
    }

    void OnReponseError(System.Object kMsg)
    {
        // The message carries an int result, and any value other than 3 is shown as an error tip.
        // Either way the enter button is re-enabled and un-grayed, undoing what
        // EnterGameBtnClickHandler did on submit.
        int ret = (int)kMsg;
        if (ret != 3)
        {
            QuickTips.ShowErrorMsg(ret);
        }
        _enterBtn.enabled = true;
        UGUITools.SetGray(_enterBtn.gameObject, false);
    }

    void OnLoadingLevelAsset(System.Object obj)
    {
        IsVisible = false;
    }

    private void ModelClickHandler(GameObject go)
    {
        _loginSceneControl.ModelClick();
    }

    public void ModelDrag(GameObject go,Vector2 delt)
    {
        _loginSceneControl.ModelDrag(delt);
    }

    void ClickBehindModle(GameObject go)
    {
        // A click behind the model switches to the other sex: from index 0 it targets the NV
        // toggle, otherwise the NAN toggle, then reuses the toggle handler.
        GameObject newClickGo = null;
        if (_curSexIndex == 0)
        {
            newClickGo = _sexToggleBtnGoList[NV];
        } 
        else
        {
            newClickGo = _sexToggleBtnGoList[NAN];
        }
        SexToggleClickHandler(newClickGo);
    }

    void SexToggleClickHandler(GameObject go)
    {
        // Clicking the toggle that is already selected returns early, so the switch animation does
        // not replay.
        int index = _sexToggleBtnGoList.FindIndex(gameObject => gameObject == go);
        if (index == _curSexIndex) return;
        UpdateSexClick(index);
        float time = _loginSceneControl.PlaySexSwitchAnimation(index);
        // Model clicks, background clicks and the mask block input while the switch animation
        // plays; time is the length returned by the scene control.
        _imgEvent.enabled = false;
        _imgBehindEvent.enabled = false;
        _imgMask.gameObject.SetActive(true);
        // Any pending unmask timer is dropped first, so a quick second switch cannot unmask during
        // the newer animation; the callback unregisters its own id.
        TimerManager.UnRegist(_switchSexTimerId);
        _switchSexTimerId = TimerManager.Regist(time, delegate (int id) {
            TimerManager.UnRegist(id);
            _imgEvent.enabled = true;
            _imgBehindEvent.enabled = true;
            _imgMask.gameObject.SetActive(false);
        }, 1);
    }

    void UpdateSexClick(int index)
    {
        // A -1 index, meaning the object was not in the list, leaves the selection unchanged. The
        // previous toggle is turned off before the new one is turned on.
        if (index > -1)
        {
            _curSexIndex = index;
            if (_curSexToggle != null)
            {
                _curSexToggle.isOn = false;
            }
            _curSexToggle = _sexToggleList[_curSexIndex];
            _curSexToggle.isOn = true;
            SetSexIndex(_curSexIndex);
        }
    }

    void SetSexIndex(int index)
    {
        // The career info holds one career id per sex toggle, so index picks the
        // ConfigCareerconfig for that sex. The dye selection resets to swatch 0 only after
        // UpdateView rebuilds the swatches, and the scene control is told last.
        int selectCreerId = _curSelectCareerItem.info.careers[index];
        _curSelectCareerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(selectCreerId);
        UpdateView();
        SetSelectColorImgPosition(0);
        ChangeColor(0);
        _loginSceneControl.UpdateCurSelectCreateRoleCareerInfoCfg(_curSelectCareerItem.info, _curSelectCareerCfg);
    }

    void CareerItemClickHandler(CareerItem careerItem)
    {
        // Reselecting the current career is ignored, so no scene animation or fade starts.
        if (_curSelectCareerItem == careerItem) return;
        UpdateCareerItemClick(careerItem);
        float switchSceneTime = _loginSceneControl.PlayEnterSceneAnimation();

        _imgEvent.enabled = false;
        _imgBehindEvent.enabled = false;
        _imgMask.gameObject.SetActive(true);


        /// 淡出
        float delyTime = 0.3f;
        // The window fades to transparent over 0.3 seconds and fades back in when the timer fires
        // after the scene animation length. The earlier career timer is unregistered first, for
        // the same reason as in the sex switch.
        TweenUIAlpha.Begin(CachedGo, delyTime, 0f, true);
/// - 需要在场景动画完成后执行
        TimerManager.UnRegist(_switchCareerTimerId);
        _switchCareerTimerId = TimerManager.Regist(switchSceneTime, delegate (int id) {
            TimerManager.UnRegist(id);
            _imgEvent.enabled = true;
            _imgBehindEvent.enabled = true;
            _imgMask.gameObject.SetActive(false);
            TweenUIAlpha.Begin(CachedGo, delyTime, 1f, true);
        }, 1);
    }

    void UpdateCareerItemClick(CareerItem careerItem)
    {
        if (_curSelectCareerItem != null)
        {
            _curSelectCareerItem.SetSlect(false);
        }
        _curSelectCareerItem = careerItem;
        _curSelectCareerItem.SetSlect(true);

        // Every newly chosen career starts on the NAN toggle (index 0), which reloads the career
        // config and view through SetSexIndex.
        _curSexIndex = -1;
        UpdateSexClick(NAN);
    }

    private void ChangeColor(int index)
    {
        // Three empty strings are placed before the dye row, so a row of three values becomes a
        // six-entry list with the row at indexes 3 to 5.
        List<string> colorList = new List<string> { "", "", "" };
        colorList.AddRange(_curSelectCareerCfg.coloringData[index]);
        _loginSceneControl.ColoringHair(colorList);
    }

    void UpdateView()
    {
        UpdateColoringHeaderImgs();
        UpdateTextName();
        UpdateCareerInstroduceText();
        // The attribute picture is set through a load callback, while swatches, name and
        // description are set directly.
        ResourceManager.LoadAsset("ui/login", delegate (UnityEngine.Object obj,string p) {
            UGUITools.SetSprite(_imgAttri, obj as Sprite);
        } , _curSelectCareerItem.info.attriPic);
    }

    void UpdateTextName()
    {
        _inputName.text = GetRandomName();
    }

    void UpdateCareerInstroduceText()
    {
        _txtCareerDes.text = _curSelectCareerItem.info.descript;
    }

    void UpdateColoringHeaderImgs()
    {
        // Existing swatches are reused by index, and new ones are cloned from the template only
        // past the old count. For example, 4 old and 2 new reuse items 0 and 1 and hide 2 and 3; 2
        // old and 4 new reuse 0 and 1 and add 2 and 3.
        int newCount = _curSelectCareerCfg.coloringImgs.Count;
        int oldCount = _coloringImgs.Count;
        for (int i = 0; i < newCount; i++)
        {
            string imgName = _curSelectCareerCfg.coloringImgs[i];
            // Swatch sprites are fetched synchronously by name from ui/login.
            Sprite sp = ResourceManager.GetAsset("ui/login", imgName) as Sprite;
            Image img = null;
            if (i >= oldCount)
            {
                GameObject item = UGUITools.AddChild(_coloringGrid, _coloringItemTemplate);
                img = item.GetComponent<Image>();
                UIUtil.SetClickFunc(item, ColoringImgClickHandler);
                _coloringImgs.Add(img);
                _coloringImgGoList.Add(item);
            }
            else
            {
                GameObject item = _coloringImgGoList[i];
                item.SetActive(true);
                img = _coloringImgs[i];
            }
            UGUITools.SetSprite(img, sp);
        }

        // Leftover swatches are hidden but kept in the lists, so _coloringImgs.Count stays the
        // pool size used as oldCount next time.
        for (int i = newCount; i < oldCount; i++)
        {
            GameObject item = _coloringImgGoList[i];
            item.SetActive(false);
        }
    }

    void ColoringImgClickHandler(GameObject go)
    {
        // A swatch's pool index equals its dye row index, since swatch i was filled from
        // coloringImgs[i].
        int index = _coloringImgGoList.FindIndex(a => a == go);   
        SetSelectColorImgPosition(index);
        ChangeColor(index);
    }

    private void SetSelectColorImgPosition(int index)
    {
        // The highlight is moved by world position onto the swatch, and the index is stored so
        // that enter sends that row's RGB.
        var img = _coloringImgs[index];
        var pos = img.rectTransform.position;
        _dyeColorIndex = index;
        _imgSelectColoring.rectTransform.position = pos;
    }

    private string GetRandomName()
    {
        // The integer Range excludes its upper bound, so radion is 1 to 99.
        int radion = UnityEngine.Random.Range(1, 100);
        int careerId = _curSelectCareerCfg.ID;
        ConfigNamelib nameCfg = RandomNameList.Instance.GetConfigNameLibByRadion(radion, careerId);
        // With no name library entry, the error is logged and the name field is set empty.
        if (nameCfg == null)
        {
            Debug.LogError("nameLibCfg is null radio:" + radion + "careerCfgId: " + careerId);
            return "";
        }
        string firstNameStr = "";
        string lastNameStr = "";
        if (!string.IsNullOrEmpty(nameCfg.firstName))
        {
            firstNameStr = RandomNameList.Instance.GetFirstName(nameCfg.ID);
        }


        // Sex comes from the career config, not the toggle index, and 0 selects male last names.
        if (_curSelectCareerCfg.Sex == 0) // men
        {
            lastNameStr = RandomNameList.Instance.GetMaleLastName(nameCfg.ID);
        }
        else
        {
            lastNameStr = RandomNameList.Instance.GetFemaleLastName(nameCfg.ID);
        }

        return firstNameStr + lastNameStr;
    }

    void SaiziBtnClickHandler(GameObject gameObject)
    {
        UpdateTextName();
    }

    void BackBtnClickHandler(GameObject gameObject)
    {
        EventManager.Send(EventEnum.onCreateRoleBack, null);
    }

    void EnterGameBtnClickHandler(GameObject gameObject)
    {

        // Symbols are stripped and full-width characters converted before any check, so the checks
        // and the request see the same normalized name.
        string name = UITextHelper.StripSymbols(_inputName.text);

        /// 规范化文本 全角转半角，主要是空格
        string outString;
        StringUtil.ToDBC(name, out outString);
        name = outString;

        // tringZone is the name without spaces and is used to reject a name made only of spaces;
        // the next check then rejects any remaining space.
        string tringZone = name.Replace(" ", "");

        if (name == "" || tringZone == "")
        {
            UIManager.Instance.ShowWnd<QuickTips>()
                .ShowMessage(LanguageManager.GetWord(1001282));
            return;
        }

        if (name.IndexOf(" ") > -1)
        {
            /// 名称含有空格
            QuickTips.ShowMsg(LanguageManager.GetWord(1001283));
            return;
        }

        if (ModelManager.Get<ChatModel>().NameContainsFilter(name) ||
            ModelManager.Get<ChatModel>().ContainsFilter(name))
        {
            /// 文本含有敏感词
            QuickTips.ShowMsg(LanguageManager.GetWord(1001284));
            return;
        }

        if (StringUtil.IsContainerEmoji(name))
        {
            /// 文本含有emoji表情
            QuickTips.ShowMsg(LanguageManager.GetWord(1001285));
            return;
        }

        // Length is measured with StringUtil.GetStringCount, not string.Length.
        if (StringUtil.GetStringCount(name) > 6)
        {
            /// 角色名称超过6个字符
            QuickTips.ShowMsg(LanguageManager.GetWord(1001286));
            return;
        }

        if (_curSelectCareerCfg == null)
        {
            /// 请选择您喜欢的职业
            QuickTips.ShowMsg(LanguageManager.GetWord(1001287));
            return;
        }

        // The first three values of the selected dye row are parsed, with the invariant culture, as
        // the RGB sent to the server. They must be parseable floats, or Parse throws.
        float r = float.Parse(_curSelectCareerCfg.coloringData[_dyeColorIndex][0], System.Globalization.CultureInfo.InvariantCulture);
        float g = float.Parse(_curSelectCareerCfg.coloringData[_dyeColorIndex][1], System.Globalization.CultureInfo.InvariantCulture);
        float b = float.Parse(_curSelectCareerCfg.coloringData[_dyeColorIndex][2], System.Globalization.CultureInfo.InvariantCulture);

        // After the request, the button is disabled and grayed so it cannot resend until
        // OnReponseError restores it or a success event hides the window.
        ModelManager.Get<LoginModel>().LogClickEnterAndSelectServerLog();
        _loginModel.OnMsgRequestCreateRoleII(name, _curSelectCareerCfg.ID, _curSelectCareerCfg.Sex, _curSelectCareerCfg.CareerId, r, g, b);
        _enterBtn.enabled = false;
        UGUITools.SetGray(_enterBtn.gameObject, true);
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveEvent();
        // Timers are dropped so a pending unmask or fade callback does not run after the window is
        // hidden and disposed.
        TimerManager.UnRegist(_switchSexTimerId);
        TimerManager.UnRegist(_switchCareerTimerId);

        // The lists are emptied before Dispose, dropping the window's references to its toggles,
        // swatches and career items.
        _coloringImgGoList.Clear();
        _sexToggleList.Clear();
        _sexToggleBtnGoList.Clear();
        _coloringImgGoList.Clear();
        _coloringImgs.Clear();
        _careerItemList.Clear();

        Dispose();
    }
}
