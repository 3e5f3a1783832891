/*
 * Friend list panel for inviting players into a PvP team. Each time it becomes active it does the
 * following in order: takes FriendModel's sorted friend list, drops players already in the
 * SyncPvpModel team, stops and resets the scroll, and hides every row. It then grows the row pool
 * to the friend count, fills and shows the first rows, and sizes the grid to fit them. Invite
 * results arrive through the OnPVPInviteResult event and grey out the matching row. New rows are
 * cloned from the Friend row and appended to itemList.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
public class SyncPvpInviteView : BaseSubView
{
    //滚动重置
    private GameObject listRoot;
    private GameObject item;
    private RectTransform gridRootRt;
    private GridLayoutGroup listRootGridLayout;
    private RectTransform rootRt;
    private ScrollRect scrollRect;
    /// <summary>
    /// The row pool starts with one entry per child already under the grid. Rows beyond the current
    /// friend count stay hidden but keep their old data.
    /// </summary>
    private List<SyncPvpInviteItem> itemList = new List<SyncPvpInviteItem>();

    public SyncPvpInviteView(GameObject go) : base(go)
    {
        Init();
    }

    /// <summary>
    /// Showing the panel always rebuilds the list, so it reflects the friend list and the team at
    /// that moment.
    /// </summary>
    public override bool isActive
    {
        get { return base.isActive; }
        set
        {
            base.isActive = value;
            if (value)
            {
                UpdateList();
            }
        }
    }

    protected override void InitView()
    {
        item = GetGameObject("FriendList/GridList/Friend");
        listRoot = GetGameObject("FriendList/GridList");
        gridRootRt = listRoot.GetComponent<RectTransform>();
        listRootGridLayout = listRoot.GetComponent<GridLayoutGroup>();

        rootRt = GetGameObject("FriendList").GetComponent<RectTransform>();
        scrollRect = rootRt.GetComponent<ScrollRect>();

        for (int i = 0, cnt = listRoot.transform.childCount; i < cnt; i++)
        {
            itemList.Add(new SyncPvpInviteItem(listRoot.transform.GetChild(i).gameObject));
        }
    }

    private void Init()
    {
        EventManager.Regist(EventEnum.OnPVPInviteResult, PvpInviteResult);
        GetComponent<Button>("Btn_Close").onClick.AddListener(ClickClose);
    }
    //邀请返回
    private void PvpInviteResult(object obj)
    {
        // The event payload is the invited player id as a boxed int; any other payload type throws
        // on this unboxing cast.
        int playerId = (int)obj;
        for (int i = 0, cnt = itemList.Count; i < cnt; i++)
        {
            if (itemList[i].playerId == playerId)
            {
                itemList[i].SetInviteBtn(false);
            }
        }
    }

    private void ClickClose()
    {
        isActive = false;
    }

    private void UpdateList()
    {
        //按等级和战力排序,过滤完队伍玩家
        var friendList = filterFriendList(ModelManager.Get<FriendModel>().friendItemInfoList.SortedFriendItemInfoList);
        var count = friendList.Count;
        SetListToTop();
        ClearItems(false);
        CheckCreateItems(count, listRoot, item);
        UpdateItems(friendList);
        UpdateGridListHeight(count);
    }

    private List<FriendItemInfo> filterFriendList(List<FriendItemInfo> friendList)
    {
        List<FriendItemInfo> ret = new List<FriendItemInfo>();

        var teamList = ModelManager.Get<SyncPvpModel>().playerDic2List;

        for (int i = 0, count = friendList.Count; i < count; i++)
        {
            bool isInTeam = false;
            for (int j = 0, count2 = teamList.Count; j < count2; j++)
            {
                // Team ids are cast to ulong to compare with the friend id. Friends that pass keep
                // the sorted order they came in.
                if (friendList[i].friendStruct.playerid == (ulong)teamList[j].playerid)
                {
                    isInTeam = true;
                    break;
                }
            }
            if (!isInTeam)
            {
                ret.Add(friendList[i]);
            }
        }
        return ret;
    }

    private void SetListToTop()
    {
        scrollRect.StopMovement();
        // Stopping movement first keeps scroll inertia from shifting the grid after it is placed
        // at half the viewport height.
        float height = rootRt.sizeDelta.y * 0.5f;
        gridRootRt.SetY(height);
    }

    private void UpdateGridListHeight(int count)
    {
        // Example: 3 rows, a cell height of 100 and a spacing of 10 give 3*100 + 2*10 = 320.
        var height = count * listRootGridLayout.cellSize.y + (count - 1) * listRootGridLayout.spacing.y;
        gridRootRt.SetHeight(height);
    }

    private void UpdateItems(List<FriendItemInfo> friendList)
    {
        for (int i = 0, cnt = friendList.Count; i < cnt; i++)
        {
            // CheckCreateItems has already grown the grid to at least this many children, each
            // with a pool entry, so itemList[i] exists here.
            itemList[i].SetData(friendList[i]);
            itemList[i].Show(true);
        }
    }

    private void CheckCreateItems(int count, GameObject parent, GameObject child)
    {
        // This compares against the child count, so only the shortfall is cloned. For example, 2
        // children and 5 friends add 3 rows.
        var childCount = parent.transform.childCount;
        GameObject go = null;
        //创建新的gameObject
        if (childCount < count)
        {
            for (int i = 0, length = count - childCount; i < length; i++)
            {
                go = UGUITools.AddChild(listRoot, item);
                itemList.Add(new SyncPvpInviteItem(go));
            }
        }
    }

    private void ClearItems(bool isDestory)
    {
        for (int i = itemList.Count - 1; i >= 0; i--)
        {
            if (!isDestory)
            {
                itemList[i].Show(false);
            }
            else if (itemList.Count > 1)
            {
                itemList[i].OnDispose();
                itemList.RemoveAt(i);
            }
        }
    }

    public override void OnDispose()
    {
        EventManager.UnRegist(EventEnum.OnPVPInviteResult, PvpInviteResult);
        ClearItems(true);
        GetComponent<Button>("Btn_Close").onClick.RemoveAllListeners();
    }
}
