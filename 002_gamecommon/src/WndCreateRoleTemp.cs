/*
 * Drives a role-creation window where the player picks a header (model and sex), a career, a dye
 * swatch and a name, then sends a create-role request. InitUI builds everything once: Startup
 * takes the shared CreateRoleInfo from LoginModel, then the header views, the career views (from
 * the selected header's comma-separated descript), a random starting career and the six dye
 * swatches are set up. Header and career clicks rewrite the selected career, sex and model id in
 * CreateRoleInfo and refresh the swatch sprites, the career text and the background images. OnShow
 * registers the server-response events and OnHide unregisters them, so a request's result only
 * reaches the window while it is shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WndCreateRoleTemp : WndBase
{
    /// <summary>
    /// Adds the two asset bundles the window loads its sprites from, and hooks the show event so
    /// assets are preloaded before the window appears.
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        DependentList.Add("ui/login");
        DependentList.Add("ui/rolecreatetemp");
        EventManager.Regist(EventEnum.willShowWndCreateRole,WillShowSelf);
    }
    /// <summary>
    /// One view per visible header slot, in slot order; index 0 and 1 are used directly as the
    /// default and sex-based choices.
    /// </summary>
    List<HeaderItemView> headerItemViewList = new List<HeaderItemView>();

    /// <summary>
    /// Career views are reused across header switches: only the first careerIdList.Count are
    /// active, the rest are hidden.
    /// </summary>
    List<CareerItemView> _careerItemViewList = new List<CareerItemView>();

    /// <summary>
    /// One-based index of the selected header, written in HeaderItemViewClickHandler as its list
    /// index plus one.
    /// </summary>
    int _curSelectRoleIndex = 1;

    /// <summary>
    /// Indexed by careerId / 1000 - 1, so career 2000 picks the second name and 3000 the third; an
    /// id below 1000 or above 5999 falls outside the list.
    /// </summary>
    private List<string> _careerAttrNameList = new List<string>() { "zhanshi_shuxing", "jianshi_shuxing", "fashi_shuxing", "naima_shuxing", "gongshou_shuxing" };
    /// <summary>
    /// Background image names picked by career and sex: career 2000 uses 0 (sex 0) or 1, other
    /// careers use 3 (sex 0) or 2.
    /// </summary>
    List<string> _careerRoleImageList = new List<string>() { "js1", "js2", "js3", "js4" };
    private GraphicRaycaster _graphicRaycaster;

    private void WillShowSelf(object obj)
    {
        PreloadAssets();
    }


    Button _backBtn;

    Button _enterBtn;

    InputField _inputName;

    Image _saizi;

    Text _careerIntroduceText;
    IconHelper _imgCareerIntroduce = null;

    Image _nameImg;

    Image _careerNameImg;

    Image _imgLeida;

    Image _imgEvent;

    Image _imgBehindEvent;
    Image _careerintrouceBg;

    int _switchSexAnimationTimerId;

    List<Image> _imgColoringList = new List<Image>();
    List<GameObject> _coloringImgGoList = new List<GameObject>();
    GameObject _imgColorSelected;
    /// <summary>
    /// Index of the selected dye swatch, 0 to 5; EnterGameBtnClickHandler reads the colour row with
    /// this index.
    /// </summary>
    int _dyeColorIndex = 0;

    HeaderItemView _curSelectedHeader;

    GameObject _careerItem;
    GameObject _careerLayerOutGo;

    /// <summary>
    /// Slot positions for career views; CreateCareerItemView indexes this list by slot, so slot
    /// indexes must stay within 0 to 2.
    /// </summary>
    List<Vector3> _careerPosList = new List<Vector3>() { new Vector3(184f, -62f), new Vector3(161f, -220f), new Vector3(140f, -366f) };
    CareerItemView _curCareerItemView;
    CreateRoleInfo _createRoleInfo;
    ConfigCareerconfig _randomCareerConfig;
    int _randomModelId;
    bool _needShowMask;
    int _lastSelectModelId;
    int _lastSex;
    /// <summary>
    /// Startup must run first because every later step reads or writes _createRoleInfo, which it
    /// assigns.
    /// </summary>
    protected override void InitUI() {
        base.InitUI();

        Startup();

        _graphicRaycaster = UGUITools.AddMissingComponent<CustomGraphicRaycaster>(CachedGo);
        _graphicRaycaster.ignoreReversedGraphics = false;
        _backBtn = GetComponent<Button>("backBtn");
        _backBtn.onClick.AddListener(BackBtnClickHandler);
        _imgLeida = GetComponent<Image>("trLeida");
        _enterBtn = GetComponent<Button>("enterButton");
        _enterBtn.onClick.AddListener(EnterGameBtnClickHandler);
        _nameImg = GetComponent<Image>("nameImg");
        _careerNameImg = GetComponent<Image>("careerNameBg");
        _inputName = GetComponent<InputField>("textGroup/nameInputField");
        _careerIntroduceText = GetComponent<Text>("textGroup/introduceText");
        _careerintrouceBg = GetComponent<Image>("bg/careerintrouceBg");
        _imgCareerIntroduce = new IconHelper(GetComponent<Image>("imgCareerInfo"), true);
        _saizi = GetComponent<Image>("bg/saiziBg");
        // A click pops the image to 1.1 scale and rolls a new name; press-down and pointer-exit
        // both scale it back to 1.
        UGUITools.AddMissingComponent<UIEventListener>(_saizi.gameObject)._onClick = SaiziClickHandler;
        UGUITools.AddMissingComponent<UIEventListener>(_saizi.gameObject)._onDown = SaiziClickExitHandler;
        UGUITools.AddMissingComponent<UIEventListener>(_saizi.gameObject)._onExit = SaiziClickExitHandler;
        UIButton.Get(_saizi.gameObject);

        List<GameObject> headerItemViewGoList = new List<GameObject>();
        // All four header slots start hidden; only those backed by a config entry are shown below.
        for (int index = 1; index <= 4; index++)
        {
            GameObject go = GetGameObject("zhujue/zhujuecell" + index);
            go.SetActive(false);
            headerItemViewGoList.Add(go);
        }
        List<ConfigBase> modeConnectCareerConfigList = ConfigManager.GetConfigs<ConfigModelconnectcareer>();
        // Shows one slot per ConfigModelconnectcareer entry, reading the entry of the same
        // position from CreateRoleInfo's list, so that list must be at least as long as the config
        // list.
        for (int index = 1; index <= modeConnectCareerConfigList.Count; index++)
        {
            ConfigModelconnectcareer info = _createRoleInfo.modelConnectCareerConfigList[index - 1];
            GameObject go = headerItemViewGoList[index - 1];
            go.SetActive(true);
            HeaderItemView itemView = new HeaderItemView(go);
            itemView.SetInfo(info);
            itemView.onClick = HeaderItemViewClickHandler;
            headerItemViewList.Add(itemView);
        }
        ConfigModelconnectcareer x = ConfigManager.GetConfig<ConfigModelconnectcareer>(_randomModelId);
        if (x != null)
        {
            int place = x.place;
        }
        // The second header is the default selection, and its sex becomes the starting sex.
        _curSelectedHeader = headerItemViewList[1];
        _createRoleInfo.currentSelectSex = _curSelectedHeader.Info.sex;
        _lastSex = _curSelectedHeader.Info.sex;
        _curSelectedHeader.Select(true);
        _randomCareerConfig = GetRandomCareer();

        // Sets the image for the random career; e.g. career 3000 gives 3000 / 1000 - 1 = 2, the
        // third attribute name.
        UGUITools.SetSprite(_imgLeida, ResourceManager.GetAsset("ui/login", _careerAttrNameList[(_randomCareerConfig.CareerId / 1000) - 1]) as Sprite);

        _careerItem = GetGameObject("careers/itemTemplate");
        _careerLayerOutGo = GetGameObject("careers");
        // The header's descript holds career ids separated by commas; each gets a career view in
        // slot order.
        List<string> careerIdList = StringUtil.GetStrListSplitByChar(_curSelectedHeader.Info.descript, ',');
        for (int index = 0; index < careerIdList.Count; index++)
        {
            CreateCareerItemView(int.Parse(careerIdList[index]), index);
        }

        // Finds the random career's slot by its id string, so the random career must appear in the
        // default header's descript or pos is -1.
        int pos = careerIdList.IndexOf(_randomCareerConfig.CareerId.ToString());
        _curCareerItemView = _careerItemViewList[pos];
        _curCareerItemView.SetSelected(true);
        _createRoleInfo.currentSelectCareer = _curCareerItemView.Info.ID;
        _createRoleInfo.currentSelectModelId = _randomModelId;
        _lastSelectModelId = _createRoleInfo.currentSelectModelId;
        _careerIntroduceText.text = _curCareerItemView.Info.descript;
        _imgEvent = GetComponent<Image>("imgEvent");
        GameObject imgEventGo = _imgEvent.gameObject;
        _imgBehindEvent = GetComponent<Image>("imgBehindEvent");
        UIEventListener.Get(_imgBehindEvent.gameObject)._onClick = ClickBehindModle;

        // The dye panel must exist before UpdateColoringImg, which writes sprites into its swatch
        // images, and before the marker is moved to swatch 0.
        InitDyePanel();
        UpdateColoringImg();
        SetSelectColorImgPosition(0);
        ChangeColor(0);
        GetName();
    }

    void InitDyePanel()
    {
        _imgColoringList.Clear();
        _coloringImgGoList.Clear();
        _dyeColorIndex = 0;
        _imgColorSelected = GetGameObject("dye/colorSelected");
        // Collects the six swatches dye/color0 to dye/color5 in order, so a list index equals the
        // swatch number.
        for (int index = 0; index < 6; index++)
        {
            GameObject go = GetGameObject("dye/color" + index.ToString());
            Image curImage = GetComponent<Image>("dye/color" + index.ToString());
            Vector3 pos = go.transform.localPosition;
            if (index == _dyeColorIndex)
            {
                _imgColorSelected.transform.localPosition = pos;
            }
            UIUtil.SetClickFunc(go, ColoringImgClickHandler);
            _coloringImgGoList.Add(go);
            _imgColoringList.Add(curImage);
        }
    }

    void ColoringImgClickHandler(GameObject go)
    {
        // Maps the clicked object back to its swatch number, which then drives both the marker and
        // _dyeColorIndex.
        int index = _coloringImgGoList.FindIndex(a => a == go);
        SetSelectColorImgPosition(index);
        ChangeColor(index);
    }

    void ChangeColor(int index)
    {
    }

    void SetSelectColorImgPosition(int index)
    {
        // Moves the selection marker onto the swatch and records it as the colour used when the
        // role is created.
        Image colorImg = _imgColoringList[index];
        Vector3 pos = colorImg.transform.localPosition;
        _dyeColorIndex = index;
        _imgColorSelected.transform.localPosition = pos;
    }

    void UpdateColoringImg()
    {
        if (_curSelectedHeader != null)
        {
            // The career config is looked up by header id plus career id; e.g. 1 and 2000 give
            // model id 2001.
            int modelId = _curSelectedHeader.Info.ID + _curCareerItemView.Info.ID;
            ConfigCareerconfig configCareer = CareerUtil.GetCareerConfigByModelId(modelId);
            List<string> coloringImgNames = configCareer.coloringImgs;

            // Swatch i gets sprite i from the config list; swatches past the end of the list keep
            // their old sprite, and a missing sprite is logged and skipped.
            for (int index = 0; index < coloringImgNames.Count; index++)
            {
                string name = coloringImgNames[index];
                Sprite sp = ResourceManager.GetAsset("ui/login", name) as Sprite;
                if (sp != null)
                {
                    Image img = _imgColoringList[index];
                    UGUITools.SetSprite(img, sp);
                }
                else
                {
                    Debug.LogError("取不到染色资源图片");
                }
            }
        }
    }

    ConfigCareerconfig GetRandomCareer()
    {
        // Rolls 0 to 99 and returns the first career whose ratio pair contains it, both ends
        // inclusive; e.g. a roll of 37 matches a ratio of [0, 49]. Configs without two ratio
        // values are skipped, and if nothing matches the first config is returned.
        int random = UnityEngine.Random.Range(0, 100);

        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigCareerconfig>();
        for (int index = 0; index < list.Count; index++)
        {
            ConfigCareerconfig config = list[index] as ConfigCareerconfig;
            if (config != null)
            {
                List<int> ratioList = config.ratio;
                if (ratioList != null && ratioList.Count >= 2)
                {
                    int minValue = ratioList[0];
                    int maxValue = ratioList[1];
                    if(random >= minValue && random <= maxValue)
                    {
                        return config;
                    }
                }
            }
        }
        return list[0] as ConfigCareerconfig;
    }

    void OnLoadingLevelAsset(object obj)
    {
        base.IsVisible = false;
    }

    void Startup()
    {
        // Fresh lists here matter because InitUI appends to them; the career and model choice are
        // reset to model id 0 of the list and no career.
        headerItemViewList = new List<HeaderItemView>();
        _careerItemViewList = new List<CareerItemView>();
        _createRoleInfo = ModelManager.Get<LoginModel>().createRoleInfo;
        _createRoleInfo.currentSelectModelId = _createRoleInfo.modelId[0];
        _createRoleInfo.currentSelectCareer = 0;
    }

    void InitEvent()
    {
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


    /// <summary>
    /// 当显示时做一些操作
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        // Fades the window in from alpha 0 to 1 over half a second.
        TweenUIAlpha ta = TweenUIAlpha.Begin(CachedGo, 0.5f, 1);
        ta.from = 0;

        // Paired with RemoveEvent in OnHide, so each show registers the handlers exactly once.
        InitEvent();

        UIManager.Instance.HideWnd<WndServerList>();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Clears the random pick and mask flag, unregisters the response events and hides the mask
        // window only if it is visible.
        _randomCareerConfig = null;
        _randomModelId = 0;
        _needShowMask = false;
        RemoveEvent();
        if (UIManager.Instance.GetWndIntance<WndMask>().IsVisible)
        {
            UIManager.Instance.HideWnd<WndMask>();
        }
        Dispose();
    }



    void BackBtnClickHandler()
    {
        EventManager.Send(EventEnum.onCreateRoleBack, null);
    }



    void OnReponseError(object kMsg)
    {
        // Any code other than 3 shows an error tip; in every case the enter button is enabled and
        // un-greyed again, so the player can retry.
        int code = (int)kMsg;
        if (code != 3)
        {
            QuickTips.ShowErrorMsg(code);
        }
        _enterBtn.enabled = true;
        UGUITools.SetGray(_enterBtn.gameObject, false);
    }


    void OnResponseRole(object kMsg)
    {
        // A successful create hides the window, which runs OnHide and disposes it.
        base.IsVisible = false;
    }

    /// <summary>
    /// 进入游戏按钮
    /// </summary>
    void EnterGameBtnClickHandler()
    {
        // The name is stripped of symbols, stripped of spaces and passed through ToDBC before the
        // checks, which run in order and stop at the first failure: empty, contains a space,
        // filtered word, emoji, more than 6 by GetStringCount, no career.
        string tmpStr = UITextHelper.StripSymbols(_inputName.text);
        _createRoleInfo.roleName = StringUtil.GetStrWithOutSpace(tmpStr);

        string nameStr = "";
        StringUtil.ToDBC(_createRoleInfo.roleName, out nameStr);
        _createRoleInfo.roleName = nameStr;
        string removeSpaceName = _createRoleInfo.roleName.Replace(" ", "");
        if (_createRoleInfo.roleName == "" || removeSpaceName == "")
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1001282));
            return;
        }

        if (_createRoleInfo.roleName.IndexOf(" ") > -1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001283));
            return;
        }

        if (ModelManager.Get<ChatModel>().NameContainsFilter(_createRoleInfo.roleName)
            || ModelManager.Get<ChatModel>().ContainsFilter(_createRoleInfo.roleName))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001284));
            return;
        }
        if (StringUtil.IsContainerEmoji(_createRoleInfo.roleName))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001285));
            return;
        }

        if (StringUtil.GetStringCount(_createRoleInfo.roleName) > 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001286));
            return;
        }

        if (_createRoleInfo.currentSelectCareer == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001287));
            return;
        }
        // The colour comes from the career config row of the selected swatch, so coloringData
        // needs at least six rows of three values.
        int modelId = _curSelectedHeader.Info.ID + _curCareerItemView.Info.ID;
        ConfigCareerconfig configCareer = CareerUtil.GetCareerConfigByModelId(modelId);
        // Each swatch has a row of three number strings (r, g, b), parsed with the invariant
        // culture.
        float r = float.Parse(configCareer.coloringData[_dyeColorIndex][0], System.Globalization.CultureInfo.InvariantCulture);
        float g = float.Parse(configCareer.coloringData[_dyeColorIndex][1], System.Globalization.CultureInfo.InvariantCulture);
        float b = float.Parse(configCareer.coloringData[_dyeColorIndex][2], System.Globalization.CultureInfo.InvariantCulture);
        ModelManager.Get<LoginModel>().OnMsgRequestCreateRole(_createRoleInfo.roleName, _curSelectedHeader.Info.ID, _createRoleInfo.currentSelectSex, _createRoleInfo.currentSelectCareer, r, g, b);

        // The button stays disabled and grey until OnReponseError re-enables it or a success hides
        // the window, so the request cannot be sent twice.
        _enterBtn.enabled = false;
        UGUITools.SetGray(_enterBtn.gameObject, true);
    }

    void CareerClickHandler(CareerItemView itemView)
    {
        // Clicking the already selected career does nothing; otherwise the old one is deselected
        // first.
        if (_curCareerItemView != null)
        {
            if (_curCareerItemView == itemView)
            {
                return;
            }
            _curCareerItemView.SetSelected(false);
        }
        _curCareerItemView = itemView;
        _curCareerItemView.SetSelected(true);
        // Selecting a career enables all header views again and resets the header to the second
        // slot with its sex.
        SetHeadEnable(true);
        if (_curCareerItemView.Info.ID == 2000)
        {
            UGUITools.SetSprite(_careerintrouceBg, ResourceManager.GetAsset("ui/rolecreatetemp", _careerRoleImageList[0]) as Sprite);
        }
        else
        {
            UGUITools.SetSprite(_careerintrouceBg, ResourceManager.GetAsset("ui/rolecreatetemp", _careerRoleImageList[3]) as Sprite);
        }
        _careerIntroduceText.text = _curCareerItemView.Info.descript;
        _createRoleInfo.currentSelectCareer = _curCareerItemView.Info.ID;
        // Example: career 2000 gives 2000 / 1000 - 1 = 1, the second attribute image.
        UGUITools.SetSprite(_imgLeida, ResourceManager.GetAsset("ui/login", _careerAttrNameList[(_curCareerItemView.Info.ID / 1000) - 1]) as Sprite);

        if (_curSelectedHeader != null)
        {
            _curSelectedHeader.Select(false);
        }

        _curSelectedHeader = headerItemViewList[1];
        _createRoleInfo.currentSelectSex = _curSelectedHeader.Info.sex;
        _curSelectedHeader.Select(true);
        UpdateColoringImg();
        SetSelectColorImgPosition(0);
        ChangeColor(0);

        int index = headerItemViewList.IndexOf(_curSelectedHeader);
        // The model id follows the header's position: header index 1 takes modelId[1].
        _createRoleInfo.currentSelectModelId = _createRoleInfo.modelId[index];
    }

    /// <summary>
    /// Scales up for 0.2 seconds and, when the tween ends, scales back to 1 through
    /// SaiziClickExitHandler.
    /// </summary>
    void SaiziClickHandler(GameObject go)
    {
        TweenScale.Begin(_saizi.gameObject, 0.2f, new Vector3(1.1f, 1.1f, 1.1f), OnShowTweenFinish);
        GetName();
    }

    void OnShowTweenFinish()
    {
        SaiziClickExitHandler(null);
    }

    void SaiziClickExitHandler(GameObject go)
    {
        TweenScale ts = TweenScale.Begin(_saizi.gameObject, 0.2f, new Vector3(1f, 1f, 1f), null);
    }

    void GetName()
    {
        // The roll ranges over 1 to the config count inclusive; the same number picks both the
        // first name and the last name, and sex 0 takes the male list, any other sex the female
        // one.
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigNamelib>();
        if (list == null) return;
        int sex = _createRoleInfo.currentSelectSex;
        int random = UnityEngine.Random.Range(1, list.Count + 1);
        string name = RandomNameList.Instance.GetFirstName(random);
        string endName = "";
        if (_createRoleInfo.currentSelectSex == 0)
        {
            endName = RandomNameList.Instance.GetMaleLastName(random);
        }
        else
        {
            endName = RandomNameList.Instance.GetFemaleLastName(random);
        }
        _inputName.text = name + endName;
        _createRoleInfo.roleName = _inputName.text;
    }

    /// <summary>
    /// Clicking behind the model reselects the header matching the current sex: sex 0 goes to
    /// header 0, any other to header 1; if that header is already selected the handler returns at
    /// once.
    /// </summary>
    void ClickBehindModle(GameObject go)
    {
        if (_curSelectedHeader != null && _createRoleInfo != null)
        {
            HeaderItemView view;
            if (_createRoleInfo.currentSelectSex == 0)
            {
                view = headerItemViewList[0];
                HeaderItemViewClickHandler(view);
            }
            else
            {
                view = headerItemViewList[1];
                HeaderItemViewClickHandler(view);
            }
        }
    }

    /// <summary>
    /// Selecting a header resets the model id, sex and career from that header, then rebuilds the
    /// career column so the previously chosen career stays selected.
    /// </summary>
    void HeaderItemViewClickHandler(HeaderItemView header)
    {
        if (_curSelectedHeader != null)
        {
            if (_curSelectedHeader == header)
            {
                return;
            }
            _curSelectedHeader.Select(false);
        }
        _curSelectedHeader = header;
        _curSelectedHeader.Select(true);
        ChangeColor(0);
        int index = headerItemViewList.IndexOf(_curSelectedHeader);
        _createRoleInfo.currentSelectModelId = _createRoleInfo.modelId[index];
        _createRoleInfo.currentSelectSex = _curSelectedHeader.Info.sex;
        _createRoleInfo.currentSelectCareer = 0;
        _curSelectRoleIndex = index + 1;
        _lastSelectModelId = _createRoleInfo.currentSelectModelId;
        // The old career id is saved before the career views are refilled, because refilling
        // overwrites their Info.
        int lastCareerId = _curCareerItemView.Info.ID;

        List<string> careerIdList = StringUtil.GetStrListSplitByChar(_curSelectedHeader.Info.descript, ',');
        for (int itemIndex = 0; itemIndex < careerIdList.Count; itemIndex++)
        {
            // Slots past the existing views get new views; existing ones get new Info and are
            // shown again.
            if (itemIndex > _careerItemViewList.Count - 1)
            {
                CreateCareerItemView(int.Parse(careerIdList[itemIndex]), itemIndex);
            }
            else
            {
                _careerItemViewList[itemIndex].Info
                    = ConfigManager.GetConfig<ConfigCareerinstroduce>(int.Parse(careerIdList[itemIndex]));
                _careerItemViewList[itemIndex].SetActive(true);
            }
        }
        // Extra views left over from a header with more careers are hidden, not destroyed.
        if (careerIdList.Count < _careerItemViewList.Count)
        {
            for (int itemIndex = careerIdList.Count; itemIndex < _careerItemViewList.Count; itemIndex++)
            {
                _careerItemViewList[itemIndex].SetActive(false);
            }
        }
        if (_curCareerItemView != null)
        {
            _curCareerItemView.SetSelected(false);
        }
        // The search covers only the active slots, so a hidden leftover view with the same id is
        // never chosen.
        int pos = _careerItemViewList.FindIndex(0, careerIdList.Count, info => info.Info.ID == lastCareerId);
        _curCareerItemView = _careerItemViewList[pos];
        _curCareerItemView.SetSelected(true);
        _createRoleInfo.currentSelectCareer = _curCareerItemView.Info.ID;
        _careerIntroduceText.text = _curCareerItemView.Info.descript;
        UGUITools.SetSprite(_imgLeida, ResourceManager.GetAsset("ui/login", _careerAttrNameList[(_curCareerItemView.Info.ID / 1000) - 1]) as Sprite);

        UpdateColoringImg();
        SetSelectColorImgPosition(0);
        ChangeColor(0);
        // Career 2000 takes image 0 or 1 and other careers image 3 or 2, by sex 0 or not.
        if (_createRoleInfo.currentSelectCareer == 2000)
        {
            if (_createRoleInfo.currentSelectSex == 0)
            {
                UGUITools.SetSprite(_careerintrouceBg, ResourceManager.GetAsset("ui/rolecreatetemp", _careerRoleImageList[0]) as Sprite);
            }
            else
            {
                UGUITools.SetSprite(_careerintrouceBg, ResourceManager.GetAsset("ui/rolecreatetemp", _careerRoleImageList[1]) as Sprite);
            }
        }
        else
        {
            if (_createRoleInfo.currentSelectSex == 0)
            {
                UGUITools.SetSprite(_careerintrouceBg, ResourceManager.GetAsset("ui/rolecreatetemp", _careerRoleImageList[3]) as Sprite);
            }
            else
            {
                UGUITools.SetSprite(_careerintrouceBg, ResourceManager.GetAsset("ui/rolecreatetemp", _careerRoleImageList[2]) as Sprite);
            }
        }
        // A new random name is rolled because the name list depends on the newly chosen sex.
        GetName();
    }

    void CreateCareerItemView(int careerId, int index)
    {
        // Clones the template under the career column and places it at the slot's fixed position.
        GameObject item = UGUITools.AddChild(_careerLayerOutGo, _careerItem);
        var itemView = new CareerItemView(item);
        itemView.onClick = CareerClickHandler;
        itemView.Info = ConfigManager.GetConfig<ConfigCareerinstroduce>(careerId);
        itemView.SetPos(_careerPosList[index]);
        _careerItemViewList.Add(itemView);
    }

    void SetHeadEnable(bool value)
    {

        for (int index = 0; index < headerItemViewList.Count; index++)
        {
            HeaderItemView view = headerItemViewList[index];
            view.SetEnable(value);
        }
    }

    public override void Update()
    {
        base.Update();
    }

    public override void Dispose()
    {
        base.Dispose();

        // Stops the timer by stored id, drops the current career view and releases the icon
        // helper.
        TimerManager.UnRegist(_switchSexAnimationTimerId);
        _curCareerItemView = null;
        _imgCareerIntroduce.Dispose();
    }
}
