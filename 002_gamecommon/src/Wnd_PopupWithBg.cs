/*
 * Help popup that lists titled text sections. SetContent splits each input string at '&' into a
 * title and a body, stores the size and whether the background panel is hidden, then opens the
 * window. OnShow sizes the background and scroll area, builds one PopUpItemView per section from
 * the grid template, sums their heights to size the grid, and repositions it. Clicking the mask
 * hides the window, and hiding disposes it. PopupData carries one section, and PopUpItemView sizes
 * its own text, background and collider from the width and reports its height.
 */
using System.Collections.Generic;
using BRIBETEC.Base;
using UnityEngine;
using UnityEngine.UI;
using System;
/// <summary>
/// 帮助界面
/// </summary>
public class WndPopupWithBg : WndBase
{
    private GameObject _bgPanel;
    private Image _mask;
    private GameObject _goTitle;//设置标题
    private Text _titleText;//标题
    private string _title = "";
    private GameObject _gridGo;//grid游戏对象
    private GameObject _templateGo;//grid模板
    private BaseGrid _grid;//grid表格
    private List<PopupData> _popupDataList = new List<PopupData>();
    private List<PopUpItemView> _popupItemViewList = new List<PopUpItemView>();
    /// <summary>
    /// Defaults that stay in use until SetContent passes other sizes.
    /// </summary>
    private float Width = 534f;
    private float Height = 360f;
    private RectTransform _rt_bg;
    private RectTransform _rt_scroll;
    private bool _isPanelInView;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _bgPanel = GetGameObject("bg");
        _mask = GetComponent<Image>("bg/mask");
        UIEventListener.Get(_mask.gameObject)._onClick = MaskClickHandler;
        _goTitle = GetGameObject("bg/mainBg/titleBg");
        _titleText = GetComponent<Text>("bg/mainBg/titleBg/titleText");
        _titleText.horizontalOverflow = HorizontalWrapMode.Overflow;
        _gridGo = GetGameObject("scorll/grid");
        _grid = _gridGo.AddMissingComponent<BaseGrid>();
        _templateGo = GetGameObject("scorll/grid/template");
        _rt_bg = GetGameObject("bg/mainBg").GetComponent<RectTransform>();
        _rt_scroll = GetGameObject("scorll").GetComponent<RectTransform>();
    }

    void MaskClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _titleText.text = _title;
        UIUtil.SetWH(_rt_bg, Width, Height);
        // The scroll area is 20 wider and 70 shorter than the background, so 534 by 360 gives 554
        // by 290.
        UIUtil.SetWH(_rt_scroll, Width + 20f, Height - 70f);
        // When isPanelInView is true, the background panel and the mask under it are hidden, so a
        // mask click cannot close the window.
        _bgPanel.SetActive(!_isPanelInView);
        if (_popupDataList != null)
        {
            float totalHeight = 0f;
            for (int i = 0; i < _popupDataList.Count; i++)
            {
                GameObject child = UGUITools.AddChild(_gridGo, _templateGo);
                PopUpItemView popUpItemView = new PopUpItemView(child);
                popUpItemView.SetContent(_popupDataList[i], Width);
                this._popupItemViewList.Add(popUpItemView);
                _grid.AddChild(popUpItemView.Go);
                totalHeight += popUpItemView.height;
            }

            if (_grid != null)
            {
                RectTransform scrollPanelTransform = _grid.GetComponent<RectTransform>();
                // The grid height is the sum of the section heights plus 20.
                UIUtil.SetWH(scrollPanelTransform, Width, totalHeight + 20);
                _grid.Reposition(false);
            }
        }
    }

    public void SetContent(string title, List<string> contentList, float width = 534f
                            , float height = 360f, bool isPanelInView = false)
    {
        _title = title;
        Width = width;
        Height = height;
        _isPanelInView = isPanelInView;
        // A null list keeps the earlier sections and does not open the window, although the title
        // and size have already been updated.
        if (contentList == null)
        {
            Log.LogWarning("input content list is not initialize");
            return;
        }
        _popupDataList.Clear();
        for (int i = 0; i < contentList.Count; i++)
        {
            string content = contentList[i];
            // Example: "Rules&Win three rounds" gives the title "Rules" and the body "Win three
            // rounds"; text after a second '&' is dropped, and strings without '&' are skipped.
            string[] list = content.Split('&');
            if (list.Length < 2)
            {
                Log.LogWarning("format is not correct");
                continue;
            }
            PopupData popupData = new PopupData();
            popupData.title = list[0];
            popupData.content = list[1];
            _popupDataList.Add(popupData);
        }
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}


public class PopupData
{
    public string title;
    public string content;
}


public class PopUpItemView
{
    private Text _titleText;
    private Text _contentText;
    private Image _bg;
    private GameObject _go;
    private RectTransform _rt;
    private float _height;
    private BoxCollider _boxCollider;

    public PopUpItemView(GameObject go)
    {
        _go = go;
        // The collider is added if missing; SetContent sizes it to the row.
        _boxCollider = _go.AddMissingComponent<BoxCollider>();
        InitView();
    }


    private void InitView()
    {
        _titleText = UGUITools.GetComponent<Text>(_go, "titleText");
        _titleText.horizontalOverflow = HorizontalWrapMode.Overflow;
        _contentText = UGUITools.GetComponent<Text>(_go, "contentText");
        _bg = UGUITools.GetComponent<Image>(_go, "bg");
        _rt = _go.GetComponent<RectTransform>();
    }

    public void SetContent(PopupData data, float width)
    {
        // If either text is missing, nothing is set and the height stays 0.
        if (_titleText != null && _contentText != null)
        {
            _titleText.text = data.title;
            _contentText.text = data.content;
            // Widths derive from the panel width: the row is 47 less, the content 70 less and the
            // background 40 less, so 534 gives 487, 464 and 494.
            UIUtil.SetWidth(_rt, width - 47);

            UIUtil.SetWH(_contentText.rectTransform, width - 70, _contentText.preferredHeight);
            UIUtil.SetWH(_bg.rectTransform, width - 40, _contentText.preferredHeight + 20);
            // The height is the background height after SetWH plus the title height plus 20. A
            // preferred content height of 100 and a title of 30 give a background of 120 and a
            // height of 170.
            height = _bg.rectTransform.rect.height + _titleText.rectTransform.rect.height + 20f;
            _boxCollider.size = new Vector3(width, height, 0);
        }
    }

    public float height
    {
        get { return _height; }
        set { this._height = value; }
    }

    public GameObject Go { get { return _go; } }
}
