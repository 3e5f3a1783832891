using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The full chat window: one tab per channel (world, team, camp, system, recent contacts), each
/// shown by its BaseChatTabWnd view, over the current channel's lines and an input line that sends
/// to that channel.
/// Private chats are handed to the friend window.
/// </summary>
public class WndChat : WndBase
{
    private const string TAB_ROOT = "container/tabs";
    private const string VIEW_ROOT = "container/views";

    /// <summary>
    /// Tab child name, its channel, and the view that shows it.
    /// </summary>
    private static readonly string[] TAB_NAMES = { "world", "team", "camp", "system", "recently" };
    private static readonly int[] TAB_CHANNELS = { ChatChannel.World, ChatChannel.Team, ChatChannel.CampChannel, ChatChannel.System, ChatChannel.PrivateChat };

    public LoudSpeakerState loudSpeakerState = LoudSpeakerState.None;
    public List<Sprite> emotionPackageList = new List<Sprite>();

    private int _curChannel = ChatChannel.World;

    private readonly Dictionary<int, BaseChatTabWnd> _tabViews = new Dictionary<int, BaseChatTabWnd>();
    private readonly Dictionary<int, GameObject> _tabSelected = new Dictionary<int, GameObject>();
    private InputFieldII _input;
    private MonmentScrollView<ChatItemView> _chatScroll;
    private readonly List<ChatResponseInfo> _lines = new List<ChatResponseInfo>();

    public WndChat()
    {
        _uiLayerConfig = UIConfig.UILayer.popup;
    }

    public int CurChannel
    {
        get { return _curChannel; }
    }

    protected override void InitUI()
    {
        base.InitUI();

        SetClickFunc(GetGameObject("CommonCloseBtn"), go => { IsVisible = false; });

        for (int i = 0; i < TAB_NAMES.Length; i++)
        {
            int channel = TAB_CHANNELS[i];
            GameObject tab = GetGameObject(TAB_ROOT + "/" + TAB_NAMES[i]);
            if (tab != null)
            {
                SetClickFunc(tab, go => SelectChannel(channel));
                _tabSelected[channel] = UGUITools.Find(tab, "select");
            }

            BaseChatTabWnd view = CreateTabView(i);
            GameObject viewGo = GetGameObject(VIEW_ROOT + "/" + TAB_NAMES[i]);
            if (view != null && viewGo != null)
            {
                view.InitView(viewGo);
                view.Active = false;
                _tabViews[channel] = view;
            }
        }

        GameObject inputGo = GetGameObject("container/bottom/InputField");
        if (inputGo != null)
        {
            _input = UGUITools.AddMissingComponent<InputFieldII>(inputGo);
        }
        SetClickFunc(GetGameObject("container/bottom/sendBtn"), OnSendBtnClick);
        SetClickFunc(GetGameObject("container/bottom/extendBtn"), go => { UIManager.Instance.ShowWnd<WndChatExtention>(); });

        _chatScroll = new MonmentScrollView<ChatItemView>();
        _chatScroll.gameObject = GetGameObject("container/chatScroll");
        _chatScroll.itemGo = GetGameObject("container/chatScroll/grid/itemTemplate");
        _chatScroll.callBack = (index, item) => item.Info = _lines[index];
        EventManager.Regist(EventEnum.OnPushChatResponse, info =>
        {
            if (IsVisible && ((ChatResponseInfo)info).type == _curChannel)
            {
                ShowLines();
            }
        });
    }

    /// <summary>
    /// Lists the current channel's lines, the newest at the bottom.
    /// </summary>
    private void ShowLines()
    {
        _lines.Clear();
        _lines.AddRange(ModelManager.Get<ChatModel>().GetChatResposeInfoQueue(_curChannel));
        _chatScroll.SetDataReverse(_lines.Count);
    }

    private static BaseChatTabWnd CreateTabView(int tabIndex)
    {
        switch (tabIndex)
        {
            case 0: return new WorldInfoWnd();
            case 1: return new TeamInfoWnd();
            case 2: return new CampInfoWnd();
            case 3: return new SystemInfoWnd();
            case 4: return new RecentlyWnd();
        }
        return null;
    }

    protected override void OnShow()
    {
        base.OnShow();
        SelectChannel(_curChannel);
    }

    protected override void OnHide()
    {
        base.OnHide();
        loudSpeakerState = LoudSpeakerState.None;
    }

    /// <summary>
    /// Opens the window on channel.
    /// </summary>
    public void Show(int channel, string msgId)
    {
        OpenChatWnd(channel);
    }

    /// <summary>
    /// Opens the window on channel; a negative channel keeps the current one.
    /// </summary>
    public void OpenChatWnd(int channel)
    {
        if (channel >= 0)
        {
            _curChannel = channel;
        }
        if (IsVisible && CachedGo != null)
        {
            SelectChannel(_curChannel);
        }
        else
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// Private chats go on in the friend window; this one closes.
    /// </summary>
    public void OpenPrivateChat(FriendItemInfo info)
    {
        if (info == null)
        {
            return;
        }
        ModelManager.Get<FriendModel>().curPrivateChatFriendItemInfo = info;
        IsVisible = false;
        WndFriendNew wndFriend = UIManager.Instance.GetWndIntance<WndFriendNew>();
        wndFriend.TalkWithOther(info);
        wndFriend.IsVisible = true;
    }

    /// <summary>
    /// Opened from another window (the friend list): the same as a private chat from here.
    /// </summary>
    public void OpenPrivateChatByOther(FriendItemInfo info)
    {
        OpenPrivateChat(info);
    }

    public void ClearInputContent()
    {
        if (_input != null)
        {
            _input.text = string.Empty;
        }
    }

    /// <summary>
    /// The extension panel (emotions, items, tasks) closed: the input keeps its text.
    /// </summary>
    public void WndChatExtendHide()
    {
        if (_input != null && CachedGo != null && IsVisible)
        {
            _input.ActivateInputField();
        }
    }

    private void SelectChannel(int channel)
    {
        _curChannel = channel;
        if (CachedGo == null)
        {
            return;
        }
        foreach (KeyValuePair<int, BaseChatTabWnd> kv in _tabViews)
        {
            if (kv.Key == channel)
            {
                kv.Value.UpdateView();
            }
            else
            {
                kv.Value.Active = false;
            }
        }
        foreach (KeyValuePair<int, GameObject> kv in _tabSelected)
        {
            if (kv.Value != null)
            {
                kv.Value.SetActive(kv.Key == channel);
            }
        }
        ShowLines();
    }

    private void OnSendBtnClick(GameObject go)
    {
        if (_input == null)
        {
            return;
        }
        if (ChatUtil.ChannelSendMsg(_curChannel, _input.text))
        {
            ClearInputContent();
        }
    }
}
