/*
 * Fills the marriage info panel of the marriage window: days married, intimacy, immortal rank, a
 * marriage title with its progress, box timers and the two character models. When shown, it
 * registers its event handlers and asks MarryMainModel for marriage info. If a lover exists, it
 * also asks EquipControl for the lover's player view. The data update redraws the panel through
 * UpdateView, and the view response draws the lover through AddOtherModel. A male player fills the
 * man slot and the lover the female slot; any other player gets the reverse. Handlers act only
 * while isActive, which WndMarryMainView switches per tab.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.UI;
using game_common.net_msg;

/// <summary>
/// 成婚界面，称号界面
/// </summary>
public class MarryMainView : BaseSubView
{
    /// <summary>
    /// Shared marriage data source; its marryMainData can be null, and UpdateView and UpdateBoxView
    /// both fall back to zero or default text in that case.
    /// </summary>
    private MarryMainModel model;

    private Button _btnGoto;
    private ButtonHelper _btnRule;
    private Button _btnTitle;
    private Text _textBtnGoto;

    private Image _imgTitle;
    private Text _textTitlePro;

    private GameObject _goMarryDesc;
    private Text _textDays;
    private Text _textQimidu;
    private Text _textImmortal;

    private GameObject _goManImg;
    private GameObject _goManDisplay;
    /// <summary>
    /// Render helpers for the two character slots; the code checks uiModel to tell whether a model
    /// is currently shown before disposing or building one.
    /// </summary>
    private UIColoringModel _manRoleDisplay;
    private Text _textManName;
    private Text _textManBox;

    private GameObject _goFemaleImg;
    private GameObject _goFemaleDis;
    private UIColoringModel _femalRoleDisplay;
    private Text _textFemaleName;
    private Text _textFemaleBox;

    //另一个人信息
    private PlayerViewDataRecord _playerStruct;

    /// <summary>
    /// Every widget is found by its path under the view's root, so renaming a prefab child changes
    /// what these lookups return; the title button label is set once here from language entry
    /// 530025.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();
        model = ModelManager.Get<MarryMainModel>();
        _btnGoto = GetComponent<Button>("BtnGoToMarry");
        _btnGoto.onClick.AddListener(OnClickGoto);

        _btnRule = new ButtonHelper(GetGameObject("BtnRule"));
        _btnRule.SetClickEvent(OnClickRule);

        _btnTitle = GetComponent<Button>("BtnMarryTitle");
        GetComponent<Text>("BtnMarryTitle/Text").text = LanguageManager.GetWord(530025);
        _btnTitle.onClick.AddListener(OnClickTitle);

        _textBtnGoto = GetComponent<Text>("BtnGoToMarry/Text");
        _imgTitle = GetComponent<Image>("GoMarryName/ingMarryName");
        _textTitlePro = GetComponent<Text>("GoMarryName/TextMName");

        _goMarryDesc = GetGameObject("GoMarryDesc");
        _textDays = GetComponent<Text>("GoMarryDesc/TextDaysDesc");
        _textQimidu = GetComponent<Text>("GoMarryDesc/TextQimiduDesc");
        _textImmortal = GetComponent<Text>("GoMarryDesc/TextImmortalDesc");

        _goManImg = GetGameObject("GoMan/imgRole");
        _goManDisplay = GetGameObject("GoMan/roleDisplay");
        _manRoleDisplay = new UIColoringModel(_goManDisplay);
        _textManName = GetComponent<Text>("GoMan/TextName");
        _textManBox = GetComponent<Text>("GoMan/TextBoxState");

        _goFemaleImg = GetGameObject("GoFemale/imgRole");
        _goFemaleDis = GetGameObject("GoFemale/roleDisplay");
        _femalRoleDisplay = new UIColoringModel(_goFemaleDis);
        _textFemaleName = GetComponent<Text>("GoFemale/TextName");
        _textFemaleBox = GetComponent<Text>("GoFemale/TextBoxState");
    }

    /// <summary>
    /// Handlers are registered before the requests go out, so the replies find them in place. A
    /// LoverID of 0 or less means no lover, so no view request is sent.
    /// </summary>
    protected override void OnVisible()
    {
        AddListener();
        model.MsgRequestMarryInfo();

        if (ModelManager.Get<LoveModel>().LoverID > 0)
        {
            ControlManager.Get<EquipControl>().MsgPlayerViewRequest((uint)ModelManager.Get<LoveModel>().LoverID);
        }
    }

    /// <summary>
    /// Removes the same four handlers AddListener registered and disposes only those displays whose
    /// uiModel is set.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveListener();
        if (null != _manRoleDisplay.uiModel)
        {
            _manRoleDisplay.Dispose();
        }
        if (null != _femalRoleDisplay.uiModel)
        {
            _femalRoleDisplay.Dispose();
        }
    }

    /// <summary>
    /// Frees the same models as OnInvisible, plus the rule button helper.
    /// </summary>
    public override void OnDispose()
    {
        if (null != _manRoleDisplay.uiModel)
        {
            _manRoleDisplay.Dispose();
        }
        if (null != _femalRoleDisplay.uiModel)
        {
            _femalRoleDisplay.Dispose();
        }
        _btnRule.Dispose();
    }

    /// <summary>
    /// These four registrations must match RemoveListener one for one, or a handler would keep
    /// firing after the view hides.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnMarryMainDataUpdate, OnMarryMainDataUpdate);
        EventManager.Regist(EventEnum.OnMsgPlayerViewResponse, OnMsgPlayerViewResponse);
        EventManager.Regist(EventEnum.OnDivorceUpdate, OnDivorceUpdateDo);
        EventManager.Regist(EventEnum.OnGetMarryReward, OnGetMarryRewardHandler);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnMarryMainDataUpdate, OnMarryMainDataUpdate);
        EventManager.UnRegist(EventEnum.OnMsgPlayerViewResponse, OnMsgPlayerViewResponse);
        EventManager.UnRegist(EventEnum.OnDivorceUpdate, OnDivorceUpdateDo);
        EventManager.UnRegist(EventEnum.OnGetMarryReward, OnGetMarryRewardHandler);
    }

    private void OnMarryMainDataUpdate(object obj)
    {
        if (isActive)
        {
            UpdateView();
        }
    }

    /// <summary>
    /// Keeps the lover's view data in _playerStruct and renders it in the opposite-sex slot through
    /// AddOtherModel.
    /// </summary>
    private void OnMsgPlayerViewResponse(object obj)
    {
        if (isActive)
        {
            var response = obj as MsgPlayerViewResponse;
            _playerStruct = response.view_data;
            AddOtherModel();
        }
    }

    /// <summary>
    /// After a divorce both displays are dropped and marriage info is requested again, so the panel
    /// is rebuilt from fresh data.
    /// </summary>
    private void OnDivorceUpdateDo(object obj)
    {
        if (isActive)
        {
            if (null != _manRoleDisplay.uiModel)
            {
                _manRoleDisplay.Dispose();
            }
            if (null != _femalRoleDisplay.uiModel)
            {
                _femalRoleDisplay.Dispose();
            }

            model.MsgRequestMarryInfo();
        }
    }

    #region events

    private void OnClickGoto()
    {
        ViewManager.Get<WndLove>().IsVisible = true;
    }

    private void OnClickRule()
    {
        ViewManager.Get<WndLoveValueReward>().IsVisible = true;
    }

    private void OnClickTitle()
    {
        ViewManager.Get<WndMarryTitle>().IsVisible = true;
    }
    #endregion

    /// <summary>
    /// Rebuilds the whole panel from MarryMainModel, LoveModel and RoleModel. With a lover, days
    /// married are counted from marry_time to server time and rounded up: 90000 seconds is about
    /// 1.04 days and shows 2, while missing marryMainData gives 0. Without a lover, intimacy and
    /// days show 0 and the rule button is hidden.
    /// </summary>
    private void UpdateView()
    {
        _btnRule.SetRedPointVisible(model.AnyRewardGetable(), 0.2f, 0.4f);
        if (ModelManager.Get<LoveModel>().LoverID > 0)
        {
            _textQimidu.text = string.Format(LanguageManager.GetWord(530009), ModelManager.Get<LoveModel>().LoverIntimacy);
            _btnRule.SetVisible(true);
            _textBtnGoto.text = LanguageManager.GetWord(530023);
            int _timeMarry = 0;
            if (model.marryMainData != null)
            {
                _timeMarry = Util.GetServerTime() - (int)model.marryMainData.marry_time;
            }
            double _days = System.Math.Ceiling(_timeMarry / 86400d);
            _textDays.text = string.Format(LanguageManager.GetWord(530008), _days);
        }
        else
        {
            _textQimidu.text = string.Format(LanguageManager.GetWord(530009), 0);
            _textDays.text = string.Format(LanguageManager.GetWord(530008), 0);
            _btnRule.SetVisible(false);
            _textBtnGoto.text = LanguageManager.GetWord(530024);
        }
        // The immortal rank text always uses the player's own break_lv and star, whether or not
        // there is a lover.
        _textImmortal.text = string.Format(LanguageManager.GetWord(530010), ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv, ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.star);
        UpdateMarryTitle();

        // UpdateMyModel builds the player's own model only when that slot shows none. With no
        // lover, the partner slot shows its placeholder image and name, and any model left there
        // is disposed.
        if (ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex == CareerSex.male)
        {
            UpdateMyModel(_manRoleDisplay);
            _goManImg.SetActive(false);
            _textManName.text = ModelManager.Get<RoleModel>().SelfScenePlayer.player.player_name;
            UpdateBoxView(_textManBox, _textFemaleBox);

            // With a lover only the name and placeholder change here; the lover's model comes
            // later from AddOtherModel.
            if (ModelManager.Get<LoveModel>().LoverID > 0)
            {
                _textFemaleName.text = ModelManager.Get<LoveModel>().LoverName;
                _goFemaleImg.SetActive(false);
            }
            else
            {
                _textFemaleName.text = LanguageManager.GetWord(530044);
                if (null != _femalRoleDisplay.uiModel)
                {
                    _femalRoleDisplay.Dispose();
                }
                _goFemaleImg.SetActive(true);
            }
        }
        else
        {
            UpdateMyModel(_femalRoleDisplay);
            _goFemaleImg.SetActive(false);
            _textFemaleName.text = ModelManager.Get<RoleModel>().SelfScenePlayer.player.player_name;
            UpdateBoxView(_textFemaleBox, _textManBox);
            if (ModelManager.Get<LoveModel>().LoverID > 0)
            {
                _textManName.text = ModelManager.Get<LoveModel>().LoverName;
                _goManImg.SetActive(false);
            }
            else
            {
                _textManName.text = LanguageManager.GetWord(530044);
                if (null != _manRoleDisplay.uiModel)
                {
                    _manRoleDisplay.Dispose();
                }
                _goManImg.SetActive(true);
            }
        }
    }

    /// <summary>
    /// my_box and lover_box are compared with server time, and remaining seconds are shown as whole
    /// days rounded up; for example, 3600 seconds left shows 1. Zero or negative remaining time, or
    /// no data at all, shows entry 530045 instead.
    /// </summary>
    private void UpdateBoxView(Text my, Text other)
    {
        if (model.marryMainData == null)
        {
            my.text = LanguageManager.GetWord(530045);
            other.text = LanguageManager.GetWord(530045);
            return;
        }
        int _myTimer = (int)model.marryMainData.my_box - Util.GetServerTime();
        int _otherTimer = (int)model.marryMainData.lover_box - Util.GetServerTime();
        if (_myTimer > 0)
        {
            my.text = string.Format(LanguageManager.GetWord(530046), System.Math.Ceiling(_myTimer / 86400d));
        }
        else
        {
            my.text = LanguageManager.GetWord(530045);
        }
        if (_otherTimer > 0)
        {
            other.text = string.Format(LanguageManager.GetWord(530046), System.Math.Ceiling(_otherTimer / 86400d));
        }
        else
        {
            other.text = LanguageManager.GetWord(530045);
        }
    }

    /// <summary>
    /// Rows of const config 96017 are read as [title id, needed break_lv, needed star, needed
    /// intimacy]. With a lover, the loop stops at the first row the player falls short of and shows
    /// that title with progress toward it. For example, rows needing intimacy 100 and 500 with 300
    /// intimacy (other needs met) stop at the second row. If every row is met, the last title shows
    /// with empty progress text. An empty list leaves the title untouched.
    /// </summary>
    private void UpdateMarryTitle()
    {
        List<List<int>> _listData = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(96017).ConstList);
        if (_listData.Count == 0)
        {
            return;
        }

        if (ModelManager.Get<LoveModel>().LoverID > 0)
        {
            int _immo = ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv;
            int _star = ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.star;
            int _qimi = ModelManager.Get<LoveModel>().LoverIntimacy;
            bool _isMax = true;
            // Seeded with row 0 so _titleNode is always set; after a full pass without a break it
            // holds the last row.
            List<int> _titleNode = _listData[0];
            for (int i = 0; i < _listData.Count; i++)
            {
                _titleNode = _listData[i];
                int _cImmo = _listData[i][1];
                int _cStar = _listData[i][2];
                int _cQimi = _listData[i][3];
                if (_immo < _cImmo || _star < _cStar || _qimi < _cQimi)
                {
                    _isMax = false;
                    break;
                }
            }
            UpdateTitleImg(_titleNode[0]);
            if (_isMax)
            {
                _textTitlePro.text = "";
            }
            else
            {
                UpdateMarryTitlePro(_titleNode);
            }
        }
        else
        {
            // Without a lover the first row's title and progress are shown.
            UpdateTitleImg(_listData[0][0]);
            UpdateMarryTitlePro(_listData[0]);
        }
    }

    /// <summary>
    /// The title image loads asynchronously from ui/title by the config's PicName, and the image is
    /// activated only once the sprite arrives.
    /// </summary>
    private void UpdateTitleImg(int titleId)
    {
        ConfigTitleconfig _titleConfig = ConfigManager.GetConfig<ConfigTitleconfig>(titleId);
        ResourceManager.LoadAsset("ui/title", (o, p) =>
        {
            _imgTitle.gameObject.SetActive(true);
            UGUITools.SetSprite(_imgTitle, o as Sprite);
            _imgTitle.SetNativeSize();
        }, _titleConfig.PicName);
    }

    /// <summary>
    /// Each have/need ratio is capped at 1, the three are averaged and the result is truncated to a
    /// whole percent. For example, break_lv 2 of 4, star met and intimacy 0 of 200 gives (0.5 + 1 +
    /// 0) / 3 = 0.5, shown as 50.
    /// </summary>
    private void UpdateMarryTitlePro(List<int> listData)
    {
        int _titleId = listData[0];
        int _immo = listData[1];
        int _star = listData[2];
        int _qimi = listData[3];

        int _immoHave = ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv;
        int _starHave = ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.star;
        int _qimiHave = ModelManager.Get<LoveModel>().LoverIntimacy;
        float _proImmo = _immoHave * 1f / _immo;
        _proImmo = _proImmo > 1 ? 1 : _proImmo;
        float _proStar = _starHave * 1f / _star;
        _proStar = _proStar > 1 ? 1 : _proStar;
        float _proQimi = _qimiHave * 1f / _qimi;
        _proQimi = _proQimi > 1 ? 1 : _proQimi;
        float _pro = (_proImmo + _proStar + _proQimi) / 3;
        _textTitlePro.text = string.Format(LanguageManager.GetWord(530011), (int)(_pro * 100));
    }

    /// <summary>
    /// Returns early when a model already exists, so repeated data updates do not rebuild the
    /// player's own model.
    /// </summary>
    private void UpdateMyModel(UIColoringModel dyeRoleDisplay)
    {
        if (dyeRoleDisplay == null)
            return;

        if (null != dyeRoleDisplay.uiModel)
            return;

        PlayerFashionData fashionData = PlayerFashionData.GetSelfPlayerFashionDataInstance();
        dyeRoleDisplay.ShowCompleteBody(fashionData, 800, 600, new Vector3(50, -50F), true);
    }

    /// <summary>
    /// Needs _playerStruct from a view response first. Slot choice mirrors UpdateView, and the body
    /// is shown with 650, 490 instead of the 800, 600 and offset used for the player's own model.
    /// </summary>
    public void AddOtherModel()
    {
        UIColoringModel _dyeRoleDisplay = _manRoleDisplay;
        if (ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex == CareerSex.male)
        {
            _dyeRoleDisplay = _femalRoleDisplay;
        }
        int careerId = _playerStruct.body_data.model_id;
        ConfigCareerconfig _config = ConfigManager.GetConfig<ConfigCareerconfig>(careerId);
        int _modelId = _config.ModelId;
        int _holyId = _playerStruct.body_data.holy_id;
        int _fashionId = _playerStruct.body_data.using_fashion_data.fashion_id;
        int _godWussId = _playerStruct.body_data.god_weapon_id;
        int _weddingRingId = _playerStruct.body_data.wing_id;

        PlayerFashionData otherFashionData = PlayerFashionData.GetPlayerFashionDataInstance(_playerStruct.body_data);
        _dyeRoleDisplay.ShowCompleteBody(otherFashionData, 650, 490);
    }

    /// <summary>
    /// Collecting a reward only changes the rule button's red point, so nothing else is redrawn.
    /// </summary>
    private void OnGetMarryRewardHandler(object obj)
    {
        _btnRule.SetRedPointVisible(model.AnyRewardGetable(), 0.2f, 0.4f);
    }
}
