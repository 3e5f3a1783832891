/*
 * Builds the left friend list of the gift window as a recycled vertical grid and tracks which
 * friend is selected. GridScroller calls OnScrollChange for each visible row; a view is created
 * once per row Transform and cached, then rebound to the friend at that index. Selection, whether
 * by click, by player id or by taking the first visible row, is written to
 * FriendModel.sendInfo.curSelectFriendInfo, and UpdateRightView then passes that value to the
 * WndSendGift window. FriendCell is an item cell with a selection highlight and a count label.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
using System.Linq;
using System;

/// <summary>
/// 点击的时候 单元格的cell 状态
/// </summary>
public class FriendCell : TemplateItemCell
{
    protected ItemInfo _itemInfo;
    private Image _selected;

    protected override void Init()
    {
        base.Init();
        // The highlight child is found by name and starts hidden.
        _selected = UGUITools.GetComponent<Image>(cellObject, "xuanzhong");
        _selected.gameObject.SetActive(false);
    }

    /// <summary>
    /// 点击
    /// </summary>
    /// <param name="go"></param>
    protected override void OnClick(GameObject go)
    {
        if (_onClick != null)
        {
            _onClick.Invoke(this);
        }
    }
    
    /// <summary>
    /// 是否选中当前单元格
    /// </summary>
    /// <param name="value"></param>
    public void Selected(bool value)
    {
        _selected.gameObject.SetActive(value);
    }

    public virtual ItemInfo itemInfo
    {
        set
        {
            _itemInfo = value;
            
            templateId = _itemInfo.templateId;
            count = _itemInfo.count;
        }
        get
        {
            return _itemInfo;
        }
    }

    protected override void UpdateText()
    {
        // A missing template or a negative count hides the label; a count of zero is still shown.
        if (template == null || count < 0)
        {
            _text.enabled = false;
            return;
        }
        _text.enabled = true;
        _text.text = count.ToString();
    }
}

/// <summary>
/// 左侧好友列表界面
/// </summary>
public class FriendListPanel
{
    private GameObject _go;

    private GameObject _gridGo;
    private RectTransform _gridRT;

    private GridLayoutGroup _grid;
    private GameObject _itemTemplate;
    private ScrollRect _scrollRect;
    private GridScroller _gridScroller;

    private LeftFriendItemView _currentItem;
    private FriendItemInfo _currentInfo;

    private LeftFriendItemView _curFriendItemView;          // 玩家所能看到的那个好友itemView

    private int _showType = 0;                              // 好友类型 0代表是好友 1代表是情侣
        
    /// <summary>
    /// Changing the type asks the scroller to refresh with the count of the list that the new type
    /// yields.
    /// </summary>
    public int showType
    {
        set
        {
            _showType = value;
            // 当前好友列表有几个 
            _gridScroller.UpdateItemCount(friendInfoList.Count, true, true);
        }
    }

    // key - Tansform  | LeftFriendItemView
    private Dictionary<Transform, LeftFriendItemView> _showItemDic = new Dictionary<Transform, LeftFriendItemView>();
    /// <summary>
    /// Reused buffer for the lover-only list; friendInfoList clears and refills it on every read,
    /// so a reference returned earlier changes too.
    /// </summary>
    private List<FriendItemInfo> _tempFriendList = new List<FriendItemInfo>();

    public FriendListPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitView()
    {
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "friendList");
        _gridGo = UGUITools.Find(_go, "friendList/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "friendList/grid");
        _itemTemplate = UGUITools.Find(_go, "friendList/grid/itemTemplate");
        GameObject scrollObj = _scrollRect.gameObject;

        _gridScroller = scrollObj.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplate;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        // The initial count comes from the type 0 list, since _showType starts at 0.
        _gridScroller.Init(OnScrollChange, 0, new Vector2());
        _gridScroller.UpdateItemCount(friendInfoList.Count, false, false);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        LeftFriendItemView itemView;
        
        // Rows are recycled, so a Transform gets one view for its lifetime and later calls only
        // rebind it.
        if ( _showItemDic.ContainsKey( trans) == false)
        {
            itemView = new LeftFriendItemView(trans.gameObject, _scrollRect);
            _showItemDic.Add(trans, itemView);
        }
        FriendItemInfo info = friendInfoList[index];
        LeftFriendItemView view = _showItemDic[trans];
        view.Info = info;
        view.OnClick = ItemViewClickHandler;
        
        // Highlights are reset only once something is selected; the row whose friend matches the
        // current selection is highlighted and becomes _currentItem, so the selection follows the
        // friend as rows are recycled.
        if (_currentInfo != null)
        {
            view.Selected(false);
            
            if (_currentInfo == view.Info)
            {
                view.Selected(true);
                _currentItem = view;
            }
        }
    }

    /// <summary>
    /// Type 0 returns the model's sorted list directly. Any other type returns only the entry whose
    /// player id equals the lover id when married, and the full sorted list when not married.
    /// </summary>
    private List<FriendItemInfo> friendInfoList
    {
        get
        {
            // 普通好友
            if ( _showType == 0)
            {
                return ModelManager.Get<FriendModel>().friendItemInfoList.SortedFriendItemInfoList;
            }
            else if ( ModelManager.Get<MarryModel>().HasMarryed() == true)
            {
                _tempFriendList.Clear();
                List<FriendItemInfo> list = ModelManager.Get<FriendModel>().friendItemInfoList.SortedFriendItemInfoList;

                if ( list != null)
                {
                    for ( int i = 0; i < list.Count; i++)
                    {
                        if (list[i].friendStruct.playerid == ModelManager.Get<MarryModel>().GetLoverId())
                        {
                            _tempFriendList.Add( list[i]);
                        }
                    }
                }

                return _tempFriendList;
            }
            else
            {
                return ModelManager.Get<FriendModel>().friendItemInfoList.SortedFriendItemInfoList;
            }
        }
    }

    public void SetSelectFriend(int playerID)
    {
        int index = 0;
        index = friendInfoList.FindIndex(a => a.friendStruct.playerid == playerID);
        if (index != -1)
        {
            _currentInfo = friendInfoList[index];
            // The grid is scrolled so the found row sits at the top: its y offset is the index
            // times the cell height, for example index 4 with 90-unit cells gives 360.
            _gridRT.anchoredPosition3D = Vector3.zero;
            _gridRT.anchoredPosition3D += new Vector3(0, index * _grid.cellSize.y, 0);
            // Refreshing after setting _currentInfo lets OnScrollChange highlight the matching
            // row.
            _gridScroller.UpdateItemCount(friendInfoList.Count, true, true);

            ModelManager.Get<FriendModel>().sendInfo.curSelectFriendInfo = _currentInfo;
            
            UpdateRightView();
        }
        else
        {
            // An unknown player id falls back to selecting the first visible row.
            Show();
        }
    }
    
    /// <summary>
    /// 选中列表中第一个显示的好友
    /// </summary>
    /// <param name="index"></param>
    public void SetSelectFriendEx(int index)
    {
        // key - transform  | value - LeftItemView
        if (_showItemDic.Count > 0)
        {
            // This takes the active cached view whose friend comes earliest in the current list;
            // the index argument is not used.
            List<FriendItemInfo> list = friendInfoList;
            LeftFriendItemView itemView  = _showItemDic
                .Where(p => p.Key != null && p.Key.gameObject.activeSelf && p.Value != null && list.Contains(p.Value.Info))
                .OrderBy(p => list.IndexOf(p.Value.Info))
                .Select(p => p.Value)
                .FirstOrDefault();
            // Nothing is selected when no cached row is both active and in the current list.
            if ( itemView != null)
            {
                ItemViewClickHandler(itemView);
            }        
        }
    }

    private void ItemViewClickHandler(BaseItemView itemView)
    {
        // The previous highlight is cleared before switching, so only one row shows as selected.
        if (_currentItem != null)
        {
            _currentItem.Selected(false);
        }
        LeftFriendItemView view = itemView as LeftFriendItemView;
        _currentItem = view;
        _currentItem.Selected(true);
        _currentInfo = _currentItem.Info;
        
        ModelManager.Get<FriendModel>().sendInfo.curSelectFriendInfo = _currentItem.Info;
        
        UpdateRightView();
    }

    /// <summary>
    /// 更新右侧界面
    /// </summary>
    private void UpdateRightView()
    {
        // The right side reads the selection back from the model rather than from this panel's
        // fields.
        FriendItemInfo info = ModelManager.Get<FriendModel>().sendInfo.curSelectFriendInfo;

        ViewManager.Get<WndSendGift>().UpdateRightView(info);
    }

    public void Show()
    {
        SetSelectFriendEx(0);
    }
}
