/*
 * Two-tab announcement window: tab 0 shows announcements in the left panel, tab 1 shows
 * activities, and a right panel sits beside it. Show(index) stores the page and opens the window.
 * OnShow then clears every toggle, turns on the one at _curPagIndex and calls SetIndex. SetIndex
 * updates the left panel, swaps the tab text and outline colors and loads the title sprite. Tab
 * clicks also go through SetIndex. Hiding disposes the window and clears the tab lists.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using game_common.net_msg;

public class WndAnnouncement : WndBase
{

    private Button _closeBtn;
    private GameObject _leftGo;
    private GameObject _rightGo;
    private Toggle _curTabBtn;
    private List<Toggle> _tabBtnList;
    private List<Text> _tabTextList;
    private List<Outline> _tabOutlineList;

    private Image _titleImg;
    private List<string> _titleUrlList;

    private LeftPanel _leftPanel;
    private RightPanel _rightPanel;

    private int _curPagIndex;
    private AnnouncementType _curAnnType;

    public override void Init()
    {
        base.Init();
        // Uses the top popup layer. The sprite SetIndex loads comes from ui/arttitle, so that
        // entry must stay in the dependency list.
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        DependentList.Add("font/fzhtjw.ttf");
        DependentList.Add("ui/arttitle");
    }

    protected override void InitUI()
    {
        base.InitUI();
   
        _titleImg = GetComponent<Image>("CommonWnd/TitleImg");
        // One title sprite name per tab, picked by tab index in SetIndex; both tabs use the same
        // name.
        _titleUrlList = new List<string>() { "gonggao", "gonggao" };

        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        _leftGo = GetGameObject("leftPanel");
        _rightGo = GetGameObject("rightPanel");

        _tabBtnList = new List<Toggle>();

        _tabTextList = new List<Text>();
        _tabOutlineList = new List<Outline>();

        // This order sets tab indexes 0 and 1, and _tabBtnList, _tabTextList and _tabOutlineList
        // stay parallel to it.
        var btnKeys = new string[] { "CommonTabBtns/btn1", "CommonTabBtns/btn2" };
        for (var i = 0; i < btnKeys.Length; i++)
        {
            var tb = GetComponent<Toggle>(btnKeys[i]);
            var textKey = string.Format("{0}/Text", btnKeys[i]);
            var text = GetComponent<Text>(textKey);
            text.color = GlobalDefine.Normal_Color;
            _tabTextList.Add(text);

            var outline = GetComponent<Outline>(textKey);
            outline.effectColor = GlobalDefine.Normal_Border_Color;
            _tabOutlineList.Add(outline);
            // Tab clicks come through UIEventListener rather than the Toggle's own value event.
            UIEventListener.Get(tb.gameObject)._onClick = OnTabBtnClickHandler;
            _tabBtnList.Add(tb);
        }

        _curTabBtn = _tabBtnList[0];
        
        _rightPanel = new RightPanel();
        _rightPanel.InitView(_rightGo);
        _rightPanel.Active = true;

        _leftPanel = new LeftPanel();
        _leftPanel.InitView(_leftGo);
        _leftPanel.UpdateView(AnnouncementType.Announcement);
    }

    /// <summary>
    /// index must be a valid tab index, 0 or 1, because OnShow uses it to index _tabBtnList.
    /// </summary>
    public void Show(int index)
    {
        _curPagIndex = index;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        for (var i = 0; i < _tabBtnList.Count; i++)
        {
            _tabBtnList[i].isOn = false;
        }

        _curTabBtn = _tabBtnList[_curPagIndex];
        _tabBtnList[_curPagIndex].isOn = true;

        SetIndex(_curPagIndex);
    }

    /// <summary>
    /// While the login window is visible, this window is drawn 100 sorting orders above it so it
    /// stays in front.
    /// </summary>
    protected override void OnEndShow()
    {
        base.OnEndShow();
        var login = UIManager.Instance.GetWndIntance<WndLogin>();
        if (login.IsVisible)
        {
            sortingOrder = login.sortingOrder + 100;
        }
    }

    void OnTabBtnClickHandler(GameObject go)
    {
        // Clicking the active tab does nothing. Otherwise the old toggle is switched off before
        // the new one is switched on.
        var tb = go.GetComponent<Toggle>();
        if (_curTabBtn == tb)
        {
            return;
        }

        _curTabBtn.isOn = false;
        var index = _tabBtnList.IndexOf(tb);
        _curTabBtn = _tabBtnList[index];

        _curTabBtn.isOn = true;
        SetIndex(index);
    }

    void SetIndex(int index)
    {
        // Any index other than 0 is treated as the second tab.
        if (index == 0)
        {
            _leftPanel.UpdateView(AnnouncementType.Announcement);
            _tabTextList[0].color = GlobalDefine.Selected_Color;
            _tabOutlineList[0].effectColor = GlobalDefine.Selected_Border_Color;

            _tabTextList[1].color = GlobalDefine.Normal_Color;
            _tabOutlineList[1].effectColor = GlobalDefine.Normal_Border_Color;
        }
        else
        {
            _leftPanel.UpdateView(AnnouncementType.Active);

            _tabTextList[1].color = GlobalDefine.Selected_Color;
            _tabOutlineList[1].effectColor = GlobalDefine.Selected_Border_Color;

            _tabTextList[0].color = GlobalDefine.Normal_Color;
            _tabOutlineList[0].effectColor = GlobalDefine.Normal_Border_Color;
        }

        var sp = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[index]) as Sprite;
        _titleImg.sprite = sp;
    }

    void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    public RightPanel righPanel
    {
        get { return _rightPanel; }
    }

    protected override void OnHide()
    {
        base.OnHide();

        Dispose();
    }

    /// <summary>
    /// Clears the tab lists after base disposal; InitUI fills them again.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _tabBtnList.Clear();
        _tabTextList.Clear();
        _tabOutlineList.Clear ();
    }


}
