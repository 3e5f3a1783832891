/*
 * Drives the couple's box page. When the page becomes visible, it registers for box-data and
 * player-view events and asks the server for box data. If a lover exists, it also requests the
 * lover's appearance. A box-data event calls UpdateView, which turns server tick values into
 * remaining days, greys the claim buttons and sets the buy button's label and red dot. A
 * player-view event builds the lover's 3D model in _roleDisplay. Each click handler first requires
 * a lover and then sends a request through MarryMainModel. On hide, it unregisters the events,
 * disposes the model and writes a per-player day key to PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.UI;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class MarryBoxView : BaseSubView
{
    private MarryMainModel model;
    private GameObject _goManImg;
    private GameObject _goFemaleImg;
    private GameObject _goDisplay;
    private UIColoringModel _roleDisplay;
    private Text _textManName;
    private Text _textBoxDesc;
    private GameObject _goTextDesc1;
    private Button _btnBoxTip;
    private Button _btnBuy;
    private GameObject _buyRedDot;
    private Button _btnGetOne;
    private Button _btnGetDays;
    private Button _btnRequestBox;
    private GameObject _goBtnGetOneTip;
    private GameObject _goBtnGetDaysTip;
    /// <summary>
    /// Both cells are created with the object; InitView only binds their GameObjects, and OnVisible
    /// fills their item IDs and counts.
    /// </summary>
    private TemplateItemCell _rewardItem1 = new TemplateItemCell();
    private TemplateItemCell _rewardItem2 = new TemplateItemCell();
    private Text _textBtnBuy;
    private Text _textOneDesc;
    private Text _textBoxDaysDesc;
    private PlayerViewDataRecord _playerStruct;

    protected override void InitView()
    {
        base.InitView();
        model = ModelManager.Get<MarryMainModel>();
 
        _goManImg = GetGameObject("GoOther/imgRole2");
        _goFemaleImg = GetGameObject("GoOther/imgRole1");

        _goDisplay = GetGameObject("GoOther/roleDisplay");
        _roleDisplay = new UIColoringModel(_goDisplay);

        _textManName = GetComponent<Text>("GoOther/TextName");
        _textBoxDesc = GetComponent<Text>("GoOther/TextOtherBoxDay");

        _btnBoxTip = GetComponent<Button>("GoLeft/BtnBoxTip");
        _btnBoxTip.onClick.AddListener(OnClickBoxTip);
        _btnBuy = GetComponent<Button>("GoOther/BtnBuy");
        _btnBuy.onClick.AddListener(OnClickBuy);
        _buyRedDot = GetGameObject("GoOther/BtnBuy/dot");
        // The dot stays hidden until UpdateView asks the model whether a purchase is needed.
        _buyRedDot.SetActiveExt(false);

        _textBtnBuy = GetComponent<Text>("GoOther/BtnBuy/Text");

        _btnGetOne = GetComponent<Button>("GoLeft/GoOneBox/BtnGetOne");
        _btnGetOne.onClick.AddListener(OnClickGetOne);
        _goBtnGetOneTip = GetGameObject("GoLeft/GoOneBox/BtnGetOne/tip");

        _btnGetDays = GetComponent<Button>("GoLeft/GoDayGet/BtnGetDay");
        _btnGetDays.onClick.AddListener(OnClickGetDays);
        _goBtnGetDaysTip = GetGameObject("GoLeft/GoDayGet/BtnGetDay/tip");
  
        _btnRequestBox = GetComponent<Button>("GoLeft/BtnRequestBox");
        _btnRequestBox.onClick.AddListener(OnClickRequestBox);

        _textOneDesc = GetComponent<Text>("GoLeft/GoOneBox/TextOneDesc");
        _textBoxDaysDesc = GetComponent<Text>("GoLeft/TextBoxDaysDesc");

        _rewardItem1.go = GetGameObject("GoLeft/GoDayGet/GoItem1");
        _rewardItem2.go = GetGameObject("GoLeft/GoDayGet/GoItem2");

        _goTextDesc1 = GetGameObject("GoLeft/TextDesc1");

        //文案
        GetComponent<Text>("GoLeft/TextMyBox").text = LanguageManager.GetWord(530052);
        GetComponent<Text>("GoLeft/GoOneBox/TextOneTitle").text = LanguageManager.GetWord(530053);
        GetComponent<Text>("GoLeft/GoDayGet/TextDayTitle").text = LanguageManager.GetWord(530054);
        GetComponent<Text>("GoOther/TextOther").text = LanguageManager.GetWord(530051);
        GetComponent<Text>("GoLeft/TextDesc1").text = LanguageManager.GetWord(530016);
        GetComponent<Text>("GoLeft/TextDesc2").text = LanguageManager.GetWord(530018);
        GetComponent<Text>("GoLeft/BtnRequestBox/Text").text = LanguageManager.GetWord(530017);
        GetComponent<Text>("GoLeft/BtnTip/Text").text = LanguageManager.GetWord(530019);
    }

    protected override void OnVisible()
    {
        AddListener();
        // The reply comes back as OnMarryBoxDataUpdate, which is why AddListener runs first.
        model.MsgRequestLoverBox();

        // A LoverID of 0 means no lover; no appearance request is sent, so no lover model is
        // built.
        if (ModelManager.Get<LoveModel>().LoverID > 0)
        {
            ControlManager.Get<EquipControl>().MsgPlayerViewRequest((uint)ModelManager.Get<LoveModel>().LoverID);
        }

        //个人的
        List<int> configs = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(390001).ConstList, ',');
        _textOneDesc.text = string.Format(LanguageManager.GetWord(530043), configs[1]);

        //仙娃的
        List<List<int>> configs2 = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(390003).ConstList);
        if (configs2.Count > 1)
        {
            _rewardItem1.templateId = configs2[0][0];
            _rewardItem1.SetText(configs2[0][1].ToString());
            _rewardItem2.templateId = configs2[1][0];
            _rewardItem2.SetText(configs2[1][1].ToString());
        }
    }

    protected override void OnInvisible()
    {
        RemoveListener();

        // The model exists only after a player-view response, so dispose is skipped when none was
        // built.
        if (null != _roleDisplay.uiModel)
        {
            _roleDisplay.Dispose();
        }

        // The key includes the player ID, so each character on the device keeps its own value.
        string posKey = string.Format("{0}_buyLoverBox", RoleControl.SelfPlayerID);
        int buyLoverBoxKey = PlayerPrefs.GetInt(posKey, 0);
        // Year times 1000 plus day-of-year gives a day number that grows over time, because
        // day-of-year never reaches 1000; a stored value below it means the key was written on an
        // earlier UTC day.
        int temp = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
        if (buyLoverBoxKey < temp)
        {
            // The key is written and the dot hidden only when the model reports that the box still
            // needs buying.
            if (model.IsNeedToBuyLoverBox())
            {
                PlayerPrefs.SetInt(posKey,temp);
                _buyRedDot.SetActiveExt(false);
            }
        }
    }

    public override void OnDispose()
    {
        if (null != _roleDisplay.uiModel)
        {
            _roleDisplay.Dispose();
        }
    }

    void AddListener()
    {
        EventManager.Regist(EventEnum.OnMarryBoxDataUpdate, OnMarryBoxDataUpdate);
        EventManager.Regist(EventEnum.OnMsgPlayerViewResponse, OnMsgPlayerViewResponse);
    }

    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnMarryBoxDataUpdate, OnMarryBoxDataUpdate);
        EventManager.UnRegist(EventEnum.OnMsgPlayerViewResponse, OnMsgPlayerViewResponse);
    }

    void OnMarryBoxDataUpdate(object obj)
    {
        // Only an active view redraws; otherwise the event is ignored.
        if (isActive)
        {
            UpdateView();
        }
    }

    void OnMsgPlayerViewResponse(object obj)
    {
        if (isActive)
        {
            // The payload is expected to be a MsgPlayerViewResponse; its view_data is kept for
            // AddOtherModel.
            MsgPlayerViewResponse resp = obj as MsgPlayerViewResponse;
            _playerStruct = resp.view_data;
            AddOtherModel();
        }
    }

    void OnClickBoxTip()
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001003), LanguageManager.GetWord(530036));
    }

    void OnClickBuy()
    {
        // Without a lover, each action shows error 950019 and sends nothing.
        if (ModelManager.Get<LoveModel>().LoverID == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950019));
            return;
        }

        // The buy request is sent only from the confirm callback; cancel passes null, so it does
        // nothing.
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(530021), () =>
        {
            model.MsgRequestBuyLoverBox();
        }, null);
    }

    void OnClickGetOne()
    {
        if (ModelManager.Get<LoveModel>().LoverID == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950019));
            return;
        }

        if (model.IsMarryBoxCanGetOnce())
        {
            // Argument 1 is the one-time claim; OnClickGetDays sends 2 for the daily claim.
            model.MsgRequestLoverReward(1);
        }
    }

    void OnClickGetDays()
    {
        if (ModelManager.Get<LoveModel>().LoverID == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950019));
            return;
        }

        if (model.IsMarryBoxCanGetDaily())
        {
            model.MsgRequestLoverReward(2);
        }
    }

    void OnClickRequestBox()
    {
        if (ModelManager.Get<LoveModel>().LoverID == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950019));
            return;
        }

        // Requests are allowed while the count already sent is below const 390004; at or above it,
        // error 950017 is shown instead.
        if (model.marryBoxData.notice_lover_num < ConfigManager.GetConfig<ConfigConstconfig>(390004).ConstValue)
        {
            model.MsgRequestNoticeLoverBox();
            QuickTips.ShowMsg(LanguageManager.GetWord(530006));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950017));
        }
    }

    /// <summary>
    /// 更新界面数据
    /// </summary>
    void UpdateView()
    {
        // marryBoxData stays null until the first server reply, so nothing is drawn before then.
        if (model.marryBoxData == null)
        {
            return;
        }
        SetBtnGray(_btnGetOne.gameObject, _goBtnGetOneTip, !model.IsMarryBoxCanGetOnce());
        SetBtnGray(_btnGetDays.gameObject, _goBtnGetDaysTip, !model.IsMarryBoxCanGetDaily());
        //可赠送天数
        int leftTick = (int)model.marryBoxData.mine_over_tick - Util.GetServerTime();
        double restDays = 0;
        if (leftTick > 0)
        {
            // Partial days round up: 90000 seconds is 1.04 days and displays as 2.
            restDays = Math.Ceiling(leftTick / 86400.0);
           _goTextDesc1.SetActive(false);
            // While the own box still has time, the request button and its hint are hidden; once
            // it runs out, both return.
            _btnRequestBox.SetActive(false);
        }
        else
        {
            _goTextDesc1.SetActive(true);
            _btnRequestBox.SetActive(true);
        }
        _textBoxDaysDesc.text = string.Format(LanguageManager.GetWord(530014), restDays);
        int leftTick2 = (int)model.marryBoxData.lover_over_tick - Util.GetServerTime();
        double restDays2 = 0;
        // The lover's box uses the same rounding, and the buy button's label switches between
        // words 530027 and 530026 depending on whether time is left.
        if (leftTick2 > 0)
        {
            restDays2 = Math.Ceiling(leftTick2 / 86400.0);
            _textBtnBuy.text = LanguageManager.GetWord(530027);
        }
        else
        {
            _textBtnBuy.text = LanguageManager.GetWord(530026);
        }
        _textBoxDesc.text = string.Format(LanguageManager.GetWord(530015), restDays2);

        // With a lover, the placeholder images are hidden and the lover's name is shown. Without
        // one, this branch overrides the earlier results: both claim buttons are forced grey and
        // the own days are shown as 0.
        if (ModelManager.Get<LoveModel>().LoverID > 0)
        {
            _goManImg.SetActive(false);
            _goFemaleImg.SetActive(false);
            _textManName.text = ModelManager.Get<LoveModel>().LoverName;
        }
        else
        {
            // The placeholder shows imgRole2 when the player's sex is 1 and imgRole1 when it is 0.
            _goManImg.SetActive(ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex == 1);
            _goFemaleImg.SetActive(ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex == 0);
            _textManName.text = LanguageManager.GetWord(530044);
            SetBtnGray(_btnGetOne.gameObject, _goBtnGetOneTip, true);
            SetBtnGray(_btnGetDays.gameObject, _goBtnGetDaysTip, true);
            _textBoxDaysDesc.text = string.Format(LanguageManager.GetWord(530014), 0);
        }

        _buyRedDot.SetActiveExt(model.IsNeedToBuyLoverBox());
    }

    /// <summary>
    /// A button and its tip are always in opposite states: a grey button hides its tip, and an
    /// enabled one shows it.
    /// </summary>
    void SetBtnGray(GameObject btn, GameObject tip, bool isGray)
    {
        btn.SetGray(isGray);
        tip.SetActive(!isGray);

        
        if (isGray)
        {
            // The button needs a child named "Text" with an Outline component, or this lookup
            // throws.
            btn.transform.FindChild("Text").GetComponent<Outline>().effectColor = ColorUtil.HtmlColorToUnityColor("6D6060FF");
        }
        else
        {
            btn.transform.FindChild("Text").GetComponent<Outline>().effectColor = ColorUtil.HtmlColorToUnityColor("2A9070FF");
        }
    }

    public void AddOtherModel()
    {

        int modelId = _playerStruct.body_data.model_id;
        int career = ConfigManager.GetConfig<ConfigCareerconfig>(modelId).ModelId;
        int holyId = _playerStruct.body_data.holy_id;
        int fashionId = _playerStruct.body_data.using_fashion_data.fashion_id;
        int wingId = _playerStruct.body_data.wing_id;
        int weaponId = _playerStruct.body_data.god_weapon_id;

        // The appearance data comes entirely from the server's body_data for the lover.
        PlayerFashionData fashionData = PlayerFashionData.GetPlayerFashionDataInstance(_playerStruct.body_data);

        _roleDisplay.ShowCompleteBody(fashionData,
           650, 490, new Vector3(), true, 1f, true, 180f, 0f);

       
    }
}
