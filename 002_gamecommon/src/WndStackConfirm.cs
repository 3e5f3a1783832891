/*
 * Shows one confirm popup on the top layer for a stack of pending prompts. Show numbers each
 * StackConfirmInfo, pushes it onto a shared list and displays it at once. Hide removes a prompt by
 * id and, when that prompt is the one on screen, shows the most recently added prompt still
 * pending or hides the window. The window instance, the list, the id counter and the prompt on
 * screen are all static, so every caller shares one stack. The OK and cancel buttons run the
 * prompt's callback and then Hide its id.
 */
using System.Collections.Generic;
using BRIBETEC;
using UnityEngine;
using UnityEngine.UI;


public class WndStackConfirm : WndBase {

    private Text _txtTitle;
    private Text _txtCancel;
    private Text _txtSure;
    private Text _txtContent;

    public int _typeId;
    /// <summary>
    /// The prompt currently on screen, or null once the stack has emptied. It is static so the
    /// static Hide can compare ids against it.
    /// </summary>
    private static StackConfirmInfo _info;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }


    protected override void InitUI()
    {
        _txtTitle =  GetComponent<Text>("txtTitle");
        _txtContent = GetComponent<Text>("txtContent");
        _txtCancel = GetComponent<Text>("btnCalcel/Text");
        _txtSure = GetComponent<Text>("btnOk/Text");
        UIButton.Get(GetGameObject("btnOk"))._onClick = OnBtnOkClick;
        UIButton.Get(GetGameObject("btnCalcel"))._onClick = OnCalcelClick;
    }

    private void OnBtnOkClick(object obj)
    {
        // The id is read before the callback runs. A callback that calls Show replaces _info, and
        // the captured id makes sure the clicked prompt, not the new one, is the one removed.
        int clickId = _info._id;
        if (_info._callbackOK != null)
        {
            _info._callbackOK(_info._id);
        }
        OnClick(clickId);
    }

    private void OnCalcelClick(object obj)
    {
        int clickId = _info._id;
        if (_info._callbackCalcel != null)
        {
            _info._callbackCalcel(_info._id);
        }
        OnClick(clickId);
    }

    private void OnClick(int clickId)
    {
        Hide(clickId);
    }


    /// <summary>
    /// Window instance fetched from ViewManager on first use and reused after that.
    /// </summary>
    static WndStackConfirm _wndStackConfirm = null;
    private static WndStackConfirm cachedWndStackConfirm {
        get { if (_wndStackConfirm == null) _wndStackConfirm = ViewManager.Get<WndStackConfirm>(); return _wndStackConfirm; }
    }

    /// <summary>
    /// Pre-incremented in Show, so the first prompt gets id 1, and -1 can mean a rejected null
    /// prompt.
    /// </summary>
    private static int _id = 0;
    /// <summary>
    /// Pending prompts in the order they were shown; the last entry is the top of the stack.
    /// </summary>
    private static List<StackConfirmInfo> _list = new List<StackConfirmInfo>();

    public static int Show(StackConfirmInfo info)
    {
        if (info == null)
        {
            return -1;
        }
        int id = ++_id;
        info._id = id;
        _list.Add(info);

        cachedWndStackConfirm.InnerShow(info);
        return id;
    }

    private void InnerShow(StackConfirmInfo info)
    {
        _info = info;
        // Before the window's GameObject exists the texts can't be set. OnShow calls back here
        // with _info once it does.
        if (null != CachedGo)
        {
            _txtTitle.text = info._title;
            _txtContent.text = info._content;
        }

        // While showing is blocked the prompt stays the current one, but the window stays hidden.
        if (_canShow)
        {
            IsVisible = true;
        }
    }

    private void InnerHide()
    {
        _info = null;
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        if (_info != null)
        {
            InnerShow(_info);
        }
    }

    private bool _canShow = true;
    /// <summary>
    /// Removes the first prompt with the given id and returns false if none matches. Hiding a
    /// prompt below the top only drops it from the list; hiding the one on screen shows the newest
    /// remaining entry. For example, with ids 1, 2 and 3 pending and 3 shown, Hide(3) shows 2,
    /// while Hide(1) changes nothing on screen. In both cases the removed info is passed to
    /// StackConfirmInfo.Release.
    /// </summary>
    public static bool Hide(int id)
    {
        StackConfirmInfo confirmInfo = null;
        for (int i = 0; i < _list.Count; i++)
        {
            if (_list[i]._id == id)
            {
                confirmInfo = _list[i];
                _list.RemoveAt(i);
                break;
            }
        }

        if (confirmInfo != null)
        {
            if (_info._id == id)
            {
                if (_list.Count != 0)
                {
                    cachedWndStackConfirm.InnerShow(_list[_list.Count - 1]);
                }
                else
                {
                    cachedWndStackConfirm.InnerHide();
                }
            }
            StackConfirmInfo.Release(confirmInfo);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Blocking hides a visible window at once. Unblocking does not show it again; that waits for
    /// the next InnerShow from Show, Hide or OnShow.
    /// </summary>
    public void SetCanShow(bool canShow)
    {
        _canShow = canShow;
        if (IsVisible && canShow == false)
        {
            IsVisible = false;
        }
    }

}
