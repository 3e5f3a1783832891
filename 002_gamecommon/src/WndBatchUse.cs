/*
 * Lets the player choose how many of one item to use, from 1 up to the item's count. Show stores
 * the item, the title, an optional prompt format and an optional callback, sets the starting count
 * to the smaller of the item count and 99, and makes the window visible. OnShow then applies
 * DoCheck and fills the texts. The minus, plus and number-keyboard inputs change _count. OK either
 * uses the items through ItemUseUtil or passes the item and the count to the callback. A click
 * outside the background closes the window unless the keyboard is open.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndBatchUse : WndBase
{
    private ItemInfo _item;
    private Text _text;
    private Text _tip;
    private Text _txtTitle;
    /// <summary>
    /// The order follows arr1 in InitUI, and OnClickBtn switches on this index.
    /// </summary>
    private List<GameObject> _btns;
    private RectTransform _bgRT;
    private int _count = 0;
    /// <summary>
    /// When set, the next keyboard digit replaces the count instead of being appended to it.
    /// </summary>
    private bool _isFirstInput;

    private string _title;
    private string _titleFormat = string.Empty;
    private Action<ItemInfo, int> _onSelect;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _tip = GetComponent<Text>("text");
        _text = GetComponent<Text>("count");

        _txtTitle = GetComponent<Text>("CommonPopupWnd1/titleText");
        string[] arr1 = new string[] { "mask", "btnReduce", "btnAdd", "btnCancel", "btnOK", "btnKey" };
        _btns = new List<GameObject>();
        for (int i = 0; i < arr1.Length; i++)
        {
            var go = GetGameObject(arr1[i]);
            _btns.Add(go);
            UIEventListener.Get(_btns[i])._onClick = OnClickBtn;
            // Only the indexes 1 to 4 get a UIButton; the mask and the keyboard button do not.
            if (i > 0 && i < 5)
            {
                UGUITools.AddMissingComponent<UIButton>(go);
            }
        }
        _bgRT = GetComponent<Image>("bg").rectTransform;
    }

    void OnMouseDown(object obj)
    {
        if (ViewManager.Get<WndNumKeyboard>().IsVisible)
        {
            return;
        }
        // Clicks inside the background, or while the number keyboard is open, leave the popup
        // visible.
        bool hitBg = RectTransformUtility.RectangleContainsScreenPoint(_bgRT, Input.mousePosition, Main.Instance.UICamera);
        if (hitBg)
        {
            return;
        }
        IsVisible = false;
    }

    public void Show(ItemInfo item, string title = null)
    {
        if (title == null)
        {
            title = LanguageManager.GetWord(1000231);
        }

        // Cleared so that a format or callback from an earlier Show does not carry over.
        _titleFormat = null;
        _onSelect = null;
        _title = title;

        _item = item;
        // For example, an item count of 250 starts at 99, and a count of 5 starts at 5.
        _count = Math.Min(item.count, 99);
        IsVisible = true;
    }

    public void Show(ItemInfo item, string titleFormat, Action<ItemInfo, int> onSelect, string title = null)
    {
        if (title == null)
        {
            title = LanguageManager.GetWord(1000231);
        }

        _titleFormat = titleFormat;
        _title = title;

        _onSelect = onSelect;

        _item = item;
        _count = Math.Min(item.count, 99);
        IsVisible = true;
    }

    /// <summary>
    /// For template Type 20, the count is capped at floor((constant × 60 − OfflineRestTime) /
    /// (Args[0] × 60)). For example, a constant of 10, a rest time of 300 and Args[0] of 2 give
    /// floor(300 / 120) = 2. A result of 0 becomes 1.
    /// </summary>
    void DoCheck()
    {
        if (_item.template.Type == 20)
        {
            _count = Math.Min((int)Math.Floor(((float)ConfigManager.GetConfig<ConfigConstconfig>(250006).ConstValue * 60 - ModelManager.Get<OfflineModel>().OfflineRestTime) / (Convert.ToInt32(_item.template.Args[0]) * 60)), _count);
            if (_count == 0)
                _count = 1;
        }        
    }

    protected override void OnShow()
    {
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);
        DoCheck();
        _text.text = _count.ToString();
        if (string.IsNullOrEmpty(_titleFormat))
        {
            // Without a format, the prompt joins two language words around the item name.
            _tip.text = LanguageManager.GetWord(1000231) + _item.template.ItemName + LanguageManager.GetWord(1000264);
        }
        else
        {
            _tip.text = string.Format(_titleFormat, _item.template.ItemName);
        }
        _txtTitle.text = _title;
        UpdateBtnGray();
    }

    protected override void OnHide()
    {
        _titleFormat = null;
        _onSelect = null;
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
        base.OnHide();
        // Dispose runs after base.OnHide, once the callback and the mouse handler are removed.
        Dispose();
    }

    void OnClickBtn(GameObject go)
    {
        // A button that is not in the list gives -1 and falls to the default case.
        int index = _btns.FindIndex(t => t.gameObject == go);
        switch (index)
        {
            case 0:
            case 3:
                IsVisible = false;
                break;
            case 1:
                if (_count > 1)
                {
                    _count--;
                    _text.text = _count.ToString();
                    UpdateBtnGray();
                }
                break;
            case 2:
                if (_count < _item.count)
                {
                    _count++;
                    _text.text = _count.ToString();
                    UpdateBtnGray();
                }
                break;
            case 4:
                // Without a callback, pet items go through UsePetItem and all other items through
                // UseItem.
                if (_onSelect == null)
                {
                    if (_item.template.petItemType == 1)
                    {
                        ItemUseUtil.UsePetItem(_item, _count);
                    }
                    else
                    {
                        ItemUseUtil.UseItem(_item, _count);
                    }
                }
                else
                {
                    _onSelect(_item, _count);
                }
                IsVisible = false;
                break;
            case 5:
                _isFirstInput = true;
                RectTransform rt = go.transform as RectTransform;
                Vector3 pos = rt.anchoredPosition;
                // The keyboard opens at the key button's anchored position, shifted by -175 on x
                // and +280 on y.
                pos.x -= 175;
                pos.y += 280;
                UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(NumberClickCallback, ResetCallback, pos, null, (x) => { UIManager.Instance.HideWnd<WndNumKeyboard>(); });
                break;
            default:
                break;
        }
    }

    void NumberClickCallback(int digit)
    {
        //键盘弹出后点击输入按钮
        //第一次点击输入数值将之前的数值覆盖掉
        if (_isFirstInput)
        {
            _count = digit;
            _isFirstInput = false;
        }
        else
        {
            // Digits are appended: a count of 12 and a digit of 3 give 123, which is clamped to
            // the item count, say 100.
            _count = _count * 10 + digit;
        }
        if (_count > _item.count)
        {
            _count = _item.count;
        }
        _text.text = _count.ToString();
        UpdateBtnGray();
    }

    /// <summary>
    /// The count becomes 1, and the next digit replaces it.
    /// </summary>
    void ResetCallback()
    {
        _isFirstInput = true;
        _count = 1;
        _text.text = _count.ToString();
        UpdateBtnGray();
    }

    void UpdateBtnGray()
    {
        // Minus is greyed at a count of 1, and plus is greyed once the count reaches the item
        // count.
        UGUITools.SetGray(_btns[1].gameObject, (1 == _count), null);
        UGUITools.SetGray(_btns[2].gameObject, (_count >= _item.count), null);
    }

}
