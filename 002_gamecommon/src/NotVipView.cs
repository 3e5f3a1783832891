/*
 * Runs the purchase page for VIP cards. The left side is a vertical recycled grid with one entry
 * per element of `_model.vipCardCfgList`, and the right side shows the selected card's title, text
 * and three sprites. The grid scroller calls `OnScrollChange` to bind reused transforms to
 * `VipCardItem` wrappers. A click on a wrapper goes through `VipCardClickCallback` into the `info`
 * setter, which redraws the right side through `UpdateView`. `Show` must run after construction,
 * because it selects the first card and registers for money updates; `Hide` unregisters that
 * handler.
 */
using System.Collections.Generic;
using BRIBETEC;
using UnityEngine;
using UnityEngine.UI;
using game_common;

public class NotVipView
{
    private GameObject _gameObject;
    private GridScroller _gridScroller;
    private Image _imgVipLv;
    private Image _imgVipTypePic;
    private Image _imgVipContentType;
    private Text _txtTitle;
    private Text _txtContent;
    private Text _txtCurYBCount;
    private ScrollRect _scrollContent;
    private VipCardItem _curItem;
    private ConfigVipcard _info;
    private VIPModel _model;
    private BagModel _bagModel;
    /// <summary>
    /// Wrappers keyed by the grid transform they sit on. Entries are added in `OnScrollChange` and
    /// never removed here, so a transform keeps one wrapper for this view's lifetime.
    /// </summary>
    private Dictionary<Transform, VipCardItem> _showItemDic = new Dictionary<Transform, VipCardItem>();

