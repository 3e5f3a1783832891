/*
 * Shows one batch-buy row for a market item: a quantity label, the total cost of that quantity at
 * the current unit price, and a buy button. The parent view fills the row with SetInfo and pushes
 * later price changes through UpdateBuyPrice. Both methods recolor the total by comparing it with
 * the player's gold.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MarketBatchBuyItem : BaseSubView
{
    private Text _buyNumTxt;

    private Image _moneyIcon;

    private Text _numTxt;

    private Text _btnTxt;

    private GameObject _buyBtn;

    private MarketModel _model;

    public MarketBatchBuyView parentView;

    private MarketItemInfo _marketItem;

    private int _buyNum;

    private int _buyPrice;

    /// <summary>
    /// Finds the child widgets by path under this row's game object and wires the button click. It
    /// must run before SetInfo, which writes to those widgets.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<MarketModel>();
        _buyNumTxt = GetComponent<Text>("buyNum");
        _numTxt = GetComponent<Text>("Text");
        _btnTxt = GetComponent<Text>("Button/Text");
        _moneyIcon = GetComponent<Image>("icon");
        _buyBtn = GetGameObject("Button");
        UIButton.Get(_buyBtn)._onClick = OnBuyClick;
    }

    public void SetInfo(MarketItemInfo itemInfo, int buyNum, int buyPrice)
    {
        _marketItem = itemInfo;
        _buyNum = buyNum;
        _buyPrice = buyPrice;
        MoneyUtil.GetMoneyIconSprite(_moneyIcon, 2, false);
        _buyNumTxt.text = string.Format(LanguageManager.GetWord(1002200), _buyNum);
        _btnTxt.text = string.Format(LanguageManager.GetWord(1002200), _buyNum);
        _numTxt.text = (_buyNum * _buyPrice).ToString();
        // The total is price times quantity, so 5 units at 120 cost 600. If that is more than the
        // gold owned, the text takes palette entry 4; otherwise it takes entry 9.
        if (_buyPrice * _buyNum > BagModel.NumOwn(MoneyType.GOLD, true, 0))
        {
            _numTxt.color = ColorUtil.Colors32[4];
        }
        else
        {
            _numTxt.color = ColorUtil.Colors32[9];
        }
    }

    public void UpdateBuyPrice(int price)
    {
        _buyPrice = price;
        _numTxt.text = (_buyNum * _buyPrice).ToString();
        if (_buyPrice * _buyNum > BagModel.NumOwn(MoneyType.GOLD, true, 0))
        {
            _numTxt.color = ColorUtil.Colors32[4];
        }
        else
        {
            _numTxt.color = ColorUtil.Colors32[9];
        }
    }

    private void OnBuyClick(GameObject go)
    {
        game_common.net_msg.Player playerObj = RoleControl.SelfData.SyncData.player;
        // A full bag stops the click with a tip before anything else happens.
        if (BagModel.IsFull)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002073));
            return;
        }
    }
}
