/*
 * Binds one month-card entry's widgets to a paycard config and to the player's card data held by
 * the pay model. The constructor finds the child widgets and wires two buttons. SetData must run
 * before any click, because both click handlers read _data. SetData stores the config and fetches
 * the card data, then SetState picks which button shows and what its label says. Buying goes
 * through GetProductId(2, card id) and RequestGoldBuyPayProduct, while claiming goes through
 * RequestGetMonthCard.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using game_common.net_msg;

public class MonthCardItem :UIHelper
{
    public MonthCardItem (GameObject go)
    {
        _payModel = ModelManager.Get<PayModel>();
        _root = go;
        _titleText = Search<Text>(_root, "name");
        var imgIcon = Search<Image>(_root,"Icon");
        _icon=new IconHelper(imgIcon);
        // Expects children desc1 to desc4; SetData fills the first three from the config's
        // description and the fourth with the days text.
        for (int i = 0; i < 4; i++)
        {
            _descTextList.Add(Search<Text>(_root, "desc" + (i + 1)));
        }
        _continueBtn = UIButton.Get(_root.Find("continue"));
        // Buys the same product as the main button's purchase path; this button is visible only in
        // button state 1.
        _continueBtn._onClick = t =>
        {
            int productId = _payModel.GetProductId(2, _data.ID);
            _payModel.RequestGoldBuyPayProduct(productId);
        };
        _btn = UIButton.Get(_root.Find("btn"));
        _btnText = Search<Text>(_root, "btn", "Text");
        // A null card or card id 0 means the card is not owned, so the click buys it. An owned
        // card already received shows a tip; otherwise it requests the claim.
        _btn._onClick = t =>
        {
            if (_dynamicData == null || _dynamicData.id == 0)
            {
                int productId = _payModel.GetProductId(2, _data.ID);
                _payModel.RequestGoldBuyPayProduct(productId);
            }
            else
            {
                if (_dynamicData.received) { QuickTips.ShowMsg(LanguageManager.GetWord(1001753)); return; }
                _payModel.RequestGetMonthCard(_data.ID);
            }
        };
    }

    /// <summary>
    /// State 0 shows the main button and state 1 the continue button; any other value leaves
    /// visibility unchanged.
    /// </summary>
    void SetButtonState(int state)
    {
        if (state == 0)
        {
            _btn.gameObject.SetActive(true);
            _continueBtn.gameObject.SetActive(false);
        }
        else if (state == 1)
        {
            _btn.gameObject.SetActive(false);
            _continueBtn.gameObject.SetActive(true);
        }
    }
    private GameObject _root;
    private Text _titleText;
    private IconHelper _icon;
    private List<Text> _descTextList = new List<Text>();
    private UIButton _btn;
    private Text _btnText;
    private UIButton _continueBtn;
    private ConfigPaycard _data;
    /// <summary>
    /// Checks run in this order: not owned gives the price label; received with day &lt;= RenewDay
    /// shows the continue button; received with more days gives a grayed label; not received gives
    /// an enabled claim label. For example, RenewDay 3, received and day 2 shows the continue
    /// button.
    /// </summary>
    private void SetState()
    {
        // Resets to the main button first so a continue button from an earlier state does not stay
        // visible.
        SetButtonState(0);
        if (_dynamicData == null || _dynamicData.id == 0)
        {
            int productId = _payModel.GetProductId(2, _data.ID);
            ConfigProduct config = ConfigManager.GetConfig<ConfigProduct>(productId);
            _btnText.text = string.Format("{0}元宝", config.Price2);
            _btn.SetGray(false);
            return; 
        }
        if (_dynamicData.received)
        {
            if (_dynamicData.day <= _data.RenewDay)
            {
                SetButtonState(1);
                return;
            }
            else
            {
                _btnText.text = LanguageManager.GetWord(1000494);
                _btn.SetGray(true);
            }
        }
        else
        {
            _btnText.text = LanguageManager.GetWord(1000077);
            _btn.SetGray(false);
        }
    }
    private PayModel _payModel;
    private CardData _dynamicData;
    public void SetData(ConfigPaycard data)
    {
        _data = data;
        _dynamicData = _payModel.GetMonthCardDataById(_data.ID);
        SetState();
        _titleText.text = _data.Title;
        // Desc needs at least three '|'-separated parts; for example, "a|b|c" fills desc1 to
        // desc3.
        var split = _data.Desc.Split('|');
        for (int i = 0; i < 3; i++)
        {
            _descTextList[i].text = split[i];
        }
        // An owned card puts its day count into text 1001814; otherwise text 1001815 is shown.
        _descTextList[3].text = string.Format("{0}",_dynamicData!=null && _dynamicData.id!=0? string.Format(LanguageManager.GetWord(1001814), _dynamicData.day):LanguageManager.GetWord(1001815));
    }

    public void Dispose()
    {
        _icon.Dispose();
    }
}
