/*
 * Hosts the moments panel. The left side shows either role info or a button list, and the right
 * side shows the publish form, a list view or a message view, plus back and publish buttons.
 * InitView creates one MomentMediator that points back at this view and is handed to every
 * sub-view, so the sub-views change the layout through it. Setting leftType or rightType, or
 * calling SwapIndex, switches which sub-views are active and refreshes them. Red-point and notice
 * badges listen for events only while visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class MomentView : BaseSubView
{

    private MomentBtnsView _btnsView;
    private MomentListView _listView;
    private MomentPlayerInfoView _playerInfoView;
    private MomentSendView _sendView;
    private MomentMsgsView _msgView;

    private MomentLeftViewType _leftType;
    private MomentRightViewType _rightType;
    private MomentViewType _viewType;

    private MomentMediator _mediator;
    private MomentModel _model;
    private GameObject _backBtn;
    private GameObject _publishBtn;
    private WndFriend _friendView;
    /// <summary>
    /// Must be set before the rightType setter runs, because UpdateFriendViewToggle dereferences
    /// it.
    /// </summary>
    public WndFriend FriendView
    {
        get { return _friendView; }
        set
        {
            _friendView = value;
        }
    }

    private GameObject _friendTipsGo;
    private GameObject _findTipGo;
    private Text _findNumTxt;

    /// <summary>
    /// Refreshes the left side on every assignment, even when the value is unchanged.
    /// </summary>
    public MomentLeftViewType leftType
    {
        get { return _leftType; }
        set
        {
            _leftType = value;
            UpdateLeftView();
        }
    }

    /// <summary>
    /// Skips equal values. Otherwise it refreshes the right side with sendMsg defaulting to true
    /// and syncs the WndFriend tab.
    /// </summary>
    public MomentRightViewType rightType
    {
        get { return _rightType; }
        set
        {
            if (value == rightType)
            {
                return;
            }
            _rightType = value;
            UpdateRightView();
            UpdateFriendViewToggle();
        }
    }

    private void UpdateFriendViewToggle()
    {
        FriendView.SetToggle(MomentUtil.GetTabIndex(_rightType));
    }

    /// <summary>
    /// Like the rightType setter but leaves the WndFriend tab alone and passes sendMsg through, as
    /// SendMsg in the compose view does.
    /// </summary>
    public void SetRightViewType(MomentRightViewType rightType, bool sendMsg)
    {
        if (_rightType == rightType)
        {
            return;
        }
        _rightType = rightType;
        UpdateRightView(sendMsg);
    }

    /// <summary>
    /// Routes both sides through the mediator. Find sets only the left side and leaves the right
    /// type as it was.
    /// </summary>
    public void SwapIndex(MomentViewType type)
    {
        _viewType = type;
        SetLeftType();
        SetRightView();
    }

    private void SetLeftType()
    {
        switch (_viewType)
        {
            case MomentViewType.Friends:
                _mediator.leftType = MomentLeftViewType.RoleInfo;
                break;
            case MomentViewType.City:
                _mediator.leftType = MomentLeftViewType.RoleInfo;
                break;
            case MomentViewType.Find:
                _mediator.leftType = MomentLeftViewType.Buttons;
                break;
        }
    }

    private void SetRightView()
    {
        switch (_viewType)
        {
            case MomentViewType.Friends:
                _mediator.rightType = MomentRightViewType.FriendCricle;
                break;
            case MomentViewType.City:
                _mediator.rightType = MomentRightViewType.City;
                break;
            case MomentViewType.Find:
                break;
        }
    }

    /// <summary>
    /// Goes through the setters, so each side's update runs only if its type is not already None.
    /// </summary>
    public void OnDispose()
    {
        _listView.isActive = false;
        _btnsView.isActive = false;
        _playerInfoView.isActive = false;
        _sendView.isActive = false;
        rightType = MomentRightViewType.None;
        leftType = MomentLeftViewType.None;
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnMomentsRedPointUpdate, OnRedPointUpdate);
        EventManager.Regist(EventEnum.OnMomentsNoticeNumUpdate, OnNoticeNumUpdate);
        // Buttons are refreshed only if they are already showing.
        if (_btnsView.isActive)
        {
            _btnsView.Refresh();
        }
    }

    /// <summary>
    /// Updates both badges immediately instead of waiting for events.
    /// </summary>
    public void UpdateRedPoints()
    {
        OnRedPointUpdate(null);
        OnNoticeNumUpdate(null);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnMomentsRedPointUpdate, OnRedPointUpdate);
        EventManager.UnRegist(EventEnum.OnMomentsNoticeNumUpdate, OnNoticeNumUpdate);
        // Backing fields are reset without setters, so nothing refreshes now, and the next
        // assignment of a real type is never skipped as equal.
        _rightType = MomentRightViewType.None;
        _leftType = MomentLeftViewType.None;
        _model.currentConcernPlayerId = 0;
        _btnsView.isActive = false;
    }

    private void OnNoticeNumUpdate(object obj)
    {
        // The badge is hidden at zero and widened above 99: 150 shows "99+" at width 43, and 42
        // shows "42" at width 31.
        _findTipGo.SetActive(_model.noticeNum != 0);
        RectTransform rt = _findTipGo.GetComponent<RectTransform>();
        if (_model.noticeNum > 99)
        {
            UIUtil.SetWidth(rt, 43f);
        }
        else
        {
            UIUtil.SetWidth(rt, 31f);
        }
        _findNumTxt.text = _model.noticeNum > 99 ? "99+" : _model.noticeNum.ToString();
    }

    private void OnRedPointUpdate(object obj)
    {
        _friendTipsGo.SetActive(_model.HasNewFriendCircle);
    }

    public void Refresh()
    {
        UpdateRightView();
        UpdateLeftView();
    }

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<MomentModel>();
        // The mediator is created first because each sub-view receives it; all sub-views except
        // the message view start inactive.
        _mediator = new MomentMediator();
        _mediator.view = this;
        _btnsView = new MomentBtnsView();
        _btnsView.mediator = _mediator;
        _btnsView.gameObject = GetGameObject("monmentBtnsView");
        _btnsView.isActive = false;
        _listView = new MomentListView();
        _listView.mediator = _mediator;
        _listView.gameObject = GetGameObject("monmentRoleListView");
        _listView.isActive = false;
        _playerInfoView = new MomentPlayerInfoView();
        _playerInfoView.mediator = _mediator;
        _playerInfoView.gameObject = GetGameObject("playerInfoView");
        _playerInfoView.isActive = false;
        _sendView = new MomentSendView();
        _sendView.mediator = _mediator;
        _sendView.gameObject = GetGameObject("monmentSendView");
        _sendView.isActive = false;
        _msgView = new MomentMsgsView();
        _msgView.gameObject = GetGameObject("monmentScrollView");
        _msgView.mediator = _mediator;
        _backBtn = GetGameObject("backBtn");
        UIButton.Get(_backBtn)._onClick = OnBackClick;
        _publishBtn = GetGameObject("Button");
        UIButton.Get(_publishBtn)._onClick = OnPublishClick;
        // Badge objects live under the parent object's buttons, outside this view's own hierarchy.
        _friendTipsGo = UGUITools.Find(gameObject.transform.parent.gameObject, "buttons/btn0/tipIcon");
        _findTipGo = UGUITools.Find(gameObject.transform.parent.gameObject, "buttons/btn1/tipIcon");
        _findNumTxt = UGUITools.GetComponent<Text>(gameObject.transform.parent.gameObject, "buttons/btn1/tipIcon/num");
    }

    private void OnBackClick(GameObject go)
    {
        // Leaving the publish form discards queued images before the previous layout is restored
        // from the mediator.
        if (rightType == MomentRightViewType.Publish)
        {
            ControlManager.Get<MomentControl>().DelAllUploadImg();
        }
        rightType = _mediator._lastRightType;
        leftType = _mediator._lastLeftType;
        _model.currentConcernPlayerId = 0;
        if (leftType == MomentLeftViewType.RoleInfo)
        {
            _playerInfoView.RefreshView();
        }
    }

    private void OnPublishClick(GameObject go)
    {
        _mediator.rightType = MomentRightViewType.Publish;
        _mediator.leftType = MomentLeftViewType.RoleInfo;
    }

    private void UpdateBtns()
    {
        _backBtn.gameObject.SetActive(_mediator.ShowBackBtn());
        _publishBtn.gameObject.SetActive(_mediator.ShowPublishBtn());
    }

    private void UpdateLeftView()
    {
        // Refreshes player info only when it is already showing and stays on RoleInfo.
        if (_leftType == MomentLeftViewType.RoleInfo && _playerInfoView.isActive)
        {
            _playerInfoView.RefreshView();
        }
        _playerInfoView.isActive = _leftType == MomentLeftViewType.RoleInfo;
        _btnsView.isActive = _leftType == MomentLeftViewType.Buttons;
    }

    private void UpdateRightView(bool sendMsg = true)
    {
        // Opening the friend circle clears its red point, and opening notices zeroes the count.
        // The list and message views refresh with sendMsg.
        if (_rightType == MomentRightViewType.FriendCricle)
        {
            _model.HasNewFriendCircle = false;
        }

        if (_rightType == MomentRightViewType.Notices)
        {
            _model.noticeNum = 0;
        }
        _sendView.isActive = _rightType == MomentRightViewType.Publish;
        _listView.isActive = MomentUtil.IsListView(_rightType);
        if (_listView.isActive)
        {
            _listView.RefreshView(sendMsg);
        }
        _msgView.isActive = MomentUtil.IsMsgView(_rightType);
        if (_msgView.isActive)
        {
            _msgView.RefreshView(sendMsg);
        }
        UpdateBtns();
    }


}
