/*
 * Pop-up chat extension panel with emotion, item and title tabs, opened from the chat, small chat
 * or friend windows or for the loudspeaker. Tab index i ties together the toggle, the tab root,
 * the page type and the cached page. Each page is created by reflection on first selection and
 * only refreshed after that. The opening mode and channel, set before showing, decide which tabs
 * appear and whether the big loudspeaker button shows. Outside clicks close the panel unless it
 * was opened from small chat. Hiding disposes the tab state, while the static current index keeps
 * the last tab for the next opening.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common;
 

public class WndChatExtention : WndBase
{
    private Image _dibanImg;
    private Image _mainBg;
    private List<Toggle> _tabBtnList = new List<Toggle>();
    private Toggle _curTabBtn;
    /// <summary>
    /// Maps each tab index to whether its toggle is shown; every entry starts false in InitUI and
    /// is set in OnShow.
    /// </summary>
    private Dictionary<int, bool> _tabBtnMark = new Dictionary<int, bool>();
    private Button _hideBtn;
    private List<GameObject> _tabWndGoList = new List<GameObject>();
    /// <summary>
    /// Pages created so far, keyed by tab index and filled lazily by SetIndex.
    /// </summary>
    private Dictionary<int, BaseExtentionWnd> _pageDic = new Dictionary<int, BaseExtentionWnd>();
    /// <summary>
    /// Page type for each tab index, in the same order as the toggle paths and tab root paths in
    /// InitUI.
    /// </summary>
    private List<Type> _classList = new List<Type>();
    private GameObject _clearBtnGo;
    private GameObject _cancleBtnGo;
    private GameObject _bigLouderSpeakerGo;
    private Image _bigLoudspeakerHighLight;
    private float _chatExtendtionHeight = 0f;//扩展聊天面板的展开的高度
    /// <summary>
    /// Tab indices listed here are greyed out and disabled, and a click on them shows a tip instead
    /// of switching tabs.
    /// </summary>
    private List<int> _hideFunction = new List<int>();

    public const int OPEN_BY_SMALL_CHAT = 1;
    public const int OPEN_BY_CHAT = 2;
    public const int OPEN_BY_FRIEND = 3;
    public const int OPEN_BY_LOUDSPEAKER = 4;
    private const int EMOTION = 0;
    private const int ITEM = 1;
    private const int TITLE = 2;

    /// <summary>
    /// Static, so it is shared by every instance and survives Dispose; reopening the panel returns
    /// to the last tab.
    /// </summary>
    public static int _curIndex;
    /// <summary>
    /// Who opened the panel: one of the OPEN_BY_ values, or 0 after OnHide.
    /// </summary>
    private int _byOpendWndID = 0;
    private int _byOpenChannel = 0;
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        DependentList.Add("ui/pet");
        // Outside-click handling is registered here, once, for the window's lifetime.
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    protected override void InitUI()
    {
        _classList.Add(typeof(ChatEmotionWnd));
        _classList.Add(typeof(ChatItemWnd));
        _classList.Add(typeof(ChatTitleWnd));

        _dibanImg = GetComponent<Image>("bg/diban");
        _mainBg = GetComponent<Image>("bg/mainBg");
        // Panel height is read from the main background at setup and exposed through
        // ChatExtendtionHeight.
        _chatExtendtionHeight = this._mainBg.rectTransform.rect.height;
        _hideBtn = GetComponent<Button>("hideBtn");
        _hideBtn.onClick.AddListener(OnHideBtnClickHandler);

        string[] tabPath = new string[] { "btnGroup/picEmotionBtn", "btnGroup/itemBtn", "btnGroup/titleBtn" };
        for (int i = 0; i < tabPath.Length; i++)
        {
            Toggle btn = GetComponent<Toggle>(tabPath[i]);

            if (_hideFunction.IndexOf(i) > -1)
            {
                UGUITools.SetGray(btn.gameObject, true);
                btn.enabled = false;
            }

            UIEventListener.Get(btn.gameObject)._onClick = OnTabBtnClickHandler;
            _tabBtnList.Add(btn);
            // Every tab starts marked hidden; OnShow decides the real visibility.
            _tabBtnMark.Add(i, false);
        }

        string[] tabWndPath = new string[] { "tabWnds/emotionWnd", "tabWnds/itemWnd", "tabWnds/titleWnd" };

        for (int i = 0; i < tabWndPath.Length; i++)
        {
            GameObject go = GetGameObject(tabWndPath[i]);
            _tabWndGoList.Add(go);
        }

        // The first toggle is the starting selection, so the first tab switch has a previous
        // button to clear.
        _curTabBtn = _tabBtnList[0];

        _clearBtnGo = GetGameObject("clearBtn");
        UIButton.Get(_clearBtnGo)._onClick = ClearBtnClickHandler;
        _cancleBtnGo = GetGameObject("cancleBtn");
        UIButton.Get(_cancleBtnGo)._onClick = CancleBtnClickHandler;
        _bigLouderSpeakerGo = GetGameObject("bigLoudSpeakerBtn");
        UIButton.Get(_bigLouderSpeakerGo)._onClick = BigLouderSpeakerClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        SetTabBtnMark();
        foreach (KeyValuePair<int, bool> pair in _tabBtnMark)
        {
            _tabBtnList[pair.Key].gameObject.SetActive(pair.Value);
        }

        // Loudspeaker openings always start on the emotion tab, which is the only tab
        // SetTabBtnMark leaves visible.
        if (_byOpendWndID == OPEN_BY_LOUDSPEAKER)
        {
            _curIndex = EMOTION;
        }
        // The big loudspeaker button shows only on channel 2, as resolved by CurChannel.
        if (CurChannel == 2)
        {
            _bigLouderSpeakerGo.SetActive(true);
        }
        else
        {
            _bigLouderSpeakerGo.SetActive(false);
        }
        // Switches to the remembered tab and then calls SetIndex again, so a page created by the
        // switch is initialised and then refreshed at once.
        OnTabBtnClickHandler(_tabBtnList[_curIndex].gameObject);
        SetIndex(_curIndex);
    }
    private void SetTabBtnMark()
    {
        for (int i = 0; i < this._tabBtnList.Count; i++)
        {
            if (this._tabBtnMark.ContainsKey(i))
            {
                this._tabBtnMark[i] = true;
            }
            else
            {
                this._tabBtnMark.Add(i, true);
            }
        }
        // For loudspeaker openings, every tab from index 1 onward is hidden, which leaves only the
        // emotion tab.
        if (_byOpendWndID == OPEN_BY_LOUDSPEAKER)
        {
            for (int i = 1; i < this._tabBtnList.Count; i++)
            {
                this._tabBtnMark[i] = false;
            }
        }
    }

    public void OpenByOtherWnd(int wndID, int byOpenChannel)
    {
        _byOpendWndID = wndID;
        _byOpenChannel = byOpenChannel;
        IsVisible = true;
    }

    public void OpenEmotionWnd(int wndID)
    {
        // Leaves _byOpenChannel as it was, unlike OpenByOtherWnd.
        _byOpendWndID = wndID;
        IsVisible = true;
    }

    /// <summary>
    /// 当世界聊天室切换聊天频道时候，这边响应刷新显示
    /// </summary>
    public void SwitchWnd(int byOpenChannel)
    {
        // Returns without refreshing when the argument equals OPEN_BY_LOUDSPEAKER (4); otherwise
        // re-selects the current tab.
        if (byOpenChannel == OPEN_BY_LOUDSPEAKER)
        {
            return;
        }

        OnTabBtnClickHandler(_tabBtnList[_curIndex].gameObject);
        SetIndex(_curIndex);
    }

    public int ByOpenWndId
    {
        get { return _byOpendWndID; }
    }

    private bool IsFriendPanelOpen
    {
        get
        {
            if (CurChannel == ChatChannel.PrivateChat)
            {
                return true;
            }
            return false;
        }
    }

    public float ChatExtendtionHeight
    {
        get { return _chatExtendtionHeight; }
    }

    private int CurChannel
    {
        get 
        {
            // Small-chat openings use the channel passed to OpenByOtherWnd. Other openings use the
            // chat window's channel, or ChatChannel.Null when that window is absent.
            if (_byOpendWndID == OPEN_BY_SMALL_CHAT)
            {
                return _byOpenChannel;
            }
            if (wndChat == null)
            {
                return ChatChannel.Null;
            }
            return wndChat.CurChannel; 
        }
        // The setter only stores the small-chat channel; reads use it only when the panel was
        // opened from small chat.
        set { _byOpenChannel = value; }
    }

    private WndChat wndChat
    {
        get
        {
            return ViewManager.Get<WndChat>();
        }
    }

    private void OnTabBtnClickHandler(GameObject go)
    {
        Toggle sender = go.GetComponent<Toggle>();
        int index = this._tabBtnList.IndexOf(sender);
        if (_hideFunction.IndexOf(index) > -1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000414));
            return;
        }

        // Must run before _curTabBtn is replaced, because it restores the normal icon on the old
        // button.
        SetCurIconHightLight(go);

        _curTabBtn.isOn = false;
        _curTabBtn = this._tabBtnList[index];
        _curTabBtn.isOn = true;
        // The old page is hidden while _curIndex still holds the old index. Assigning _curIndex
        // first would hide an already built new page, which SetIndex then only refreshes.
        if (this._pageDic.ContainsKey(_curIndex))
        {
            this._pageDic[_curIndex].WndGo.SetActive(false);
        }
        _curIndex = index;
        SetIndex(index);
    }

    private void SetIndex(int index)
    {
        // On a tab's first selection, its root is activated, its page is created from _classList
        // by reflection and InitView is called; later selections only call UpdateView.
        if (!this._pageDic.ContainsKey(index))
        {
            this._tabWndGoList[index].SetActive(true);
            this._pageDic.Add(index, Activator.CreateInstance(this._classList[index]) as BaseExtentionWnd);
            this._pageDic[index].InitView(this._tabWndGoList[index]);
        }
        else
        {
            this._pageDic[index].UpdateView();
        }
    }

    /// <summary>
    /// The old button gets its normalicon child shown and its hightLighticon child hidden, and the
    /// new button gets the reverse.
    /// </summary>
    private void SetCurIconHightLight(GameObject go)
    {
        if (_curTabBtn != null)
        {
            Image iconImg = UGUITools.GetComponent<Image>(_curTabBtn.gameObject, "normalicon");
            iconImg.gameObject.SetActive(true);
            Image iconImg2 = UGUITools.GetComponent<Image>(_curTabBtn.gameObject, "hightLighticon");
            iconImg2.gameObject.SetActive(false);
        }
        if (go != null)
        {
            Image iconImg = UGUITools.GetComponent<Image>(go, "normalicon");
            iconImg.gameObject.SetActive(false);
            Image iconImg2 = UGUITools.GetComponent<Image>(go, "hightLighticon");
            iconImg2.gameObject.SetActive(true);
        }
    }

    private void ClearBtnClickHandler(GameObject go)
    {
        // Clears the input of both the chat window and the friend window.
        UIManager.Instance.GetWndIntance<WndChat>().ClearInputContent();
        UIManager.Instance.GetWndIntance<WndFriendNew>().ClearInputContent();
    }

    private void CancleBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Opens the buy panel only when the bag holds no big loudspeaker. With one or more in the bag,
    /// a click selects big loudspeaker mode.
    /// </summary>
    private void BigLouderSpeakerClickHandler(GameObject go)
    {
        if (_bigLoudspeakerHighLight == null)
        {
            // The highlight image is looked up on the first click and cached for SetBigLoudSpeaker
            // and ResetLoudSpeaker.
            _bigLoudspeakerHighLight = UGUITools.GetComponent<Image>(go, "hightlight");
        }
        if (ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.bigLoudspeakerId) <= 0)
        {
            UIManager.Instance.GetWndIntance<WndBuyLoudSpeakerDetailInfo>().Show(OpenLoudSpeakerType.Big, BuyPanelSureBtnClickCallback, BuyPanelCloseBtnClickCallback);
        }
        else
        {
            SetBigLoudSpeaker();
        }
    }

    void BuyPanelSureBtnClickCallback(OpenLoudSpeakerType speakerType)
    {
        if (speakerType == OpenLoudSpeakerType.Big)
        {
            SetBigLoudSpeaker();
        }
    }

    void BuyPanelCloseBtnClickCallback(OpenLoudSpeakerType speakerType)
    {
        // Closing the buy panel clears the loudspeaker mode only when the bag still holds no big
        // loudspeaker, so a purchase made before closing keeps it selected.
        if (speakerType == OpenLoudSpeakerType.Big && ModelManager.Get<BagModel>().Pack.NumOf(ChatUtil.bigLoudspeakerId) <= 0)
        {
            ResetLoudSpeaker();
        }
    }

    private void ResetLoudSpeaker()
    {
        if (_bigLoudspeakerHighLight != null)
        {
            _bigLoudspeakerHighLight.gameObject.SetActive(false);
        }
        // The loudspeaker mode is stored on the chat window, not on this panel; the highlight only
        // mirrors it.
        wndChat.loudSpeakerState = LoudSpeakerState.None;
    }

    void SetBigLoudSpeaker()
    {
        if (_bigLoudspeakerHighLight != null)
        {
            _bigLoudspeakerHighLight.gameObject.SetActive(true);
        }
        wndChat.loudSpeakerState = LoudSpeakerState.Big;
    }

    private void OnMouseClickDown(object data)
    {
        // Small-chat openings are never closed by outside clicks.
        if (_byOpendWndID == OPEN_BY_SMALL_CHAT)
        {
            return;
        }

        if (_mainBg != null)
        {
            // A press inside the base image's rect, tested with the UI camera, keeps the panel
            // open; any other press hides it.
            bool contains = RectTransformUtility.RectangleContainsScreenPoint(_dibanImg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (contains)
            {
                return;
            }

            IsVisible = false;
        }
    }

    private void OnHideBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndChatExtention>();
    }

    protected override void OnHide()
    {
    base.OnHide();
    // When the panel was opened from small chat, that window is tweened to (522, 200) over 0.3
    // seconds.
    if (_byOpendWndID == OPEN_BY_SMALL_CHAT)
    {
		GameObject go = UIManager.Instance.GetWndIntance<WndSmallChat>().CachedGo;
		TweenUIPosition.Begin(go, 0.3f, new Vector3(522, 200));
    }

        UIManager.Instance.GetWndIntance<WndChat>().WndChatExtendHide();
        UIManager.Instance.GetWndIntance<WndFriendNew>().WndChatExtendHide();
        // The opening mode is reset here, and Dispose then empties the tab lists and the page
        // cache.
        _byOpendWndID = 0;
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Dropping the cached pages makes SetIndex build new ones on the next selection; the
        // static _curIndex is kept.
        this._pageDic.Clear();
        this._classList.Clear();
        this._tabBtnList.Clear();
        this._tabWndGoList.Clear();
        this._tabBtnMark.Clear();
    }
}
