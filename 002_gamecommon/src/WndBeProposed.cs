/*
 * Dialog shown to a player who has been proposed to, letting them accept or refuse within a
 * countdown. Show stores the proposer's friend entry, text and ring id, then opens or redraws the
 * window. OnShow starts a 120-second timer whose expiry refuses automatically, and Update drives
 * the on-screen countdown. Accepting, refusing and timing out all reply through
 * LoveModel.ReqReplyPropose, but only when the proposer was found in the friend list. OnHide drops
 * a timer that is still pending.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndBeProposed : WndBase
{
    InputField _input;
    Text _confirmText;
    Text _inputDesc;
    Text _timeText;
    Button _btnClose;
    UIButton _btnOK;
    FriendItemInfo _friendInfo;
    TemplateItemCell _cell;
    int _ringid;
    Image _headicon;
    float _timeLeft;
    private string _saying = string.Empty;
    /// <summary>
    /// Id of the pending timeout, with -1 meaning none; every check treats only positive ids as
    /// live.
    /// </summary>
    private int _timer = -1;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _confirmText = GetComponent<Text>("Text");
        _inputDesc = GetComponent<Text>("inputDesc");
        _input = GetComponent<InputField>("InputField");
        // The field only displays the proposal text, so input is disabled.
        _input.characterLimit = 30;
        _input.interactable = false;
        _timeText = GetComponent<Text>("timeCD");
        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _btnOK = UIButton.Get(GetGameObject("buttonOK"));
        _headicon = GetComponent<Image>("headicon");
        _cell = new TemplateItemCell();
        _cell.go = GetGameObject("CommonItemCell");
        _btnOK._onClick = OnClickOK;
        _btnClose.onClick.AddListener(OnClickClose);
    }

    //收到求婚信息打开面板
    public void Show(int playerid, string saying, int ringid)
    {
        FriendItemInfoList friendList = ModelManager.Get<FriendModel>().friendItemInfoList;
        _friendInfo = null;
        if (friendList.FriendsItemInfoList != null)
        {
            // _friendInfo stays null when the friend list is null; TryGetValue sets
            // it to null when the proposer is not a friend.
            friendList.FriendsItemInfoList.TryGetValue((uint)playerid, out _friendInfo);
        }
        
        _saying = saying;
        _ringid = ringid;
        // If the window is already open with a built object, it redraws with the new data;
        // otherwise only IsVisible is set, and drawing happens when OnShow calls Refresh.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The 120-second timer and _timeLeft are set together so the countdown text matches the
        // moment of auto-refusal.
        _timer = TimerManager.Regist(120f, OnTimeOut, 1);
        _timeLeft = 120f;
        Refresh();
        // Called at once so the text shows 120 before the first frame.
        UpdateTime();
    }

    private void OnTimeOut(int id)
    {
        QuickTips.ShowMsg(70022);
        // Cleared first so that OnHide will not try to unregister a timer that has already fired.
        _timer = -1;
        // The auto-refusal is sent only for a known proposer; the window closes either way.
        if (_friendInfo != null)
        {
            LoveModel model = ModelManager.Get<LoveModel>();
            model.ReqReplyPropose(false, (int)_friendInfo.friendStruct.playerid);
        }
        IsVisible = false;
    }

    protected override void OnHide()
    {
        if (_timer > 0)
        {
            TimerManager.UnRegist(_timer);
            _timer = -1;
        }
        base.OnHide();
    }
    //点拒绝，给服务器发信息，拒绝求婚
    void OnClickClose()
    {
        WndCommonConfirm wnd = UIManager.Instance.ShowWnd<WndCommonConfirm>();
        wnd.SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(70020), () =>
        {
            // The refusal reaches the server only if the proposer is a friend; the window hides
            // regardless.
            if (_friendInfo != null)
            {
                QuickTips.ShowMsg(70021);
                LoveModel model = ModelManager.Get<LoveModel>();
                model.ReqReplyPropose(false, (int)_friendInfo.friendStruct.playerid);
            }
            IsVisible = false;
        }, null, 0, 0, ConfirmTickType.Cancel);
    }
    //点同意
    void OnClickOK(GameObject go)
    {
        // The timer stops before the friend check, so with an unknown proposer the tip is shown
        // and the window stays open with no countdown running.
        if (_timer > 0)
        {
            TimerManager.UnRegist(_timer);
            _timer = -1;
        }
        if (_friendInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001329));
            return;
        }
        LoveModel model = ModelManager.Get<LoveModel>();
        model.ReqReplyPropose(true, (int)_friendInfo.friendStruct.playerid);
        IsVisible = false;
    }

    public override void Update()
    {
        base.Update();
        UpdateTime();
    }

    void UpdateTime()
    {
        // Returns when no timer is pending, which freezes the text after a timeout or an accept.
        if (null == CachedGo || !IsVisible || _timer <= 0)
        {
            return;
        }
        // Counts down by frame time and clamps at zero; the text truncates, so 119.7 shows "119".
        _timeLeft -= Time.deltaTime;
        if (_timeLeft < 0f)
        {
            _timeLeft = 0;
        }
        if (null != _timeText)
        {
            _timeText.text = string.Empty + (int)_timeLeft;
        }
    }


    void Refresh()
    {
        if (_friendInfo == null)
        {
            _headicon.enabled = false;
            _input.text = LanguageManager.GetWord(1001329);
        }
        else
        {
            _input.text = string.Format(LanguageManager.GetWord(1001330), _friendInfo.friendStruct.name);
            _headicon.enabled = true;
            HeaderUtil.SetHeadIcon(_headicon, _friendInfo.friendStruct.head_id, ImageShape.Cycle, SetImgSize.SetNativeSize);
            _inputDesc.text = string.Format(LanguageManager.GetWord(70207), _friendInfo.friendStruct.name);
        }


        // This block overwrites the _input.text set above, so the field ends up with the
        // proposer's saying or the unknown-friend text.
        if (_friendInfo == null)
        {
            _input.text = LanguageManager.GetWord(1001329);
        }
        else
        {
            _input.text = _saying ?? "";
        }

        ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_ringid);

        // Fallback words replace the proposer name when the friend entry or its struct is missing,
        // and the ring name when no item config exists.
        _confirmText.text = LanguageManager.GetWord(70015,
                                                    (_friendInfo == null || _friendInfo.friendStruct == null) ? LanguageManager.GetWord(1001331) : _friendInfo.friendStruct.name,
                                                    itemConfig == null ? LanguageManager.GetWord(1001332) : itemConfig.ItemName);
        // The item cell previews a single unit of the proposed ring.
        _cell.templateId = _ringid;
        _cell.count = 1;
    }

}
