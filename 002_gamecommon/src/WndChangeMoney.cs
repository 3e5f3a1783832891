/*
 * Explains a money shortfall and offers an exchange into the missing money. The caller passes a
 * money type and amount through SetParam. OnShow then resets a history of "type#amount" steps to
 * that request and fills the view through UpdateData. A type 1 shortage closes the window and
 * guides the player to get more, while a type 3 shortage shows its cost in type 1 on the exchange
 * button. Cancel steps back through the history and closes at the first step; a successful
 * exchange clears the history and closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndChangeMoney : WndBase
{
    #region 界面组件

    Button _closeBtn;
    Text _title;

    GameObject _contentPanel;
    GameObject _corePanel;
    Button _cancelBtn;

    Text _descText;

    string YinBi_NotEnoughTip = LanguageManager.GetWord(1002055);

    #endregion

    List<ChangeBtnItem> _btnItems = new List<ChangeBtnItem>();
    /// <summary>
    /// Stack of shown requests stored as "type#amount" strings. OnShow seeds it with one entry and
    /// OpenPanel pushes more.
    /// </summary>
    List<string> _showList = new List<string>();

    #region 数据

    int _curMoneyType;
    int _curNeedMoneyNum;
    int _curStep = 0;

    #endregion


    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        this.wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        _closeBtn = Search<Button>(_go, "CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _title = Search<Text>(_go, "titleText");
        _contentPanel = this.Search(_go, "content");
        _corePanel = this.Search(_contentPanel, "panel1");
        _descText = Search<Text>(_corePanel, "desc");
        _cancelBtn = Search<Button>(_corePanel, "Button0");
        _cancelBtn.onClick.AddListener(() =>
        {
            // With only one entry there is nothing to go back to, so cancel just closes the
            // window.
            if (_showList.Count <= 1)
            {
                IsVisible = false;
                return;
            }
            int lastIndex = _showList.Count - 1;
            // Takes the entry before the last, drops the last and redisplays the earlier request;
            // [3#500, 3#200] returns to type 3 with 500. A failed parse leaves 0.
            string last = _showList[lastIndex - 1];
            _showList.RemoveAt(lastIndex);
            string[] lastArray = last.Split('#');
            int lastMoneyType;
            int.TryParse(lastArray[0], out lastMoneyType);
            int lastMoneyNum;
            int.TryParse(lastArray[1], out lastMoneyNum);
            this.UpdateData(lastMoneyType, lastMoneyNum);
        });

        for (int i = 0; i < 2; ++i)
        {
            GameObject btnGo = this.Search(_corePanel, string.Format("Button{0}", i + 1));
            ChangeBtnItem btnItem = new ChangeBtnItem(btnGo);
            _btnItems.Add(btnItem);
        }
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoneyChange);

        EventManager.Regist(EventEnum.OnExchangeMoneySuccess, OnExchangeSuccess);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoneyChange);

        EventManager.UnRegist(EventEnum.OnExchangeMoneySuccess, OnExchangeSuccess);
    }

    private void UpdateMoneyChange(object obj)
    {
        // A money change re-runs the current request, so the description and the button colour
        // follow the new balance.
        this.UpdateData(_curMoneyType, _curNeedMoneyNum);
    }

    private void OnExchangeSuccess(object obj)
    {
        _showList.Clear();
        IsVisible = false;
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // paramlist must hold at least two boxed ints, type then amount; anything else throws on
        // the index or the cast.
        this._curMoneyType = (int)paramlist[0];
        this._curNeedMoneyNum = (int)paramlist[1];
    }

    /// <summary>
    /// 计算兑换前一个需要的货币数量
    /// </summary>
    private int GetMoneyFatherNum(int lackMoneyType, int lackMoneyNum, int toMoneyType)
    {
        int result = 0;
        float rate = 1;

        // Only a type 3 shortage paid in type 1 is computed; any other pair returns 0. The result
        // is rounded up, so 250 lacking at rate 100 needs ceil(2.5) = 3.
        if (lackMoneyType == 3 && toMoneyType == 1)
        {
            rate = MoneyUtil.GetChangeMoneyRate(1, 3);
            result = Mathf.CeilToInt(lackMoneyNum / rate);
        }
        return result;
    }

    public void OpenPanel(int moneyType, int moneyNum)
    {
        this.UpdateData(moneyType, moneyNum);
        _showList.Add(string.Format("{0}#{1}", _curMoneyType, _curNeedMoneyNum));
        _curStep++;
    }


    /// <param name="moneyType">缺少的货币类型</param>
    /// <param name="moneyNum">缺少的货币数量</param>
    private void UpdateData(int moneyType, int moneyNum)
    {
        _curMoneyType = moneyType;
        _curNeedMoneyNum = moneyNum;
        // A type 1 shortage shows a tip, calls the guide and closes the window. Types other than 1
        // and 3 only store the values and leave the view unchanged.
        if (_curMoneyType == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000342));
            BuyUtil.GuildToGetCoin(1);
            this.IsVisible = false;
        }
        else if (_curMoneyType == 3)
        {
            int coinNum = this.GetMoneyFatherNum(3, _curNeedMoneyNum, 1);
            _descText.text = string.Format(YinBi_NotEnoughTip, _curNeedMoneyNum, coinNum);
            _cancelBtn.gameObject.SetActive(true);
            // Only the second button is used. It is set to spend coinNum of type 1 to obtain the
            // lacking type 3 amount.
            _btnItems[0].SetVisible(false);
            _btnItems[1].SetVisible(true);
            _btnItems[1].SetData(1, coinNum, 3, _curNeedMoneyNum);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        _curStep = 0;
        _showList.Clear();
        // Resets the history, so a reopened window starts from the request passed through
        // SetParam.
        _showList.Add(string.Format("{0}#{1}", _curMoneyType, _curNeedMoneyNum));
        this.UpdateData(_curMoneyType, _curNeedMoneyNum);
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        for (int i = 0; i < _btnItems.Count; ++i)
        {
            ChangeBtnItem btnItem = _btnItems[i];
            btnItem.Dispose();
        }
        _btnItems.Clear();
    }
}


public class ChangeBtnItem : UIHelper
{
    /// <summary>
    /// 根节点
    /// </summary>
    GameObject _root;
    /// <summary>
    /// 货币数量
    /// </summary>
    Text _moneyNumText;

    Image _moneyIcon;
    /// <summary>
    /// 按钮
    /// </summary>
    Button _btn;

    int _fromMoneyType;
    int _fromMoneyNum;
    int _toMoneyType;
    int _toMoneyNum;
    int _ownNum;

    BagModel _bagModel;
    StoreModel _storeModel;

    public ChangeBtnItem(GameObject go)
    {
        _bagModel = ModelManager.Get<BagModel>();
        _storeModel = ModelManager.Get<StoreModel>();
        _root = go;
        _btn = _root.GetComponent<Button>();
        _btn.onClick.AddListener(() =>
        {
            // Only buttons that spend type 1 do anything. The exchange request is sent only when
            // the type 1 balance covers the amount and the target is type 3. When the balance
            // falls short, the tip and guide are shown instead.
            if (_fromMoneyType == 1)
            {//当前需要兑换成金币，并且按钮类型为金币兑铜钱
                _ownNum = _bagModel.OwnMoney(1);
                if (_ownNum >= _fromMoneyNum)
                {//金币足够
                    if (_toMoneyType == 3)
                    {
                        _storeModel.RequestExchangeMoney(1, (uint)_fromMoneyNum, _toMoneyType);
                    }
                }
                else
                {//金币不足
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000342));
                    BuyUtil.GuildToGetCoin(1);
                }
            }

        });

        _moneyNumText = Search<Text>(_root, "Text");
        _moneyIcon = Search<Image>(_root, "Image");
    }

    public void SetData(int fromMoneyType, int fromMoneyNum, int toMoneyType, int toMoneyNum)
    {
        this._fromMoneyType = fromMoneyType;
        this._fromMoneyNum = fromMoneyNum;
        this._toMoneyType = toMoneyType;
        this._toMoneyNum = toMoneyNum;

        _moneyNumText.text = _fromMoneyNum.ToString();
        int ownNum = _bagModel.OwnMoney(_fromMoneyType);
        // The amount turns red when the balance is below it, for example owning 2 against a cost
        // of 3.
        _moneyNumText.color = ownNum < fromMoneyNum ? Color.red : Color.white;
        UpdateMoneyIcon();
    }


    private void UpdateMoneyIcon()
    {
        MoneyUtil.GetMoneyIconSprite(_moneyIcon, _fromMoneyType);
    }

    public void SetVisible(bool visible)
    {
        _root.SetActive(visible);
    }

    public void Dispose()
    {
    }
}
