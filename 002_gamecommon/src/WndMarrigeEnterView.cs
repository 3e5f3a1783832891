/*
 * Shows the wedding invitation stored in MarryModel.marrigeEnterData. OnShow fills the time line,
 * both partner names and head icons, and greys the get button when the local player is one of the
 * couple. Clicking a partner's head opens a private chat menu unless that partner is the local
 * player. The enter button checks the scene and transfer state, then sends the enter request only
 * once the slot's start time of day has been reached on the server clock.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndMarrigeEnterView : WndBase
{
    private MarryModel model;
    private Button _closeBtn;
    private Button _btnGet;
    private Button _btnEnter;
    private Text _textTime;
    private Text _textTip;
    private Text _textPlayerA;
    private Text _textPlayerB;
    private Image _imgPlayerA;
    private Image _imgPlayerB;
    /// <summary>
    /// isInCd and getTimer are not read or written anywhere in this class.
    /// </summary>
    private bool isInCd = false;
    private int getTimer = 0;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        model = ModelManager.Get<MarryModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("close");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _btnGet = GetComponent<Button>("getBtn");
        _btnGet.onClick.AddListener(OnBtnGetClickHandler);
        _btnEnter = GetComponent<Button>("enterBtn");
        _btnEnter.onClick.AddListener(OnBtnEnterClickHandler);
        _textTime = GetComponent<Text>("textTime");
        _textTip = GetComponent<Text>("textTip");
        _textPlayerA = GetComponent<Text>("textPlayerA");
        _textPlayerB = GetComponent<Text>("textPlayerB");
        _imgPlayerA = GetComponent<Image>("imgHeadABg/imgMask/imgHead");
        _imgPlayerB = GetComponent<Image>("imgHeadBBg/imgMask/imgHead");
        GetComponent<Button>("imgHeadABg").onClick.AddListener(OnClickPlayerA);
        GetComponent<Button>("imgHeadBBg").onClick.AddListener(OnClickPlayerB);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Throws if the key has no config, since starttime is read without a null check.
        var configWeddingdate = ConfigManager.GetConfig<ConfigWeddingdate>(model.marrigeEnterData.key);

        // Month and day come from the local DateTime.Today, while the hour comes from the slot's
        // start time.
        var time = string.Format(LanguageManager.GetWord(1001367)
                                 , System.DateTime.Today.Month
                                 , System.DateTime.Today.Day
                                 , Util.FormatTime(configWeddingdate.starttime, TimeFormatType.Hour_Min_EX));
        _textTime.text = string.Format(LanguageManager.GetWord(70105)
                                       , model.marrigeEnterData.nameA
                                       , model.marrigeEnterData.nameB
                                       , time);
        _textPlayerA.text = model.marrigeEnterData.nameA;
        _textPlayerB.text = model.marrigeEnterData.nameB;
        HeaderUtil.SetHeadIcon(_imgPlayerA, model.marrigeEnterData.modelIdA, ImageShape.Square, SetImgSize.NotSetSize, 0);
        HeaderUtil.SetHeadIcon(_imgPlayerB, model.marrigeEnterData.modelIdB, ImageShape.Square, SetImgSize.NotSetSize, 0);
        // The get button is only greyed. OnBtnGetClickHandler repeats the same participant check
        // to actually block the request.
        if (model.marrigeEnterData.playerIdA == RoleControl.SelfPlayerID
            || model.marrigeEnterData.playerIdB == RoleControl.SelfPlayerID)
        {
            _btnGet.SetGray(true);
        }
        else
        {
            _btnGet.SetGray(false);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void OnCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    private void OnClickPlayerA()
    {
        // The local player cannot open a menu on their own head.
        if (model.marrigeEnterData.playerIdA == RoleControl.SelfPlayerID)
        {
            return;
        }
        RoleListMenuInfo info = new RoleListMenuInfo();
        info.playerId = model.marrigeEnterData.playerIdA;
        info.name = model.marrigeEnterData.nameA;
        info.modelId = model.marrigeEnterData.modelIdA;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, info, RoleListMenuItem.PrivateChat);
    }

    private void OnClickPlayerB()
    {
        if (model.marrigeEnterData.playerIdB == RoleControl.SelfPlayerID)
        {
            return;
        }
        RoleListMenuInfo info = new RoleListMenuInfo();
        info.playerId = model.marrigeEnterData.playerIdB;
        info.name = model.marrigeEnterData.nameB;
        info.modelId = model.marrigeEnterData.modelIdB;
        WndRoleListMenu.ShowMenu(DisplayMenuType.Chat, info, RoleListMenuItem.PrivateChat);
    }

    private void OnBtnGetClickHandler()
    {
        if (model.marrigeEnterData.playerIdA == RoleControl.SelfPlayerID 
            || model.marrigeEnterData.playerIdB == RoleControl.SelfPlayerID)
        {
            return;
        }
        model.MsgRequestApplyInviteWedding(model.marrigeEnterData.key);
    }

    private void OnBtnEnterClickHandler()
    {
        // Entering is ignored while already in the wedding scene, and no message is shown.
        if (SceneControl.IsInMarryScene)
        {
            return;
        }

        if (!SceneControl.CanTransfer())
        {
            QuickTips.ShowErrorMsg(1018);
            return;
        }

        var configWeddingdate = ConfigManager.GetConfig<ConfigWeddingdate>(model.marrigeEnterData.key);
        var nowDateTime = Util.GetServerDataTime();
        var todayZeroDateTime = Util.CovertDateTimeInt(new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day));
        var nowSecond = Util.GetServerTime();
        // Entry is allowed from the start second onward. For example, starttime 43200 at 43000
        // seconds past midnight shows error 540124.
        if (configWeddingdate.starttime <= (nowSecond - todayZeroDateTime))
        {
            model.MsgRequestEnterwWedding();
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetError(540124));
        }
    }
}

/// <summary>
/// Plain data holder read by the enter view and the notice item. key is a ConfigWeddingdate ID.
/// </summary>
public class MarrigeEnterData
{
    public int key;
    /// <summary>
    /// uint player IDs are compared with RoleControl.SelfPlayerID to detect the local player.
    /// </summary>
    public uint playerIdA;
    public uint playerIdB;
    public int modelIdA;
    public int modelIdB;
    public string nameA;
    public string nameB;
}
