/*
 * Shows the friend list from which the receiver of a love confession is picked, in a vertical grid
 * scroller that reuses row objects. The scroller calls OnScrollChange with each visible row
 * transform and its index. A row view is created once per transform and then rebound to the entry
 * at that index in the friend model's sorted list. Clicking a row selects it, stores its entry in
 * ValentineDayModel.curSelectedFriendInfo and asks the owning window's show-love panel to show the
 * receiver's name.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class ReceviewListView : BaseItemView
{
    private WndShowLove _showLoveWnd;
    private GameObject _closeBtnGo;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;
    private GameObject _templateGo;

    public ReceviewListView(GameObject go, WndShowLove showLoveWnd)
        : base(go)
    {
        _showLoveWnd = showLoveWnd;
        _closeBtnGo = GetGameObject("CommonCloseBtn");
        // The close button only hides this panel. The selection already stored in the model stays.
        UIButton.Get(_closeBtnGo)._onClick = (ga) =>
        {
            Active = false;
        };
        _templateGo = GetGameObject("scrowView/template");
        _gridGo = GetGameObject("scrowView/grid");
        _scrowRectGo = GetGameObject("scrowView");

        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();

        _gridScroller.Init(OnScrollChange, 0, default(Vector2));
        // The item count is read here once, from the sorted friend list.
        _gridScroller.UpdateItemCount(friendItemInfoList.Count);
    }

    Dictionary<Transform, RecevieFriendItem> _showItemDic = new Dictionary<Transform, RecevieFriendItem>();
    GridScroller _gridScroller;
    List<FriendItemInfo> _friendInfoList = new List<FriendItemInfo>();
    FriendItemInfo _currentInfo;
    RecevieFriendItem _currentItem;

    List<FriendItemInfo> friendItemInfoList
    {
        get
        {
            return friendModel.friendItemInfoList.SortedFriendItemInfoList;
        }
    }
    FriendModel friendModel
    {
        get
        {
            return ModelManager.Get<FriendModel>();
        }
    }

    /// <summary>
    /// Row transforms are recycled while scrolling, so the highlight is reapplied from _currentInfo
    /// by reference each time a row is rebound rather than kept on the row.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            RecevieFriendItem item = new RecevieFriendItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        // The index comes from the scroller and is used directly on the sorted list, so it must
        // lie within the count given to UpdateItemCount.
        FriendItemInfo info = friendItemInfoList[index];

        RecevieFriendItem recevieItem = _showItemDic[trans];
        recevieItem.SetInfo(info);
        recevieItem.OnClick = this.OnItemClickHandler;

        if (_currentInfo != null)
        {
            recevieItem.Selected(false);
            if (_currentInfo == recevieItem.Info)
            {
                recevieItem.Selected(true);
                _currentItem = recevieItem;
            }
        }
    }

    void OnItemClickHandler(BaseItemView item)
    {
        RecevieFriendItem recevieItem = item as RecevieFriendItem;
        // Clicking the row that is already selected returns early, leaving the model and the
        // receiver text unchanged.
        if (recevieItem.Info == _currentInfo)
        {
            return;
        }

        if (_currentItem != null)
        {
            _currentItem.Selected(false);
        }
        _currentItem = recevieItem;
        _currentItem.Selected(true);

        _currentInfo = _currentItem.Info;

        model.curSelectedFriendInfo = _currentInfo;
        
        _showLoveWnd.showLovePanel.ShowReciverText();
    }

    ValentineDayModel model
    {
        get
        {
            return ModelManager.Get<ValentineDayModel>();
        }
    }
}
