/*
 * Defines one row of the growth fund list: GrowthFundItemData pairs a fund config with the
 * player's claim record, and GrowthFundItem draws that row inside a scroll list. SetData stores
 * the row, shows its description and first reward, and calls SetState. SetState greys the claim
 * button unless the fund is bought, the player's level reaches config.lv and no claim record
 * exists. The click handler checks those same three conditions in that order and shows a message
 * for the first one that fails; only when all pass does it ask PayModel to claim by config ID.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// 成长基金数据
/// </summary>
public class GrowthFundItemData
{
    /// <summary>静态数据</summary>
    public ConfigPaygrowthfund config;
    /// <summary>动态数据</summary>
    public GrowthFundReceiveData rData;

    /// <summary>
    /// 已领取
    /// </summary>
    public bool hasReceived
    {
        get
        {
            // An existing claim record counts as claimed, and a null rData means the row has not
            // been claimed yet.
            return null != rData;
        }
    }

}

/// <summary>
/// 成长基金项
/// </summary>
public class GrowthFundItem : UIScrollItem
{
    /// <summary>文本</summary>
    private Text _desc;
    /// <summary>已领取图标</summary>
    private GameObject _hasGotGo;
    /// <summary>货币文本</summary>
    private Text _moneyNumText;
    /// <summary>货币图标</summary>
    private Image _moneyIcon;
    /// <summary>领取按钮</summary>
    private UIButton _btn;
    /// <summary>按钮文本</summary>
    private Text _btnText;
    /// <summary>数据</summary>
    private GrowthFundItemData _data;
    /// <summary>充值模块</summary>
    private PayModel _payModel;
    /// <summary>动态数据</summary>
    private GrowthFundReceiveData _dynamicData;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="go"></param>
    public GrowthFundItem(GameObject go) : base(go)
    {
        _payModel = ModelManager.Get<PayModel>();
        _desc = Search<Text>(ccj, "desc");
        _btn = UIButton.Get(UGUITools.Find(ccj, "button"));
        _btnText = Search<Text>(ccj, "button", "Text");
        // The checks run here whatever the button's grey state is. An unbought fund, too low a
        // level or an existing claim each stop the click with their own message.
        _btn._onClick = (GameObject t) =>
        {
            if (!_payModel.IsBuyGrowthFund())
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001808));
                return;
            }
            int lv = RoleControl.SelfData._level;
            if (lv < _data.config.lv)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001809), _data.config.lv));
                return;
            }
            if (_dynamicData != null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001753));
                return;
            }
            _payModel.RequestGetGrowthFund(_data.config.ID);
        };
        _hasGotGo = Search(ccj, "gotIcon");
        _moneyNumText = Search<Text>(ccj, "moneyNum");
        _moneyIcon = Search<Image>(ccj, "moneyIcon");
    }

    public override void SetData(object data)
    {
        _data = data as GrowthFundItemData;
        // The claim record is copied from the row before SetState, because SetState reads it.
        _dynamicData = _data.rData;
        SetState();
        _desc.text = _data.config.Desc;
        // ItemList parses into rows of integers and only the first row is shown: [0][0] is the
        // currency id for the icon and [0][1] is the amount. An ItemList with no row, or with
        // fewer than two values in its first row, throws here.
        List<List<int>> rewardList = StringUtil.FormatStr2Int2D(_data.config.ItemList);
        _moneyNumText.text = rewardList[0][1].ToString();
        MoneyUtil.GetMoneyIconSprite(_moneyIcon, rewardList[0][0], false);
    }

    private void SetState()
    {
        if (!_payModel.IsBuyGrowthFund())
        {
            _btnText.text = LanguageManager.GetWord(1000077);
            _btn.SetGray(true);
            return;
        }
        // When the fund is bought but this row is unclaimed, the button is active only once the
        // level reaches config.lv. For example, level 29 against lv 30 stays grey.
        if (_dynamicData == null)
        {
            _btnText.text = LanguageManager.GetWord(1000077);
            int lv = RoleControl.SelfData._level;
            if (lv < _data.config.lv)
            {
                _btn.SetGray(true);
                return;
            }
            _btn.SetGray(false);
            return;
        }
        _btnText.text = LanguageManager.GetWord(1000494);
        _btn.SetGray(true);
    }

    public override void Dispose()
    {

    }
}