    public NotVipView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<VIPModel>();
        _bagModel = ModelManager.Get<BagModel>();
        InitView();
    }

    private void InitView()
    {
        var scrollGo = GetGameObject("left/scroll");
        var gridGo = GetGameObject("left/scroll/grid");
        var itemTemplateGo = GetGameObject("left/scroll/grid/itemTemplate");
        // Keeps the template object hidden so it does not show as an entry itself; the scroller is
        // given it as its item prefab.
        itemTemplateGo.SetActive(false);
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(scrollGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemTemplateGo;
        _gridScroller._grid = gridGo.GetComponent<RectTransform>();
        // Registers `OnScrollChange` as the callback that binds a transform to a list index.
        _gridScroller.Init(OnScrollChange);
        // The count comes from the config list; `Show` sets it again each time the page opens.
        _gridScroller.UpdateItemCount(_model.vipCardCfgList.Count, false);

        _txtTitle = GetComponent<Text>("right/txtTitle");
        _txtContent = GetComponent<Text>("right/scroll/txtContent");
        _txtCurYBCount = GetComponent<Text>("left/txts/moneyTxt");
        _scrollContent = GetComponent<ScrollRect>("right/scroll");

        _imgVipLv = GetComponent<Image>("right/imgVip");
        _imgVipTypePic = GetComponent<Image>("right/imgVipType");
        _imgVipContentType = GetComponent<Image>("right/imgVipContentType");

        var btnGo = GetGameObject("right/btnOpenVip");
        UIButton.Get(btnGo)._onClick = OpenVipBtnClickHandler;
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoney);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoney);
    }

    private void OpenVipBtnClickHandler(GameObject go)
    {
        // Compares the owned amount of money type 1 with the selected card's price, so `_info`
        // must already be set. The test is strict: with 50 owned and a price of 100, error 108
        // shows and the recharge tab opens; with exactly 100 the purchase request is sent.
        int ybCount = _bagModel.OwnMoney(1);
        if (ybCount < _info.needYuanbao)
        {
            QuickTips.ShowErrorMsg(108);
            UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge
            , MoneyChangeType.Recharge);
            return;
        }
        // The request carries only the card ID; the result is not handled in this class.
        _model.MsgRequestBuyVipCard(_info.ID);
    }

    /// <summary>
    /// The grid reuses transforms, so items are keyed by transform. An item is created the first
    /// time a transform appears, and its data is rebound each time the transform gets an index.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {

        VipCardItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new VipCardItem(trans.gameObject);
            item.clickCallback = VipCardClickCallback;
            _showItemDic.Add(trans, item);
        }
        var curItem = _showItemDic[trans];
        // The index is used directly on the config list, so it must be below the count given to
        // `UpdateItemCount`.
        var tmpInfo = _model.vipCardCfgList[index];
        curItem.info = tmpInfo;
        // Selection is worked out again from `_info` by ID on every bind. A recycled transform
        // that last showed the selected card loses its highlight when it is rebound to a different
        // card.
        bool selected = _info != null && tmpInfo.ID == _info.ID;
        curItem.Select(selected);
        if (selected)
        {
            // `_curItem` follows whichever transform currently shows the selected card.
            _curItem = curItem;
        }
    }

    private void VipCardClickCallback(VipCardItem item)
    {
        // Removes the highlight from the previous wrapper first, so only one entry looks selected.
        if (_curItem != null)
        {
            _curItem.Select(false);
        }
        _curItem = item;
        _curItem.Select(true);
        // Assigns through the property so the right side is redrawn.
        info = _curItem.info;
    }

    /// <summary>
    /// The setter needs a non-null value, because `UpdateView` reads its fields at once.
    /// </summary>
    public ConfigVipcard info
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
        _txtTitle.text = _info.title;
        _txtContent.text = _info.content;
        // Keeps the width and sets the height to the text's preferred height, so the scroll rect
        // can reach all of the content.
        _txtContent.rectTransform.sizeDelta = new Vector2(_txtContent.rectTransform.rect.width, _txtContent.preferredHeight);
        // Refreshes the money label along with the card details.
        UpdateMoney(null);

        // Takes a reference on the "ui/vip" resource before the three sprite loads below read from
        // it.
        ResourceManager.AddRef("ui/vip", false);
        // 设置vip等级
        ResourceManager.LoadAsset("ui/vip", (obj, p) =>
        {
            // Each load callback sets its sprite and then resizes the image to the sprite's native
            // size.
            UGUITools.SetSprite(_imgVipLv, obj as Sprite);
            _imgVipLv.SetNativeSize();
        }, _info.vipLvIconName);

        // 设置相应的Vip图片
        ResourceManager.LoadAsset("ui/vip", (obj, p) =>
        {
            UGUITools.SetSprite(_imgVipTypePic, obj as Sprite);
            _imgVipTypePic.SetNativeSize();
        }, _info.vipPicIconName);

        // 设置相应的vip加成
        ResourceManager.LoadAsset("ui/vip", (obj, p) =>
        {
            UGUITools.SetSprite(_imgVipContentType, obj as Sprite);
            _imgVipContentType.SetNativeSize();
        }, _info.vipStrIconName);
        // A vertical normalized position of 1 is the top, so each newly selected card's text
        // starts unscrolled.
        _scrollContent.verticalNormalizedPosition = 1;
    }

    private void UpdateMoney(object obj)
    {
        // Guards the money-event path, which may fire while the label is unavailable.
        if (_txtCurYBCount != null)
        {
            _txtCurYBCount.text = BagModel.NumOwn(1).ToString();
        }
    }

    /// <summary>
    /// Looks through the live wrappers for the first one showing the card's ID. If no wrapper shows
    /// that card, nothing changes and `_curItem` keeps its earlier value.
    /// </summary>
    private void SelectVipCardItem(ConfigVipcard cardCfg)
    {
        VipCardItem tmpItem = null;
        using (var itr = _showItemDic.GetEnumerator())
        {
            while (itr.MoveNext())
            {
                var item = itr.Current.Value;
                if (item.info.ID == cardCfg.ID)
                {
                    tmpItem = item;
                    break;
                }
            }
        }

        if (tmpItem != null)
        {
            if (_curItem != null)
            {
                _curItem.Select(false);
            }
            tmpItem.Select(true);
            _curItem = tmpItem;
        }
    }

    public void Show()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }

        // Refreshes the count before choosing a card; the next line needs a non-empty config list.
        _gridScroller.UpdateItemCount(_model.vipCardCfgList.Count, false);
        info = _model.vipCardCfgList[0];
        // Highlights the first card on a wrapper that was already bound before the selection
        // changed.
        SelectVipCardItem(info);
        AddEvent();
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        RemoveEvent();
    }

    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    /// <summary>
    /// Both helpers resolve paths relative to the page's root object.
    /// </summary>
    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
