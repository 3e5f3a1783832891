/*
 * A popup for choosing how many of one bag item to sell: the player sets a count from 1 up to the
 * item's stack size, and OK sends a sell request. InitUI binds six buttons in a fixed order, and
 * OnClickBtn uses each button's position in _btns to pick the action, so the order of the names
 * array must match the switch cases. The count changes through the reduce and add buttons, or
 * through the numeric keyboard one digit at a time. A mouse-down outside the background closes the
 * window while the keyboard is not open.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class WndSell : WndBase
{
    ItemInfo _item;
    Text _text;
    Text _title;

    List<GameObject> _btns;
    RectTransform _bgRT;

    int _count;
    /// <summary>
    /// When true, the next keyboard digit replaces the count instead of being appended to it.
    /// </summary>
    bool _bribetec;

    protected override void InitUI()
    {
        _title = this.GetComponent<Text>("text");
        _text = this.GetComponent<Text>("count");

        // Index order is 0 mask, 1 reduce, 2 add, 3 cancel, 4 OK, 5 key; only indexes 1 to 4 get a
        // UIButton added.
        var names = new string[] { "mask", "btnReduce", "btnAdd", "btnCancel", "btnOK" , "btnKey"};
        _btns = new List<GameObject>();
        for (int i = 0; i < names.Length; i++)
        {
            GameObject go = GetGameObject(names[i]);
            _btns.Add(go);
            UIEventListener.Get(_btns[i])._onClick = OnClickBtn;

            if (i > 0 && i < 5)
            {
                go.AddMissingComponent<UIButton>();
            }
        }
        _bgRT = this.GetComponent<Image>("bg").rectTransform;
    }

    void OnMouseDown(object obj)
    {
        //输入面板里面没有关闭
        if (ViewManager.Get<WndNumKeyboard>().IsVisible)
            return;

        // A click inside the background rect, tested in screen space against the UI camera, keeps
        // the window open.
        bool isIN = RectTransformUtility.RectangleContainsScreenPoint(_bgRT, Input.mousePosition, Main.Instance.UICamera);
        if (isIN)
            return;
        IsVisible = false;
    }

    public void Show(ItemInfo item) 
    {
        _item = item;
        _count = 1;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);

        //重新刷新 item
        _item = ModelManager.Get<BagModel>().GetRoom(_item.roomType).GetItem(_item.slot);
        _text.text = _count.ToString();
        _title.text = LanguageManager.GetWord(1000269) + _item.template.ItemName +LanguageManager.GetWord(1000264);
        UpdateBtnGray();
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
        base.OnHide();
        Dispose();
    }


    void OnClickBtn(GameObject go)
    {
        // FindIndex returns -1 for an object not in the list, and -1 matches no case.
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
                if (_count < maxCount)
                {
                    _count++;
                    _text.text = _count.ToString();
                    UpdateBtnGray();
                }
                break;
            case 4:
                {
                    var model = ModelManager.Get<BagModel>();
                    model.ReqSell(_item, _count);
                    IsVisible = false;
                    break;
                }
            case 5:
                {
                    // Opening the keyboard turns on replace mode, so the first digit starts a new
                    // number.
                    _bribetec = true;
                    var rect = go.transform as RectTransform;
                    var position = rect.anchoredPosition;
                    position.x -= 175;
                    position.y += 280;
                    UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(NumberClickCallback, ResetCallback, position);
                }
                break;
        }
    }

    int maxCount { get {
            if (null != _item)
            {
                return _item.count;
            }

            return 0;
        }
    }

    void NumberClickCallback(int digit)
    {
        if (_bribetec)
        {
            _count = digit;
            _bribetec = false;
        }
        else
        {
            // After the first digit each digit is appended, so typing 1, 2, 5 gives 1, 12, 125; a
            // result above maxCount is cut to the stack count, so 125 with 40 held gives 40.
            _count = _count * 10 + digit;
        }

        if (_count > maxCount)
        {
            _count = _item.count;
        }
        _text.text = _count.ToString();
        UpdateBtnGray();
    }

    void ResetCallback()
    {
        // Reset returns the count to 1 and turns replace mode back on.
        _bribetec = true;
        _count = 1;
        _text.text = _count.ToString();
        UpdateBtnGray();
    }


    void UpdateBtnGray()
    {
        // Reduce is greyed at a count of 1, and add is greyed once the count reaches the stack
        // count.
        UGUITools.SetGray(_btns[1].gameObject, (1 == _count));
        UGUITools.SetGray(_btns[2].gameObject, (_count >= _item.count));
    }

}
