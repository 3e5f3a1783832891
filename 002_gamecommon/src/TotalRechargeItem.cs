/*
 * Fills one row of a cumulative-recharge reward list from a ConfigPaytask and the player's claim
 * record held by PayModel. The constructor caches child widgets, five reward cell slots and the
 * button handler. SetData shows the gender-specific rewards, sets the button to go, claim or
 * claimed, and draws progress toward the row's price. The button handler acts on the record that
 * SetData last stored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class TotalRechargeItem : UIScrollItem 
{
    private ConfigPaytask _data;
    private game_common.net_msg.TotalPayData _dynamicData;

    private Text _moneyNumText;

    private Image _protoBar;
    private Text _protoNumText;

    /// <summary>
    /// Fixed at five slots, bound to the children item1 to item5 under items.
    /// </summary>
    private List<TemplateItemCell> _matList;

    private GameObject _hasGotGo;
    private Button _getBtn;

    private Button _goBtn;
    private Text _getBtnText;

    private PayModel _payModel;

    private Image _goldImg;

    //ctor
    public TotalRechargeItem(GameObject go) : base(go)
    {
        _payModel = ModelManager.Get<PayModel>();
        _moneyNumText = Search<Text>(_root, "moneyNum");

        _protoBar = Search<Image>(_root, "proBar");
        _protoNumText = Search<Text>(_root, "proNum");

        _matList = new List<TemplateItemCell>();
        _goldImg = Search<Image>(_root, "gold");

        for (int i = 0; i < 5; i++)
        {
            GameObject itemGo = Search(_root, "items", string.Format("item{0}", (i + 1)));
            TemplateItemCell ic = new TemplateItemCell();
            ic.go = itemGo;
            _matList.Add(ic);
        }

        _hasGotGo = Search(_root, "hasGet");
        _getBtn = Search<Button>(_root, "getBtn");

        _getBtnText = Search<Text>(_getBtn.gameObject, "Text");
        _getBtn.onClick.AddListener(() => {
            // No record, or a record with id 0, means the tier is not reached yet, so the player
            // is sent toward getting currency; SetData labels this same case as go.
            if (_dynamicData == null || _dynamicData.id == 0)//还没有购买,跳到商城
            {
                BuyUtil.GuildToGetCoin();
            }
            else
            {
                if (_dynamicData.received)//已经领取过了,给提示
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002050));
                }
                else //没有领取过时,可以点击领取
                {
                    // A claim request is sent by the tier's config ID.
                    _payModel.RequestGetTotalRechargeReward(_data.ID);
                }
            }
        });
    }

    //functs
    public override void SetData(object data)
    {
        base.SetData(data);

        _data = data as ConfigPaytask;
        ////set items data////
        int gender = RoleControl.SelfData.SyncData.sex;
        // Sex 0 picks the male reward list and any other value the female one; each parsed row is
        // read as [templateId, count].
        List<List<int>> ll = StringUtil.FormatStr2Int2D(gender == 0 ? _data.MaleItemList : _data.FemaleItemList);
        List<List<int>> mergedList = ModelManager.Get<PayModel>().GetPayTaskRewardList(ll);

        // At most five rewards fit; extra merged entries are dropped and unused slots are hidden.
        int count = mergedList.Count > 5 ? 5 : mergedList.Count;

        for (int i = 0; i < count; i++)
        {
            _matList[i].templateId = mergedList[i][0];
            // A count of 1 shows no number.
            _matList[i].SetText(mergedList[i][1] > 1 ? mergedList[i][1].ToString() : "");
            _matList[i].go.SetActive(true);
        }

        for (int i = count; i < 5; i++)
        {
            _matList[i].go.SetActive(false);
        }

        _dynamicData = _payModel.GetTotalRechargeDataById(_data.ID);
        if (_dynamicData != null && _dynamicData.id != 0)
        {
            if (!_dynamicData.received)
            {
                _getBtnText.text = LanguageManager.GetWord(1000077);//领取
                _getBtn.gameObject.SetActive(true);
                _hasGotGo.SetActive(false);
            }
            else
            {
                _getBtnText.text = LanguageManager.GetWord(1000494);//已领取
                _getBtn.gameObject.SetActive(false);
                _hasGotGo.SetActive(true);
            }
            // Reached tiers use the button-1 style and unreached ones button-3.
            UGUITools.SetImageSprite(_getBtn.image, "ui/common", "button-1", false);
        }
        else
        {
            _getBtnText.text = LanguageManager.GetWord(1000076);//前往
            _getBtn.gameObject.SetActive(true);
            _hasGotGo.SetActive(false);
            UGUITools.SetImageSprite(_getBtn.image, "ui/common", "button-3", false);
        }

        _moneyNumText.text = string.Format(LanguageManager.GetWord(1002052), _data.Price * GlobalDefine.Money_Rate);
        // The gold icon sits 40 units right of the amount text's preferred width, at a fixed y.
        _goldImg.rectTransform.anchoredPosition = new Vector2(40f + _moneyNumText.preferredWidth , 20.54f);

        // Progress is the paid total over the tier price, capped at 1 and mapped onto a 220-wide
        // bar: a total of 30 against a price of 60 gives 0.5 and a 110-wide bar.
        float prcent = _payModel.numFillTotal *1.0f / _data.Price;
        if (prcent > 1)
        {
            prcent = 1;
        }
        _protoBar.rectTransform.sizeDelta = new Vector2(220f * prcent, 24f);
        // The label scales both numbers by Money_Rate and caps the paid figure at the scaled
        // price, so it never reads above the target.
        int numFill = (int)(_payModel.numFillTotal * GlobalDefine.Money_Rate);
        if (numFill > _data.Price * GlobalDefine.Money_Rate)
        {
            numFill = (int)(_data.Price * GlobalDefine.Money_Rate);
        }
        _protoNumText.text = string.Format("{0}/{1}", numFill, _data.Price * GlobalDefine.Money_Rate);

    }

    public override void Dispose()
    {
        base.Dispose();

        for (int i = 0; i < _matList.Count; i++)
        {
            _matList[i].Dispose();
        }
        _matList.Clear();
    }
    
}
