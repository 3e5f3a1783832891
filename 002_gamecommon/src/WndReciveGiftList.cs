/*
 * Scrollable list of received gifts, backed directly by FriendModel.reciveGiftList. A GridScroller
 * recycles item objects and calls OnScrollChange with a transform and an index. Each transform
 * gets one ReciveGiftBtnItemView, created the first time it appears and rebound afterwards.
 * Clicking an item opens WndReciveGift for that gift, removes it from the model list and shrinks
 * the scroller. When the list is emptied or cleared, the quick icon and this window are hidden.
 * ReciveGiftBtnItemView renders one row as sender name, a flower icon and a count.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;

public class WndReciveGiftList : WndBase
{
    //背景
    private Image _bg;
    private Image _mainbg;
    //滚动层
    private ScrollRect _scrollRect;
    //滚动层格子组件
    private GridLayoutGroup _grid;
    private GameObject _gridGo;
    //方格RectTransform
    private RectTransform _gridRectTransform;
    //格子模板
    private GameObject _itemTemplateGo;
    private GridScroller _gridScroller;

    /// <summary>
    /// Keyed by the recycled transform, so a reused object keeps its existing view instead of
    /// getting a new one on every scroll.
    /// </summary>
    private Dictionary<Transform, ReciveGiftBtnItemView> _showItemDic = new Dictionary<Transform, ReciveGiftBtnItemView>();

    private RecevieGift _currentInfo;
    private ReciveGiftBtnItemView _currentItem;

    private GameObject _clearBtnGo;
    

    //---------------------------------------------------

    public override void Init()
    {
        base.Init();
        
    }

    protected override void InitUI()
    {
        base.InitUI();
        _bg = GetComponent<Image>("bg");
        // Clicking the outer background closes the list.
        UIEventListener.Get(_bg.gameObject).onClick = (ga) =>
        {
            IsVisible = false;
        };

        _mainbg = GetComponent<Image>("mainbg"); UIEventListener.Get(_mainbg.gameObject);
        _clearBtnGo = GetGameObject("clearBtn");

        UIButton.Get(_clearBtnGo).onClick = ClearBtnClickHandler;
        _scrollRect = GetComponent<ScrollRect>("scrollRect");
        
        _grid = GetComponent<GridLayoutGroup>("scrollRect/grid");
        
        _gridGo = GetGameObject("scrollRect/grid");
        _gridRectTransform = _gridGo.GetComponent<RectTransform>();
        _itemTemplateGo = GetGameObject("scrollRect/grid/itemTemplate");

        // The scroller is added at runtime and needs its prefab and grid before Init. Its item
        // count comes from the model list, which must therefore exist at this point.
        _gridScroller = _scrollRect.gameObject.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridRectTransform;
        _gridScroller.Init(OnScrollChange);
        _gridScroller.UpdateItemCount(giftInfoList.Count);
    }

    /// <summary>
    /// Example: with three gifts, index 2 binds the third gift to whichever transform the scroller
    /// supplied. The click handler is assigned again each time because the view may now show a
    /// different gift.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        ReciveGiftBtnItemView itemView;
        if (_showItemDic.ContainsKey(trans) == false)
        {
            itemView = new ReciveGiftBtnItemView(trans.gameObject, _scrollRect);
            _showItemDic.Add(trans, itemView);
        }

        RecevieGift info = giftInfoList[index];
        ReciveGiftBtnItemView item = _showItemDic[trans];
        item.Info = info;
        item.OnClick = ItemViewClickHandler;
        // Highlighting runs only when a current gift is set. Each row is first deselected, then
        // selected only if it holds that same gift object, compared by reference.
        if (_currentInfo != null)
        {
            item.Selected(false);
            if (_currentInfo == item.Info)
            {
                item.Selected(true);
                _currentItem = item;
            }
        }
    }

    /// <summary>
    /// Returns the model's own list, so Clear and Remove here change FriendModel's data as well.
    /// </summary>
    private List<RecevieGift> giftInfoList
    {
        get
        {
            return ModelManager.Get<FriendModel>().reciveGiftList;
        }
    }

    /// <summary>
    /// Empties the model's list, hides the quick icon and closes; nothing happens if the list is
    /// null.
    /// </summary>
    private void ClearBtnClickHandler(GameObject go)
    {
        if(giftInfoList != null)
        {
            giftInfoList.Clear();
            UIManager.Instance.HideWnd<WndQuickIcon>();
            IsVisible = false;
        }
    }

    private void CreateItemView(RecevieGift info)
    {
        GameObject itemGo = UGUITools.AddChild(_gridGo, _itemTemplateGo);
        ReciveGiftBtnItemView itemView = new ReciveGiftBtnItemView(itemGo, this._scrollRect);
        itemView.Info = info;
        itemView.OnClick = ItemViewClickHandler;
        
    }

    /// <summary>
    /// The outside-click listener is removed while the gift popup is open. The popup's callback,
    /// which runs on its confirm button, registers it again. The popup keeps its own reference to
    /// the gift, so removing the gift from the list afterwards does not affect what it shows.
    /// </summary>
    private void ItemViewClickHandler(BaseItemView itemView)
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClickDown);
        var tempView = itemView as ReciveGiftBtnItemView;
        UIManager.Instance.GetWndIntance<WndReciveGift>().Show(tempView.Info, () => {
            EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
        });
        if(tempView.Info != null)
        {
            giftInfoList.Remove(tempView.Info);
            _gridScroller.UpdateItemCount(giftInfoList.Count);
            // Listeners are notified after the gift is removed and the count is updated.
            EventManager.Send(EventEnum.OnLookedRecivedGift);
        }
        if(giftInfoList.Count == 0)
        {
            UIManager.Instance.HideWnd<WndQuickIcon>();
            IsVisible = false;
        }
        
    }

    protected override void OnShow()
    {
        base.OnShow();
        
    }

    //监听鼠标相应(点击区域外屏蔽)
    private void OnMouseClickDown(object data)
    {
        // Closes the list when a click lands outside mainbg, tested in screen space against the UI
        // camera; clicks inside are ignored.
        if (_mainbg != null)
        {
            bool IsTouchView = RectTransformUtility.RectangleContainsScreenPoint(_mainbg.rectTransform, Input.mousePosition, Main.Instance.UICamera);

            if (IsTouchView) return;

            IsVisible = false;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}

public class ReciveGiftBtnItemView : BaseItemView
{
    private RecevieGift _info;
    private ExtendTextII _nameText;
    private GameObject _nameTextGo;

    public ReciveGiftBtnItemView(GameObject go, ScrollRect scrollRect = null)
        : base(go, scrollRect)
    {

        InitView();
    }

    /// <summary>
    /// Adds an ExtendTextII to the Text child and styles it at size 26, centered, with a fixed
    /// color.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();
        _nameTextGo = UGUITools.Find(_go, "Text");
        _nameText = _nameTextGo.AddComponent<ExtendTextII>();

        _nameText.SetFontSize(26);
        _nameText.SetColor(ColorUtil.Colors[8],"0d7a0b");
        _nameText.SetAnchor(TextAnchor.MiddleCenter);
    }

    public RecevieGift Info
    {
        get
        {
            return _info;
        }

        set
        {
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        if(_info != null)
        {
            if(_nameText != null)
            {
                var itemconfig = ConfigManager.GetConfig<ConfigItemconsume>(_info.itemid);
             
                // Displayed count: item 1027 shows the gift's num, 1028 shows 99, 1029 shows 999,
                // and any other id shows 0. For example, itemid 1028 with num 5 still shows 99.
                int c = 0;
                if (_info.itemid == 1027)
                {
                    c = _info.num;
                }
                else if(_info.itemid == 1028)
                {
                    c = 99;
                }else if(_info.itemid == 1029)
                {
                    c = 999;
                }
                // The row reads: sender name, a word, a flower icon tag sized 26 by 27, then the
                // count in blue.
                string nameinfo = _info.name +LanguageManager.GetWord(1000896)+ ChatUtil.GetRichTextTag("common", "flower_icon", "", 26,27) + "<color=#096df6>"+ c +"</color>";
                _nameText.text = nameinfo;
            }
        }
    }
}
