/*
 * Lists pending join applications from _model.applyPlayerList, with accept-all and clear-all
 * buttons. UpdateInfo sends every shown row back to a pool and builds one TeamApplyMemberItem per
 * applicant, taking pooled rows before cloning the hidden template under the grid. An empty list
 * shows the no-team icon. Showing the view sets applyViewIsOpen and clears hasNewApplyMember, the
 * flag TeamAndApplyView reads for its red point and starting tab.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class TeamApplyListView : BaseTeamSubView
{
    private NoTeamIcon _noTeamIcon;
    private GameObject _gridGo;
    private GameObject _itemGo;

    private Button _acceptAllBtn;
    private Button _clearAllBtn;

    private List<TeamApplyMemberItem> _memberList = new List<TeamApplyMemberItem>();
    /// <summary>
    /// Hidden rows kept under this view's transform, waiting to be reused.
    /// </summary>
    private List<TeamApplyMemberItem> _cachePool = new List<TeamApplyMemberItem>();

    public TeamApplyListView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();

        _noTeamIcon = new NoTeamIcon(GetGameObject("noTeamIcon"));

        _gridGo = GetGameObject("scrollView/inviteGrid");
        _itemGo = GetGameObject("scrollView/inviteGrid/item");
        // The template stays hidden; only its clones are shown.
        _itemGo.SetActive(false);

        _acceptAllBtn = GetComponent<Button>("acceptAllBtn");
        _clearAllBtn = GetComponent<Button>("clearAllBtn");

        _noTeamIcon.text = ConfigManager.GetConfig<ConfigLanguage>(4020).Descript;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _acceptAllBtn.onClick.AddListener(OnAcceptBtnClickedHandler);
        _clearAllBtn.onClick.AddListener(OnClearBtnClickedHandler);
    }

    private void OnAcceptBtnClickedHandler()
    {
        // Sends one agree request per applicant, in list order.
        List<TeamPlayer> tempList = _model.applyPlayerList;
        for (int i = 0; i < tempList.Count; i++)
        {
            _model.ReqAgreeTeamMember(tempList[i].playerid);
        }
    }

    private void OnClearBtnClickedHandler()
    {
        _model.ReqClearApplyList();
    }

    /// <summary>
    /// Skipped while WndTeamPanel is not visible; otherwise the rows are rebuilt from scratch.
    /// </summary>
    public void UpdateInfo()
    {
        //子界面未显示，不刷新
        if (!ViewManager.Get<WndTeamPanel>().IsVisible)
        {
            return;
        }
        RemoveAllApplyMemeber();

        TeamApplyMemberItem item;
        List<TeamPlayer> tempList = _model.applyPlayerList;
        for (int i = 0; i < tempList.Count; i++)
        {
            item = GetApplyMemberItem();
            item.SetInfo(tempList[i]);
            _memberList.Add(item);
        }

        ShowNoTeamIcon(tempList.Count == 0);
    }

    private void ShowNoTeamIcon(bool show)
    {
        _noTeamIcon.isActive = show;
    }

    public override void OnShow()
    {
        base.OnShow();
       
        UpdateInfo();
        _model.applyViewIsOpen = true;
        _model.hasNewApplyMember = false;
    }

    /// <summary>
    /// Takes the first pooled row and moves it back under the grid, or clones the template when the
    /// pool is empty; either way the row is activated.
    /// </summary>
    private TeamApplyMemberItem GetApplyMemberItem()
    {
        TeamApplyMemberItem item;
        if (_cachePool.Count > 0)
        {
            item = _cachePool[0];
            _cachePool.RemoveAt(0);
            item.parent = _gridGo.transform;
        }
        else
        {
            GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
            item = new TeamApplyMemberItem(go);
        }

        item.isActive = true;
        return item;
    }

    /// <summary>
    /// index points into _memberList and must be in range; the row goes back to the pool.
    /// </summary>
    public void RemoveApplyMember(int index)
    {
        TeamApplyMemberItem member = _memberList[index];
        _memberList.RemoveAt(index);
        ResetItem(member);
    }

    public void RemoveAllApplyMemeber()
    {
        foreach (TeamApplyMemberItem member in _memberList)
        {
            ResetItem(member);
        }

        _memberList.Clear();
    }

    /// <summary>
    /// Clears and hides the row, moves it under this view and adds it to the pool.
    /// </summary>
    private void ResetItem(TeamApplyMemberItem item)
    {
        item.Clear();
        item.isActive = false;
        item.parent = transform;
        _cachePool.Add(item);
    }

    /// <summary>
    /// Rows are cleared but stay in _memberList and the pool.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        for (int i = 0; i < _memberList.Count; i++)
        {
            _memberList[i].Clear();
        }
    }
}
