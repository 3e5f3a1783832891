/*
 * A dialog that shows a description, a secondary line, an action button and, optionally, one bag
 * item taken from a caller-supplied list of item template ids. Show stores every argument and
 * makes the window visible. OnShow then picks the first id the bag still holds, binds the item
 * cell to it and lays out the texts and the button group. Three events registered in Init keep the
 * cell and the texts current while the window is visible, through GetNextExistItem and the
 * caller's update delegate. The buy and close buttons hand control back through the stored
 * callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndMiddleDialog : WndBase
{
    private UIButton _closeBtn;
    private UIButton _buyBtn;
    private UIButton _tipsBtn;
    private Text _desText;
    private Text _secondText;
    private Text _countText;
    private Image _btnIcon;
    private GameObject _updateGo;
    private RectTransform _updateRT;
    private GridLayoutGroup _grid;
    private GameObject _gridGo;
    private RectTransform _gridRT;
    private GameObject _cellItemtemplateGo;
    private GameObject _cellGo;
    private ItemCell _itemCell;
    private List<ItemCell> _cellList = new List<ItemCell>();
    /// <summary>
    /// This is a reference to the caller's list, not a copy, so removals made by GetNextExistItem
    /// also shrink the caller's list.
    /// </summary>
    private List<int> _itemTemplateIdList = new List<int>();
    /// <summary>
    /// Id of the item the cell currently shows. BagUpdate sets it to 0 when the item is gone, and
    /// OnHide resets it to 0.
    /// </summary>
    private int _itemTemplateId;
    private string _des;
    private string _secondStr;
    private string _btnName;
    private string _tips;
    private bool _needUpdateText;
    private MiddleDialogBtnIconType _btnIconType;
    private Action<object> _btnClickCallback;
    /// <summary>
    /// Caller hook that rewrites the count, secondary and description texts, in that argument
    /// order.
    /// </summary>
    private Action<Text, Text, Text> _updateText;
    private Action _closeCallback;
    /// <summary>
    /// Anchored positions for the update group: middle when the button has no icon, 220 units
    /// further right when an icon is shown.
    /// </summary>
    private Vector3 _middlePos = new Vector3(30, -54, 0);
    private Vector3 _rightPos = new Vector3(250, -54, 0);
    private int timerid;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // The handlers registered here each check IsVisible before touching the UI.
        EventManager.Regist(EventEnum.bagUpdate, BagUpdate);
        EventManager.Regist(EventEnum.OnStayPointChange, OnStayPointChange);
		EventManager.Regist(EventEnum.OnDoubleActivityChange, OnDoubleActivityChangeHander);
    }

    private void OnStayPointChange(object data)
    {
        if (IsVisible)
        {
            // The text is refreshed only when the constant config with id 150 is absent. When that
            // config is found, the handler returns without changes.
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(150);
            if (config != null)
            {
                return;
            }

            UpdateText();
        }
    }
	private void OnDoubleActivityChangeHander(object data)
	{
		if (IsVisible) {
			UpdateText ();
		}
	}

    private void BagUpdate(object data)
    {
        // CachedGo is checked as well, so no work is done without a cached game object.
        if (IsVisible && CachedGo != null)
        {
            // The id is resolved again first, because the bag change may have used up the current
            // item. In that case the id is dropped from the list and the next owned one is taken.
            GetNextExistItem();
            ItemInfo itemInfo = bagModel.Pack.GetItemByItemID((uint)_itemTemplateId);
            if (itemInfo != null)
            {
                // The existing cell wrapper is reused unless it is missing or bound to another
                // object.
                if (_itemCell == null || _itemCell.go != _cellGo)
                {
                    _itemCell = new ItemCell();
                    _itemCell.go = _cellGo;
                    _itemCell._onClick = CellClickHandler;
                }
                _cellGo.SetActive(true);
                _itemCell.SetSlot(itemInfo, itemInfo.slot, itemInfo.roomType, true);
            }
            else
            {
                // No owned item is left, so the id is cleared and CellClickHandler finds nothing
                // afterwards.
                _itemTemplateId = 0;
                _cellGo.SetActive(false);
            }
            UpdateText();
        }
    }

    private void UpdateText()
    {
        // All four must be set: the texts come from InitUI, while the flag and the delegate come
        // from Show.
        if (_secondText != null && _countText != null && _needUpdateText && _updateText != null)
        {
            _updateText(_countText, _secondText, _desText);
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = UIButton.Get(GetGameObject("x"));
        // The close callback runs before the window is hidden.
        _closeBtn._onClick = delegate(GameObject go) {
            if (_closeCallback != null)
            {
                _closeCallback();
            }
            IsVisible = false;
        };

        _buyBtn = UIButton.Get(GetGameObject("update/btn"));
        _buyBtn._onClick = BuyBtnClickHandler;

        _tipsBtn = UIButton.Get(GetGameObject("update/btn2"));
        _tipsBtn._onClick = TipsBtnClickHandler;

        _desText = GetComponent<Text>("desText");
        _secondText = GetComponent<Text>("update/secondText");
        _countText = GetComponent<Text>("update/countText");
        _cellGo = GetGameObject("CommonItemCell");
        _cellGo.SetActive(false);
        _updateGo = GetGameObject("update");
        _updateRT = _updateGo.GetComponent<RectTransform>();
        _btnIcon = GetComponent<Image>("update/btn/icon");
        _btnIcon.gameObject.SetActive(false);
    }

    BagModel bagModel
    {
        get
        {
            // Fetched through ModelManager on every access rather than cached.
            return ModelManager.Get<BagModel>();
        }
    }

    private void BuyBtnClickHandler(GameObject go)
    {
        // Stops the timer before handing control to the caller. The callback always receives null.
        TimerManager.UnRegist(timerid);
        if (_btnClickCallback != null)
        {
            _btnClickCallback(null);
        }
    }

	private void TipsBtnClickHandler(GameObject go)
	{
		ViewManager.Get<WndTip>().ShowNormal(_tips, 360f, TextAnchor.MiddleLeft);
	}

    private void TipsBtnDownHandler(GameObject go)
    {
        // The mouse position is turned into UI space and then shifted 30 left and 70 up. For
        // example, a UI point of (100, 200) puts the tip at (70, 270).
        Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        pos -= new Vector3(30f, -70f, 0);
        UIManager.Instance.GetWndIntance<WndBaseTips>().Show(_tips, pos);
    }

    private void TipsBtnUpHandler(GameObject go)
    {
        UIManager.Instance.HideWnd<WndBaseTips>();
    }

    /// <summary>
    /// Scans the id list from the front, removes each id the bag holds none of, and stops at the
    /// first owned id, which becomes _itemTemplateId. Example: list [5, 7] with no 5 and three 7s
    /// leaves [7] and id 7. If the list empties, _itemTemplateId keeps its previous value.
    /// </summary>
    private void GetNextExistItem()
    {
        while (true)
        {
            if (_itemTemplateIdList.Count == 0)
            {
                break;
            }
            if (bagModel.Pack.NumOf(_itemTemplateIdList[0], true, 0) > 0)
            {
                _itemTemplateId = _itemTemplateIdList[0];
                break;
            }
            else
            {
                _itemTemplateIdList.RemoveAt(0);
            }
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        GetNextExistItem();
        
        // The count is checked again because GetNextExistItem leaves the old id in place when the
        // list runs out.
        if (bagModel.Pack.NumOf(_itemTemplateId, true, 0) > 0)
        {
            ItemInfo itemInfo = bagModel.Pack.GetItemByItemID((uint)_itemTemplateId);
            _cellGo.SetActive(true);
            // A fresh cell wrapper is created on every show, whereas BagUpdate reuses the existing
            // one.
            _itemCell = new ItemCell();
            _itemCell.go = _cellGo;
            _itemCell.SetSlot(itemInfo, itemInfo.slot, itemInfo.roomType, true);
            _itemCell._onClick = CellClickHandler;
        }
        else
        {
            _cellGo.SetActive(false);
        }
        _desText.text = _des;
        _secondText.text = _secondStr;
        // The width is set to the text's preferred width so the box fits the secondary line.
        UIUtil.SetWidth(_secondText.rectTransform, _secondText.preferredWidth);
        _countText.text = _btnName;
        // With no icon, the update group sits at the middle position and the icon is hidden. Any
        // other icon type shows the icon and moves the group right.
        if (_btnIconType == MiddleDialogBtnIconType.None)
        {
            _updateRT.anchoredPosition3D = _middlePos;
            _btnIcon.gameObject.SetActive(false);
        }
        else
        {
            _btnIcon.gameObject.SetActive(true);
            _updateRT.anchoredPosition3D = _rightPos;
        }
    }

    /// <summary>
    /// Only the first eight arguments are required. mdtype decides whether the timer hook runs, and
    /// the remaining arguments default to null.
    /// </summary>
    public void Show(List<int> itemTemplateIdList, string des, string secondStr, string btnName, string tips, bool needUpdateText, MiddleDialogBtnIconType btnIconType, Action<object> btnClickCallback, Action<Text, Text, Text> updateText = null ,MiddleDialogType mdtype = MiddleDialogType.common,Action closeCallback = null)
    {
        _itemTemplateIdList = itemTemplateIdList;
        _des = des;
        _secondStr = secondStr;
        _btnName = btnName;
        _tips = tips;
        _needUpdateText = needUpdateText;
        _btnIconType = btnIconType;
        _btnClickCallback = btnClickCallback;
        _closeCallback = closeCallback;
        if(mdtype == MiddleDialogType.doublereward)
        {
            RegTimerDo();
        }
        _updateText = updateText;
        // Visibility is switched on only when the window is hidden, and only after every value has
        // been stored.
        if (!IsVisible)
            IsVisible = true;
    }

    public void RegTimerDo()
    {
    }

    private void CellClickHandler(CellBase cell)
    {
        // The item is looked up again at click time, so a cleared or used-up id opens no tip.
        ItemInfo itemInfo = bagModel.Pack.GetItemByItemID((uint)_itemTemplateId);
        if (itemInfo != null)
        {
            UIManager.Instance.GetWndIntance<WndItemTip>().Show(itemInfo, null, TipCloseOptions.Out, ItemMenuType.Use);
        }
    }

    protected override void OnHide()
    {
        // The timer is removed and the id cleared before the base hide, and Dispose runs last.
        TimerManager.UnRegist(timerid);
        _itemTemplateId = 0;
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
