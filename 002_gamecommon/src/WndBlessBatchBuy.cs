/*
 * Popup for choosing how many blessings to buy. The count can range from 1 up to the remaining
 * count passed to Show and starts at that maximum. Six named objects are stored by list index, and
 * OnClickBtn maps indices 1 to 4 to minus, plus, cancel and confirm. Each change rewrites the
 * count text, the cost texts and the grey state of the minus and plus buttons. Confirm sends the
 * chosen count through MarryMainModel and closes.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndBlessBatchBuy : WndBase
{
    private Text _text;
    private Text _costOne;
    private Text _costAll;
    private List<GameObject> _btns;

    private int _cost;
    private int _restCount;
    private int _count;

    private bool _replaceOnInput = false;

    public override void Init()
    {
        base.Init();
        // The popup is placed on the toppopup layer, above ordinary windows.
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _text = GetComponent<Text>("count");
        _costOne = GetComponent<Text>("text1");
        _costAll = GetComponent<Text>("text2");

        string[] names = new string[] 
        {
            "mask", "btnReduce", "btnAdd", "btnCancel", "btnOK", "btnKey"
        };

        _btns = new List<GameObject>();
        // The unit price is read once here and reused by every UpdateCost call.
        _cost = (int)ConfigManager.GetConfig<ConfigConstconfig>(96411).ConstValue;

        for (int i = 0; i < names.Length; i++)
        {
            GameObject go = GetGameObject(names[i]);
            _btns.Add(go);
            UIEventListener.Get(_btns[i])._onClick = OnClickBtn;

            // Only indices 1 to 4 get a UIButton. Mask (0) and btnKey (5) receive a click handler,
            // but the switch has no case for them.
            if (i > 0 && i < 5)
            {
                go.AddMissingComponent<UIButton>();
            }
        }
    }

    public void Show(int restCount)
    {
        _restCount = restCount;
        _count = restCount;

        IsVisible = true;
    }

    protected override void OnShow()
    {
        _text.text = _count.ToString();

        UpdateCost();
        UpdateBtnGray();
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    private void OnClickBtn(GameObject go)
    {
        // A click from an object not in the list gives -1, which matches no case.
        int index = _btns.FindIndex(t => (t.gameObject == go) ? true : false);

        switch (index)
        {
            case 1: // 减1
                {
                    // The count never drops below 1 through the minus button.
                    if (_count > 1)
                    {
                        _count--;
                        _text.text = _count.ToString();

                        UpdateCost();
                        UpdateBtnGray();
                    }
                    break;
                }
            case 2: // 加1
                {
                    if (_count < _restCount)
                    {
                        _count++;
                        _text.text = _count.ToString();

                        UpdateCost();
                        UpdateBtnGray();
                    }
                    break;
                }
            case 3: // 取消
                {
                    IsVisible = false;
                    break;
                }
            case 4: // 确认
                {
                    ModelManager.Get<MarryMainModel>().MsgRequestBuyWish(_count);
                    IsVisible = false;
                    break;
                }
        }
    }

    private void NumberClickCallback(int digit)
    {
        if (_replaceOnInput)
        {
            _count = digit;
            _replaceOnInput = false;
        }
        else
        {
            // Digits are appended: a count of 12 followed by 3 becomes 123, which is then clamped
            // to _restCount.
            _count = _count * 10 + digit;
        }

        if (_count > _restCount)
        {
            _count = _restCount;
        }

        _text.text = _count.ToString();

        UpdateCost();
        UpdateBtnGray();
    }

    private void ResetCallback()
    {
        _replaceOnInput = true;
        // After a reset, the next digit replaces the count instead of appending, so pressing 5
        // gives 5 rather than 15.
        _count = 1;
        _text.text = _count.ToString();

        UpdateCost();
        UpdateBtnGray();
    }

    private void UpdateCost()
    {
        // For example, a unit cost of 20 and a count of 3 show 60.
        _costOne.text = LanguageManager.GetWord(530039, _cost * _count);
        _costAll.text = LanguageManager.GetWord(530041, _cost);
    }

    private void UpdateBtnGray()
    {
        // Minus greys at 1 and plus greys at the remaining count, matching the bounds OnClickBtn
        // enforces.
        _btns[1].gameObject.SetGray(1 == _count);
        _btns[2].gameObject.SetGray(_count >= _restCount);
    }

}
