/*
 * Shows a top-layer team-invite confirmation with a title, body text, confirm and cancel buttons
 * and a checkbox. Callers use ShowConfirm, which passes the text, the inviter id and the callbacks
 * to SetInfo on the shared window instance. Refresh then copies the stored text into the labels.
 * Either button runs its callback if one is set and hides the window. OnHide then adds the inviter
 * id to the team model's RefuseList when the checkbox is ticked.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndInviteTeamConfirm : WndBase
{
    private Button _btnOk;
    private Button _btnCancel;

    private Text _txtTitle;

    private Text _txtCancel;
    private Text _txtSure;

    private Text _txtContent;
    public CheckMarkHelper _checker;

    GridScroller _scroller;

    private Action _sureCallback;
    private Action _cancelCallback;
    private ConfirmTickType _confirmTickType;

    private string _title = "";
    private string _content = "";
    private UInt32 _playerId;
    TeamModel _teamModel;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        // The team model is fetched once here and read again in OnHide for the refuse list.
        _teamModel = ModelManager.Get<TeamModel>();
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    protected override void InitUI()
    {
        _btnOk = GetComponent<Button>("btnOk");
        _btnCancel = GetComponent<Button>("btnCalcel");
        _txtTitle = GetComponent<Text>("txtTitle");
        _txtContent = GetComponent<Text>("txtContent");
        _txtCancel = GetComponent<Text>("btnCalcel/Text");
        _txtSure = GetComponent<Text>("btnOk/Text");

        // The checkbox starts unticked, and its handler does nothing. Its state is read only when
        // the window hides.
        _checker = new CheckMarkHelper(_go.Search("checker"), OnCheckClickHandler) { IsOn = false };

        InitEvent();
    }
    private void OnCheckClickHandler(bool isCheck)
    {

    }
    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    private void Refresh()
    {
        _txtTitle.text = _title;
        _txtContent.text = _content;
        _txtSure.text = LanguageManager.GetWord(1000041);
        _txtCancel.text = LanguageManager.GetWord(1000040);
    }

    private void InitEvent()
    {
        _btnOk.onClick.AddListener(SureBtnClickHandler);
        _btnCancel.onClick.AddListener(CancelBtnClickHandler);
    }

    private void SureBtnClickHandler()
    {
        if (_sureCallback != null)
        {
            _sureCallback();
        }
        this.IsVisible = false;
    }

    private void CancelBtnClickHandler()
    {
        if (_cancelCallback != null)
        {
            _cancelCallback();
        }
        this.IsVisible = false;
    }
    protected override void OnHide()
    {
        // This runs whichever button closed the window, since both hide it. A ticked box records
        // the inviter id once, with Contains keeping duplicates out. The box is then reset so the
        // next invite starts unticked.
        if (!_teamModel.RefuseList.Contains(_playerId) && _checker.IsOn)
            _teamModel.RefuseList.Add(_playerId);
        _checker.IsOn = false;
        base.OnHide();
    }

    public void SetInfo(string title, string content, UInt32 inviteId, Action sureCallback, Action cancelCallback = null, ConfirmTickType confirmTickType = ConfirmTickType.Cancel)
    {
        _title = title;
        _content = content;
        _sureCallback = sureCallback;
        _cancelCallback = cancelCallback;
        _confirmTickType = confirmTickType;
        _playerId = inviteId;
        // If the window is already open with a live GameObject, the new text and callbacks replace
        // the old ones at once. Otherwise the window is shown, and the Refresh call in OnShow puts
        // the stored text in place.
        if (this.IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            this.IsVisible = true;
        }
    }

    /// <summary>
    /// 显示通用确认窗口
    /// </summary>
    public static void ShowConfirm(string title, string content, UInt32 inviteId, Action sureCallback, Action cancelCallback = null, ConfirmTickType confirmTickType = ConfirmTickType.Cancel)
    {
        ViewManager.Get<WndInviteTeamConfirm>().SetInfo(title, content, inviteId, sureCallback, cancelCallback, confirmTickType);
    }
}
