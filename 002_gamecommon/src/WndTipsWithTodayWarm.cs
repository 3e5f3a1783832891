/*
 * Confirmation dialog that can be suppressed per player and key. Show stores the text and
 * callbacks, then reads a saved time stored under "playerId-key". If server time has not passed
 * that time, skipCallback runs instead and the window stays hidden. Confirm and cancel run their
 * callback, save the suppression time when the remind box is on, and hide; the close button only
 * hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndTipsWithTodayWarm : WndBase
{
    Text _txtContent;

    CheckBox _checkBox;
    string _content;
    string _key;
    bool _isSelectedRemind;

    System.Action _sureCallback;
    System.Action _cancleCallback;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject closeGo = GetGameObject("tipPanel/CommonCloseBtn");
        UIButton.Get(closeGo)._onClick = CloseBtnClickHandler;

        GameObject confirmGo = GetGameObject("tipPanel/btnConfirm");
        UIButton.Get(confirmGo)._onClick = SureBtnClickHandler;

        GameObject cancelGo = GetGameObject("tipPanel/btnCancel");
        UIButton.Get(cancelGo)._onClick = CancleBtnClickHandler;

        _txtContent = GetComponent<Text>("tipPanel/content");


        GameObject remindCheckBoxGo = GetGameObject("tipPanel/focusTip");
        _checkBox = new CheckBox(remindCheckBoxGo, false, false);
        _checkBox.valueChangeCallback = CheckBoxValueChangeCallCallback;
    }

    protected override void OnShow()
    {
        base.OnShow();

        _txtContent.text = _content;
        _checkBox.SetSelect(_isSelectedRemind);
    }

    /// <summary>
    /// A missing saved value reads as 0, so the window shows for any positive server time.
    /// skipCallback is called without a null check, so callers must pass one whenever a saved time
    /// may apply.
    /// </summary>
    public void Show(string content, string key, System.Action sureCallback, System.Action cancleCallback, System.Action skipCallback, bool defaultSelectRemind=false)
    {
        _content = content;
        _key = key;
        _sureCallback = sureCallback;
        _cancleCallback = cancleCallback;
        _isSelectedRemind = defaultSelectRemind;

        // Example key: player 1001 with key "shop" reads "1001-shop", so each player keeps a
        // separate setting.
        int todayWarmTime = LocalSaveUtil.GetLocalDateToInt(string.Format("{0}-{1}",RoleControl.SelfPlayerID,_key),0);
        int curServerTime = Util.GetServerTime();
        bool skipWnd = curServerTime <= todayWarmTime;

        if (skipWnd)
        {
            skipCallback();
            return;
        }

        IsVisible = true;
    }

    void CloseBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    void CancleBtnClickHandler(GameObject go)
    {

        if (_cancleCallback != null)
        {
            _cancleCallback();
        }

        // Writes only while _isSelectedRemind, which the checkbox callback keeps updated, is true.
        // The stored value is whatever GetUtcTimeByHourAndMin returns for 23:59:59, so later Show
        // calls skip the window until server time passes it.
        if(_isSelectedRemind)
            LocalSaveUtil.SetLocalDateToInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, _key), _checkBox.select ? Util.GetUtcTimeByHourAndMin(23, 59, 59) : 0);

        IsVisible = false;
    }

    void SureBtnClickHandler(GameObject go)
    {
        if (_sureCallback != null)
        {
            _sureCallback();
        }

        if (_isSelectedRemind)
            LocalSaveUtil.SetLocalDateToInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, _key), _checkBox.select ? Util.GetUtcTimeByHourAndMin(23, 59, 59) : 0);


        IsVisible = false;
    }

    void CheckBoxValueChangeCallCallback(bool value)
    {
        _isSelectedRemind = value;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
