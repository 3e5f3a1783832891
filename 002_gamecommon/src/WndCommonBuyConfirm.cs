/*
 * Shows a shared confirm dialog that can remember a "do not remind again" choice per caller key.
 * Confirm or SetInfo stores the text and callbacks, then either shows the window (OnShow calls
 * Refresh) or refreshes it if it is already open. Confirming with the box ticked marks the key in
 * dicNoNotice. Later SetInfo calls for that key then run the confirm callback at once and never
 * show the dialog. The memory lasts as long as this window instance and is never cleared here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 购买公用框
/// </summary>
public class WndCommonBuyConfirm : WndBase
{
    private Button _btnClose;
    private Button _btnCheck;
    private Button _btnOk;
    private Button _btnCancel;
    private GameObject _goImgCheck;
    private Text _txtTitle;
    private Text _txtContent;

    /// <summary>
    /// Key of the current request, and the suppression entry written on confirm.
    /// </summary>
    private string _type = "";
    private string _title = "";
    private string _content = "";
    private System.Action _sureCallback;
    private System.Action _cancelCallback;
    private bool _isCheck = false;
    /// <summary>
    /// key → true once the user has confirmed with the box ticked. No entry is ever set back to
    /// false in this class.
    /// </summary>
    Dictionary<string, bool> dicNoNotice = new Dictionary<string, bool>();

    public override void Init()
    {
        base.Init();

        wndType = WndType.NoBg;
        // Placed on the top popup layer so it covers other windows.
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        //btn
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _btnClose.onClick.AddListener(OnClickClose);
        _btnOk = GetComponent<Button>("btnConfirm");
        _btnOk.onClick.AddListener(OnClickOk);
        _btnCancel = GetComponent<Button>("btnCancel");
        _btnCancel.onClick.AddListener(OnClickCancel);
        _btnCheck = GetComponent<Button>("focusTip");
        _btnCheck.onClick.AddListener(OnClickCheck);
        _goImgCheck = GetGameObject("focusTip/checkmark");
        //text
        _txtContent = GetComponent<Text>("content");
        _txtTitle = GetComponent<Text>("title");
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
        // The tick box is reset every time the dialog is shown or refilled, so suppression must be
        // chosen again each time.
        _isCheck = false;
        _goImgCheck.SetActive(false);
    }

    private void OnClickClose()
    {
        // Closing skips the cancel callback, unlike the cancel button.
        IsVisible = false;
    }

    private void OnClickOk()
    {
        if (_sureCallback != null)
        {
            // The callback runs before the window hides and before the tick is recorded. A
            // callback that opens the dialog again for the same key therefore still sees it
            // unsuppressed.
            _sureCallback();
        }
        IsVisible = false;

        if (_isCheck)
        {
            if (dicNoNotice.ContainsKey(_type))
            {
                dicNoNotice[_type] = true;
            }
            else
            {
                dicNoNotice.Add(_type, true);
            }
        }   
    }

    private void OnClickCancel()
    {
        if (_cancelCallback != null)
        {
            _cancelCallback();
        }

        IsVisible = false;
    }

    private void OnClickCheck()
    {
        _isCheck = !_isCheck;
        _goImgCheck.SetActive(_isCheck);
    }

    public void SetInfo(string key, string content, System.Action sureCallback, System.Action cancelCallback = null, string title = null)
    {
        if (title == null)
        {
            title = LanguageManager.GetWord(1000042);
        }

        // The confirm callback must not be null here, since a suppressed key invokes it directly.
        if (dicNoNotice.ContainsKey(key) && dicNoNotice[key])
        {
            sureCallback();
            return;
        }

        // If the dialog is already open, the earlier callbacks are replaced without being called.
        _type = key;
        _title = title;
        _content = content;
        _sureCallback = sureCallback;
        _cancelCallback = cancelCallback;
        // CachedGo is checked because Refresh needs the UI built by InitUI.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
        
    }

    public static void Confirm(string key, string content, System.Action sureCallback, System.Action cancelCallback = null, string title = null)
    {
        // SetInfo applies the same default, so the title is filled here only as an early default.
        if (title == null)
        {
            title = LanguageManager.GetWord(1000042);
        }

        ViewManager.Get<WndCommonBuyConfirm>().SetInfo(key,content,sureCallback,cancelCallback,title);
    }
}
