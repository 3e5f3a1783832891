/*
 * Lists the player's friends in a recycling vertical scroller. OnInit hides the item template and
 * hands it to a GridScroller, which calls OnScrollChange to bind a row transform to a data index.
 * While the view is shown, it listens for the friend-list event and refreshes the item count and
 * the online/total counter from FriendModel; OnHide stops listening.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewMobaFriendList : UIViewBase
{
    private GameObject _itemGo;
    private FriendItemInfo _currentInfo;
    private MobaFriendItemView _currentItem;
    GridScroller _gridScroll;
    List<FriendItemInfo> _datalist;
    private Text _textNum;

    public ViewMobaFriendList()
        : base(true)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        _itemGo = Find("scroll/itemprefab");
        _itemGo.SetActive(false);
        _textNum = this.Find<Text>("num");

        InitGridScroller();
    }

    protected override void OnDestroy()
    {
        // The wrappers are keyed by the scroller's row transforms, so the cache is dropped
        // together with the view.
        _showItemDic.Clear();
        base.OnDestroy();
    }

    private void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(Find("scroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = Find("scroll/grid").GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnInitedFriendInfoList, UdpateView);
        // This is called once directly so the list is filled even if the event fired before the
        // view was shown.
        UdpateView(null);
    }

    private void UdpateView(object obj)
    {
        FriendModel friendModel = ModelManager.Get<FriendModel>();
        _datalist = friendModel.friendItemInfoList.SortedFriendItemInfoList;
        _gridScroll.UpdateItemCount(_datalist.Count);
        // The counter shows online friends over all friends; for example, 3 online out of 10 gives
        // "3/10".
        this._textNum.text = string.Format("{0}/{1}", _datalist == null ? 0 : friendModel.friendItemInfoList.OnLineFiendInfoList.Count, _datalist.Count);
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnInitedFriendInfoList, UdpateView);
        base.OnHide();
    }

    Dictionary<Transform, MobaFriendItemView> _showItemDic = new Dictionary<Transform, MobaFriendItemView>();

    /// <summary>
    /// GridScroller reuses transforms, so each transform gets one MobaFriendItemView the first time
    /// it is seen, and that view is rebound to the friend at index on every call.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            MobaFriendItemView view = new MobaFriendItemView();
            view.CachedGo = trans.gameObject;
            _showItemDic.Add(trans, view);
        }
        
        FriendItemInfo info = _datalist[index];
        MobaFriendItemView item = _showItemDic[trans];
        item.SetFriendInfo(info);
        //刷新选中状态
        if (_currentInfo != null)
        {
            // Selection is recomputed on each rebind by comparing references with _currentInfo, so
            // a reused row does not keep another friend's highlight.
            item.isSelect = false;
            if (_currentInfo == item.friendInfo)
            {
                item.isSelect = true;
                _currentItem = item;
            }
        }
    }
}
