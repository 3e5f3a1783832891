/*
 * Displays one market entry inside a recycled list row. SetInfo stores the MarketItemInfo, sets
 * the name, price and price-change percentage, and shows a state badge whose sprite loads
 * asynchronously from the ui/common bundle. Clicking the cell opens a template tip with the
 * gain-way menu. Clear resets the row so it can be rebound to another entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarketItemView : BaseTransactionSellItem
{
    private Image _stateImg;
    private Text _percentTxt;


    private bool _isNeed;

    private Image _needImg;

    public MarketItemInfo marketItemInfo;

    public MarketItemView() : base(null)
    {
    }

    /// <summary>
    /// The setter acts only on a real change and tolerates the image not having been found.
    /// </summary>
    private bool isNeed
    {
        get { return _isNeed; }
        set
        {
            if (value == _isNeed)
            {
                return;
            }

            _isNeed = value;
            if (_needImg == null) return;

            _needImg.gameObject.SetActive(_isNeed);
        }
    }

    protected override void InitView()
    {
        base.InitView();

        NamePosX = -38;
        NameWidth = 176;
        _stateImg = GetComponent<Image>("infoGo/stateImg");
        _percentTxt = GetComponent<Text>("infoGo/percent");
        _needImg = GetComponent<Image>("infoGo/needImg");
    }

    public void SetInfo(MarketItemInfo maketInfo)
    {
        // A null argument leaves the display untouched, so Refresh on a cleared row does nothing.
        if (maketInfo == null)
        {
            return;
        }
        marketItemInfo = maketInfo;

        _cell.enableTip = false;
        _cell.count = -1;
        _cell.callback = OnItemClickHandler;
        moneyType = 2;

        if (_cell.template != null)
            _name.text = _cell.template.ItemName;

        LoadStateImage(maketInfo.state);

        // Without real-time data the percentage shows dashes and the price text keeps its previous
        // value.
        if (maketInfo.realTimeData == null)
        {
            _percentTxt.text = "----";
            _percentTxt.color = GlobalDefine.Selected_Color;
        }
        else
        {
            if (maketInfo.realTimeData.percent == 0)
            {
                _percentTxt.text = "----";
                _percentTxt.color = GlobalDefine.Selected_Color;
            }
            else
            {
                // percent is in hundredths: 250 shows as +2.5% in red, -130 as -1.3% in
                // ColorUtil.Colors[3]; zero shows dashes.
                _percentTxt.text = (maketInfo.realTimeData.percent / 100.0f).ToString("+0.0;-0.0") + "%";
                _percentTxt.color = maketInfo.realTimeData.percent > 0 ? GlobalDefine.COLOR_RED : ColorUtil.Colors[3];
            }

            _price.text = maketInfo.realTimeData.price.ToString();
        }
        UpdateMoneyPos();
        RefreshNeeState();
    }

    public void Refresh()
    {
        SetInfo(marketItemInfo);
    }

    public void RefreshNeeState()
    {
    }

    /// <summary>
    /// None hides the badge; CantBuy uses one icon name and every other state the other. Until the
    /// load callback runs, the image keeps its previous sprite.
    /// </summary>
    private void LoadStateImage(MarketItemState state)
    {
        if (state == MarketItemState.None)
        {
            _stateImg.gameObject.SetActive(false);
            return;
        }

        _stateImg.gameObject.SetActive(true);

        string iconName;
        if (state == MarketItemState.CantBuy)
        {
            iconName = "xiangou";
        }
        else
        {
            iconName = "xianshou";
        }


        ResourceManager.LoadAsset("ui/common", (obj, p) =>
        {
            UGUITools.SetSprite(_stateImg, obj as Sprite);

        }, iconName);
    }

    void OnItemClickHandler(OnSellTemplateCell cell)
    {
        ViewManager.Get<WndTemplateItemTip>().Show(cell.template, 82f, 190, ItemMenuType.GainWay);
    }

    /// <summary>
    /// Also drops callback and marketItemInfo so a recycled row cannot report a stale entry.
    /// </summary>
    public override void Clear()
    {
        base.Clear();
        _cell.enableTip = false;
        _cell.enableSelect = false;
        callback = null;
        _percentTxt.text = "";
        marketItemInfo = null;
        _stateImg.gameObject.SetActive(false);
        isNeed = false;
        
    }
}
