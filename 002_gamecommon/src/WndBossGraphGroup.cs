/*
 * Lists boss graph groups from the shared ShanHaiZhiModel in a vertical recycling grid. Each time
 * the window opens, it re-sorts the model's list in place and resets the scroller count. The
 * scroller then asks OnScrollChange to fill each visible cell by its index into that sorted list.
 * Each cell is wrapped once in a BossGraphGroupItem and cached by its Transform.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Boss图鉴组界面
/// </summary>
public class WndBossGraphGroup : WndBase
{
    private GameObject _gridGo;               //网格
    private GameObject _scrollRectGo;         //滚动视图边框
    private GameObject _itemTemplateGo;       //子项预设体
    private GridScroller _gridScroller;       //网格滚动器

    private BossGraphGroupInfo _currentInfo;  //当前值
    private BossGraphGroupItem _currentItem;  //当前值

    private ShanHaiZhiModel _model;

    /// <summary>
    /// Maps each recycled cell Transform to its wrapper, so a cell that scrolls back into view
    /// keeps the same BossGraphGroupItem.
    /// </summary>
    private Dictionary<Transform, BossGraphGroupItem> _showItemDic = new Dictionary<Transform, BossGraphGroupItem>();

    public override void Init()
    {
        base.Init();

        _model = ModelManager.Get<ShanHaiZhiModel>();
    }
    
    protected override void InitUI()
    {
        base.InitUI();

        
        //关闭按钮
        GameObject CommonCloseBtn = GetGameObject("CommonCloseBtn");
        UIButton.Get(CommonCloseBtn)._onClick = (GameObject go) =>
        {
            IsVisible = false;
        };

        _gridGo = GetGameObject("scrowRect/grid");
        _scrollRectGo = GetGameObject("scrowRect");
        _itemTemplateGo = GetGameObject("scrowRect/grid/itemTemplate");
        _itemTemplateGo.SetActive(false);

        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrollRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange,_model.bossGraphGroupInfoList.Count);
    }

    private int SortValue(BossGraphGroupInfo a)
    {
        int sortValue = 0;
        // Lower values sort first. Groups that are not yet active get -1000000, and groups that
        // can be activated get a further -500000, with bossGroupId breaking ties. Example: group
        // 12, inactive and activatable, gives -1499988 and comes before any inactive group that
        // cannot activate. The tiers stay apart only while bossGroupId is below 500000.
        int sortActive = a.isActive ? 0 : -1000000;
        bool canActive = a.CheckCanActive();
        int sortCanActive = canActive ? -500000 : 0;
        int groupId = a.bossGroupId;

        sortValue = sortActive + sortCanActive + groupId;

        return sortValue;
    }
    protected override void OnShow()
    {
        base.OnShow();
        // Sorts the model's own list, so the new order also holds for anything else reading it,
        // and cell indices refer to it afterwards.
        _model.bossGraphGroupInfoList.Sort((a, b)=> 
        {
            int aValue = SortValue(a);
            int bValue = SortValue(b);
            return aValue.CompareTo(bValue);
        });
        _gridScroller.UpdateItemCount(_model.bossGraphGroupInfoList.Count, false);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();

        WndShanHaiZhi wnd = UIManager.Instance.GetWndIntance<WndShanHaiZhi>();
        if (wnd.IsVisible)
        {
            // Keeps the ShanHaiZhi window one sorting step below this one, so this window draws on
            // top.
            wnd.sortingOrder = this.sortingOrder - 1;
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            BossGraphGroupItem item = new BossGraphGroupItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        BossGraphGroupItem cItem = _showItemDic[trans];
        BossGraphGroupInfo cInfo = _model.bossGraphGroupInfoList[index];
        cItem.info = cInfo;
    }
    protected override void OnHide()
    {
        base.OnHide();
    }

    
}
