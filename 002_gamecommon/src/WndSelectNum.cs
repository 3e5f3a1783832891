/*
 * A number-picker popup. Show sets the tip text, the maximum, the starting value and a callback,
 * and OK closes the window and then passes the current value to that callback. The add button
 * stops at _maxCount and the reduce button stops at 1. Tapping the count text opens the numeric
 * keyboard next to it. OnShow registers a mouse-down handler, and OnHide unregisters it and then
 * disposes the window.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class WndSelectNum : WndBase
{
    Text _countText;
    Text _tipText;
    RectTransform _bgRT;

    string _tipStr;
    int _curCount;
    int _maxCount;
    Button _cancelBtn;
    Button _okBtn;
    Action<int> _okAction;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _tipText = this.GetComponent<Text>("text");
        _countText = this.GetComponent<Text>("count");
        UIUtil.SetClickFunc(_countText.gameObject ,(g)=>{
            RectTransform rect = _countText.rectTransform;
            Vector3 position = rect.anchoredPosition;

            //和battle自定义buff的出牌里面的坐标记录走的都是RectTransform.anchoredPosition
            //有合并可能
            //这个位置转换，最后算出来的结果是试出来的，理论上并没有算对
            position.x -= 175;
            position.y += 280;
             UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(position, 3, (num) => {
                // A keyboard result of 0 becomes 1, and anything above _maxCount is cut down to
                // it; for example, 250 with a max of 99 gives 99. The keyboard is hidden after
                // each entry.
                if (num == 0)
                    num = 1;
                _curCount = num;
                if (_curCount > _maxCount)
                    _curCount = _maxCount;
                UpdateText();
                UIManager.Instance.HideWnd<WndNumKeyboard>();
            });
        });

        // The separate key button is hidden; the count text opens the keyboard instead.
        Util.SetActiveExt(GetGameObject("btnKey"),false);

        _cancelBtn = this.GetComponent<Button>("btnCancel");
        _cancelBtn.onClick.AddListener(() => {
            IsVisible = false;
        });

        _okBtn = this.GetComponent<Button>("btnOK");
        _okBtn.onClick.AddListener(() => {
            IsVisible = false;
            if(_okAction != null)
                _okAction(_curCount);
        });

        var btnadd = GetGameObject("btnAdd");
        btnadd.AddMissingComponent<UIButton>();
        UIEventListener.Get(btnadd)._onClick = (w) => {
            // Add only clamps at the top; the value never goes below 1 here because reduce and the
            // keyboard keep it at least 1.
            _curCount++;
            if (_curCount > _maxCount)
                _curCount = _maxCount;
            UpdateText();
        };

        var btnReduce = GetGameObject("btnReduce");
        btnReduce.AddMissingComponent<UIButton>();
        UIEventListener.Get(btnReduce)._onClick = (w) => {
            _curCount--;
            if (_curCount < 1)
                _curCount = 1;
            UpdateText();
        };
    }

    private void OnMouseDown(object obj)
    {
    }

    void UpdateText()
    {
        _countText.text = _curCount.ToString();
    }

    public void Show(string tipStr,int maxNum,int defaultNum = 1, Action<int> okAction = null)
    {
        _tipStr = tipStr;
        _maxCount = maxNum;
        // defaultNum is used as given and is not clamped to the range 1 to maxNum.
        _curCount = defaultNum;
        _okAction = okAction;

        IsVisible = true;
    }

    //ITEM显示，和关闭则注册和取消该事件
    protected override void OnShow()
    {
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);

        // The tip text is applied here rather than in Show, because the text component exists only
        // after InitUI.
        _tipText.text = _tipStr;

        UpdateText();
    }

    protected override void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);
        base.OnHide();
        Dispose();
    }
}
