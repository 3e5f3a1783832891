/*
 * Shows an NPC dialogue for either the singing contest or the beauty contest, with a text and four
 * buttons whose labels and click handlers depend on the contest. Show sets the contest type before
 * making the window visible. OnShow then registers for that contest's join state, sets the
 * dialogue text, builds the labels and binds the handlers that Init stored per type in
 * btnCallbackDic. The first button's label depends on whether the player has joined, and the
 * join-change callbacks update it through the HasJoinSing and HasJoinBeauty setters. Button 0
 * opens either the player's own entry or the record or upload window, button 1 opens the
 * competitor list, button 2 the schedule window and button 3 a popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndSingNpcTalk:WndBase
{
    private Button _closeBtn;
    private Text _contentText;
    private List<GameObject> _btnList;
    /// <summary>
    /// Holds four label Texts, for btn0 to btn3 in order. UpdateBtnText needs GetBtnStrs to return
    /// at least that many strings.
    /// </summary>
    private List<Text> _btnTxtList = new List<Text>();
    private List<UIButton> _listenersList;

    private SingModel _model;
    private SpecialActivityType _type;
    /// <summary>
    /// For each contest type, the four click handlers in button order. It is filled once in Init by
    /// RegiestBtnClickCallback.
    /// </summary>
    private Dictionary<SpecialActivityType, List<Action<GameObject>>> btnCallbackDic; 

    private bool _hasJoinSing;
    private bool _hasJoinBeauty;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<SingModel>();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;

        // Built in Init, before any OnShow, because UpdateBtnCallback looks handlers up in this
        // dictionary.
        RegiestBtnClickCallback();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = this.GetComponent<Button>("Panel/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _contentText = this.GetComponent<Text>("Panel/scrollRect/Text");

        _btnTxtList = new List<Text>();
        for (int i = 0; i < 4; i++)
        {
            _btnTxtList.Add(this.GetComponent<Text>(string.Format("Panel/btnGrid/btn{0}/Text", i)));
        }

        _btnList = new List<GameObject>();
        _listenersList = new List<UIButton>();

        List<Action<GameObject>> callbackList = new List<Action<GameObject>>();
        callbackList.Add(OnSingBtn0Click);
        callbackList.Add(OnSingBtn1Click);
        callbackList.Add(OnSingBtn2Click);
        callbackList.Add(OnSingBtn3Click);
        for (int i = 0; i < 4; i++)
        {
            _btnList.Add(GetGameObject("Panel/btnGrid/btn" + i));
            // Only the UIButton components are kept; their _onClick is assigned per type by
            // UpdateBtnCallback each time the window is shown.
            _listenersList.Add(UIButton.Get(_btnList[i].gameObject));
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The order matters: OnShowByType loads the join flag that UpdateBtnText reads for the
        // first label.
        OnShowByType();
        UpdateBtnText();
        UpdateBtnCallback();
    }

    #region properties

    /// <summary>
    /// Setting either flag rebuilds all four labels, so a join change while the window is open
    /// shows at once.
    /// </summary>
    public bool HasJoinSing
    {
        get { return _hasJoinSing; }
        set 
        { 
            _hasJoinSing = value;
            UpdateBtnText();
        }
    }
    
    public bool HasJoinBeauty
    {
        get { return _hasJoinBeauty; }
        set
        {
            _hasJoinBeauty = value;
            UpdateBtnText();
        }
    }

    #endregion

    private void UpdateBtnText()
    {
        var strList = GetBtnStrs();
        for (int i = 0; i < _btnTxtList.Count;i++ )
        {
            _btnTxtList[i].text = strList[i];
        }
    }

    private void UpdateBtnCallback()
    {
        // The lookup expects _type to be Sing or Beauty, the only two keys in the dictionary.
        var list = btnCallbackDic[_type];
        for (int i = 0; i < _listenersList.Count;i++ )
        {
            _listenersList[i]._onClick = list[i];
        }
    }

    private void OnJoinSingChange(object obj)
    {
        HasJoinSing = _model.hasJoinSingActivity;
    }
    
    public void Show(SpecialActivityType type)
    {
        // The type must be set before IsVisible so that OnShow sees it.
        _type = type;
        IsVisible = true;
    }

    #region regist handles

    protected override void OnHide()
    {
        base.OnHide();
        // Unregisters by the current _type. This matches what OnShow registered as long as _type
        // has not changed in between.
        OnHideByType();
    }

    #endregion

    #region popview

    private void OnShowByType()
    {
        switch (_type)
        {
            case SpecialActivityType.Sing:
                SingOnShow();
                break;
            case SpecialActivityType.Beauty:
                BeautyOnShow();
                break;
        }
    }

    private void OnHideByType()
    {
        switch (_type)
        {
            case SpecialActivityType.Sing:
                SingOnHide();
                break;
            case SpecialActivityType.Beauty:
                BeautyOnHide();
                break;
        }
    }

    /*-------------------------------歌唱大赛-----------------------------------*/
    private void SingOnShow()
    {
        CommonDataManager.Regist(CommonDataEnum.SingJoinCompetition, OnJoinSingChange);
        _contentText.text = LanguageManager.GetWord(110019);
        // Writes the field instead of the property, because OnShow calls UpdateBtnText right after
        // this.
        _hasJoinSing = _model.hasJoinSingActivity;
    }

    private void SingOnHide()
    {
        CommonDataManager.UnRegist(CommonDataEnum.SingJoinCompetition, OnJoinSingChange);
    }
    /*-------------------------------歌唱大赛-----------------------------------*/


    /*-------------------------------淑女大赛-----------------------------------*/
    private void BeautyOnShow()
    {
        CommonDataManager.Regist(CommonDataEnum.BeautyJoinCompetition, OnBeautyJoinChange);
        _contentText.text = LanguageManager.GetWord(140012);
        _hasJoinBeauty = BeautyUtil.hasJoin;
    }

    private void BeautyOnHide()
    {
        CommonDataManager.UnRegist(CommonDataEnum.BeautyJoinCompetition, OnBeautyJoinChange);
    }

    private void OnBeautyJoinChange(object obj)
    {
        HasJoinBeauty = BeautyUtil.hasJoin;
    }
    /*-------------------------------淑女大赛-----------------------------------*/

    #endregion

    private List<string> GetBtnStrs()
    {
        switch (_type)
        {
            case SpecialActivityType.Sing:
                return GetSingBtnStrs();
            case SpecialActivityType.Beauty:
                return GetBeautyStrs();
            default:
                return GetSingBtnStrs();
        }
    }

    private List<string> GetBeautyStrs()
    {
        List<string> list = new List<string>();
        if (_hasJoinBeauty)
        {
            list.Add(LanguageManager.GetWord(1000314));
        }
        else
        {
            list.Add(LanguageManager.GetWord(1001975));
        }
        // The second label depends on whether the beauty application activity is open. The last
        // two labels are always the same.
        if (GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId))
        {
            list.Add(LanguageManager.GetWord(1001976));
        }
        else
        {
            list.Add(LanguageManager.GetWord(1001977));
        }
        list.Add(LanguageManager.GetWord(1001978));
        list.Add(LanguageManager.GetWord(1001979));

        return list;
    }

    private List<string> GetSingBtnStrs()
    {
        List<string> list = new List<string>();
        if (_hasJoinSing)
        {
            list.Add(LanguageManager.GetWord(1000314));
        }
        else
        {
            list.Add(LanguageManager.GetWord(1001975));
        }
        // The same layout as the beauty labels, but activity 35 decides the second label.
        if (GameActivityManager.IsOpen(35))
        {
            list.Add(LanguageManager.GetWord(1001976));
        }
        else
        {
            list.Add(LanguageManager.GetWord(1001977));
        }
        list.Add(LanguageManager.GetWord(1001978));
        list.Add(LanguageManager.GetWord(1001979));
        
        return list;
    }

    #region beauty btn click

    private void OnBeautyBtn0Click(GameObject go)
    {
        // These checks are skipped when Define._isTest is set. Otherwise the player needs level 30
        // and an open application activity, and a player whose sex value is 0 is refused.
        if (!Define._isTest)
        {
            if (RoleControl.SelfData.SyncData.player.level < 30)
            {
                QuickTips.ShowErrorMsg(620000);
                return;
            }
            if (!GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId))
            {
                QuickTips.ShowErrorMsg(620001);
                return;
            }
            if (RoleControl.SelfData.SyncData.player.sex == 0)
            {
                QuickTips.ShowMsg(140021);
                return;
            }
        }

        // A player who has joined gets their own entry requested with isSelf set to true; others
        // get the upload window. The NPC window closes in both cases.
        if (BeautyUtil.hasJoin)
        {
            WndBeautyCampaign.isSelf = true;
            ModelManager.Get<BeautyModel>().MsgBeautyShowCompetitorRequest(RoleModel.PlayerId);
        }
        else
        {
            ViewManager.Get<WndBeautyUpload>().IsVisible = true;
        }
        IsVisible = false;
    }

    private void OnBeautyBtn1Click(GameObject go)
    {
        ViewManager.Get<WndBeautyList>().IsVisible = true;
        IsVisible = false;
    }

    private void OnBeautyBtn2Click(GameObject go)
    {
        ViewManager.Get<WndSingSchedule>().ShowBeauty();
    }

    private void OnBeautyBtn3Click(GameObject go)
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001980), LanguageManager.GetWord(140009), false, null);
    }
    #endregion

    #region sing btn click

    private void OnSingBtn0Click(GameObject go)
    {
        // Same gate as the beauty button without the sex check, using level 30 and activity 35.
        if (!Define._isTest)
        {
            if (RoleControl.SelfData.SyncData.player.level < 30)
            {
                QuickTips.ShowErrorMsg(580000);
                return;
            }
            if (!GameActivityManager.IsOpen(35))
            {
                QuickTips.ShowErrorMsg(580001);
                return;
            }
        }

        // A player who has joined gets their own entry requested with isSelf set to true; others
        // get the record window. This dialogue closes either way.
        if (HasJoinSing)
        {
            WndSingCampaign.isSelf = true;
            _model.MsgShowCompetitorRequest(RoleModel.PlayerId);
        }
        else
        {
            ViewManager.Get<WndSingRecord>().IsVisible = true;
        }
        IsVisible = false;
    }

    private void OnSingBtn1Click(GameObject go)
    {
        ViewManager.Get<WndSingList>().IsVisible = true;
        IsVisible = false;
    }

    private void OnSingBtn2Click(GameObject go)
    {
        ViewManager.Get<WndSingSchedule>().ShowSing();
    }

    private void OnSingBtn3Click(GameObject go)
    {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001980), LanguageManager.GetWord(110016), false, null);
    }
    #endregion

    private void RegiestBtnClickCallback()
    {
        btnCallbackDic = new Dictionary<SpecialActivityType, List<Action<GameObject>>>();
        btnCallbackDic.Add(SpecialActivityType.Sing,new List<Action<GameObject>>(){OnSingBtn0Click, OnSingBtn1Click, OnSingBtn2Click, OnSingBtn3Click});
        btnCallbackDic.Add(SpecialActivityType.Beauty, new List<Action<GameObject>>() { OnBeautyBtn0Click, OnBeautyBtn1Click, OnBeautyBtn2Click, OnBeautyBtn3Click });
    }
}
