/*
 * Popup that lists award items in a grid under a title and a description, with a confirm button
 * and an optional countdown that confirms by itself. Show stores the text, the award entries and
 * the callback, then makes the window visible. OnShow calls UpdateView, which fills a cell for
 * each entry, hides unused cells and, for the timed overload, starts a timer that counts down on
 * the button label. Confirming, closing and the end of the countdown all run the callback and hide
 * the window. OnHide clears the awards, the cell list and the timer state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndGetAwardList : WndBase
{
    private Text _txtTitle;
	private Text _txtDes;
    private Text _txtSureBtn;
	private GameObject _gridGo;
	private GameObject _itemTemplateGo;
    private string _title;
    private string _content;
    private List<TemplateItemCell> _cellList = new List<TemplateItemCell>();
	/// <summary>
	/// Each entry is read as two strings, template id then count, e.g. {"20", "5"}; UpdateView
	/// indexes both positions.
	/// </summary>
	private List<List<string>> _awardInfoList = new List<List<string>>();

    public Action sureCallback;
    private int _timerId;
    private float _countdownTime;
    private bool _needCountdown;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
	    GameObject closeBtnGo = GetGameObject("CommonPopupWnd2/CommonCloseBtn");
	    UIButton closeBtn = UIButton.Get(closeBtnGo);
	    closeBtn._onClick = CloseBtnClickHandler;

	    GameObject sureBtnGo = GetGameObject("sureBtn");
	    UIButton sureBtn = UIButton.Get(sureBtnGo);
	    sureBtn._onClick = SureBtnClickHandler;

		_txtTitle = GetComponent<Text>("CommonPopupWnd2/titleText");
		_txtDes = GetComponent<Text>("txtDes");
	    _txtSureBtn = GetComponent<Text>("sureBtn/Text");
		_gridGo = GetGameObject("awardGrid");
        _itemTemplateGo = GetGameObject("awardGrid/CommonItemCell");
        // The template stays hidden, so only the copies made from it show in the grid.
        _itemTemplateGo.SetActive(false);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    public void Show(string title, string content, List<List<string>> awardInfoList , Action sureCallback)
    {
        this._title = title;
        this._content = content;
        this._awardInfoList = awardInfoList;
        this.sureCallback = sureCallback;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// Same as the other overload but also arms the countdown; _needCountdown stays true until
    /// OnHide resets it.
    /// </summary>
    public void Show(string title, string content, List<List<string>> awardInfoList, Action sureCallback,float time)
    {
        this._title = title;
        this._content = content;
        this._awardInfoList = awardInfoList;
        this.sureCallback = sureCallback;
        this._needCountdown = true;
        this._countdownTime = time;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    private void UpdateView()
    {
        _txtTitle.text = _title;
        _txtDes.text = _content;
		for (int i = 0; i < _awardInfoList.Count; i++)
		{
		    TemplateItemCell cell;
		    if (i >= _cellList.Count)
		    {
		        cell = new TemplateItemCell();
                cell.go = UGUITools.AddChild(_gridGo, _itemTemplateGo);
		    }
		    else
		    {
		        cell = _cellList[i];
                cell.go.SetActive(true);
            }
			cell.templateId = StringUtil.Str2Int(_awardInfoList[i][0]);
			cell.count = StringUtil.Str2Int(_awardInfoList[i][1]);
		}

        for (int i = _awardInfoList.Count; i < _cellList.Count; i++)
        {
            _cellList[i].go.SetActive(false);
        }

        if (_needCountdown)
	    {
            // The time is truncated, e.g. 5.9 becomes 5. The label first shows 5, then each timer
            // callback decrements before formatting, so it shows 4, 3 and so on, and reaching 0
            // takes the confirm path when a callback is set.
            int count = (int)_countdownTime;
            _txtSureBtn.text = string.Format(LanguageManager.GetWord(1001380), count);
            // Drops any timer left by an earlier UpdateView, so two countdowns never run at once.
            TimerManager.UnRegist(_timerId);
            _timerId = TimerManager.Regist(1f, (i) =>
            {
                _txtSureBtn.text = string.Format(LanguageManager.GetWord(1001380), --count);
                if (count <= 0)
                {
                    if (sureCallback != null)
                    {
                        TimerManager.UnRegist(_timerId);
                        sureCallback();
                        IsVisible = false;
                    }
                }
            },count);
        }
    }

    private void CloseBtnClickHandler(GameObject go)
    {
        // With a countdown, closing also runs the callback, so the action the countdown would have
        // confirmed still happens.
        if (_needCountdown)
        {
            if (sureCallback != null)
            {
                sureCallback();
            }

            if (TimerManager.HasTimer(_timerId))
            {
                TimerManager.UnRegist(_timerId);
            }
        }

	    IsVisible = false;
    }

    private void SureBtnClickHandler(GameObject go)
    {
        if (sureCallback != null)
        {
            sureCallback();
        }

        if (TimerManager.HasTimer(_timerId))
        {
            TimerManager.UnRegist(_timerId);
        }
        
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
		_awardInfoList.Clear();
	    _cellList.Clear();
        // The timer is stopped on hide so it cannot fire into a hidden window.
        if (TimerManager.HasTimer(_timerId))
        {
            TimerManager.UnRegist(_timerId);
        }
        _timerId = 0;
        _needCountdown = false;
        base.Dispose();
    }
}
