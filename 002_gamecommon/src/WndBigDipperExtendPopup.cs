/*
 * A confirmation popup for raising the model's BattleNum by one. OnShow finds the price row for
 * BattleNum + 1, shows the cost item with its owned and needed counts, and records whether the bag
 * holds enough. If no row matches, the confirm button is grayed and disabled. Confirming either
 * shows a shortage tip or sends the request, and the popup closes in both cases.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Base;

class WndBigDipperExtendPopup : WndBase
{
    private Button _closeBtn;
    private Text _content;
    private TemplateItemCell _cell;
    private ButtonHelper _btnSure;
    /// <summary>
    /// Set in OnShow and read when the confirm button is clicked.
    /// </summary>
    private bool _isEnough;

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    private void InitView()
    {
        _closeBtn = Util.GetComponent<Button>(_go, "CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _content = Util.GetComponent<Text>(_go, "text");

        GameObject cellGo = _go.Search("CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = cellGo;
        _btnSure = new ButtonHelper(_go.Search("btnSure"));
        _btnSure.SetClickEvent(OnSureBtnClickHandler);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    protected override void OnShow()
    {
        base.OnShow();

        BagModel bagModel = ModelManager.Get<BagModel>();
        if (bagModel == null)
        {
            return;
        }

        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if (model == null)
        {
            return;
        }

        // Each parsed row holds the next battle count, the cost item id and the amount. For
        // example, when BattleNum is 2, the row whose first value is 3 is used.
        string extendPriceStr = ConfigManager.GetConfig<ConfigConstconfig>(1607).ConstList;
        List<List<int>> extendPriceList2D = StringUtil.FormatStr2Int2D(extendPriceStr, null, ',');
                
        if (extendPriceList2D == null)
        {
            return;
        }

        List<int> matchBattleNum = null;
        for (int i = 0; i < extendPriceList2D.Count; i++)
        {
            if (extendPriceList2D[i][0] == model.BattleNum + 1)
            {
                matchBattleNum = extendPriceList2D[i];
                break;
            }
        }

        // When no row matches, the button is disabled and the text and cell keep whatever they
        // last showed.
        if (matchBattleNum == null)
        {
            _btnSure.SetGray(true);
            _btnSure.SetEnabled(false);
            return;
        }
        _btnSure.SetGray(false);
        _btnSure.SetEnabled(true);

        ConfigItemconsume consumeConfig = ConfigManager.GetConfig<ConfigItemconsume>(matchBattleNum[1]);
        if (consumeConfig == null)
        {
            return;
        }

        string contentStr = string.Format(LanguageManager.GetWord(1000350), consumeConfig.ItemName, matchBattleNum[2]);
        _content.text = contentStr;

        _cell.templateId = consumeConfig.ID;

        // The owned count adds up every stack with that item id. For example, stacks of 3 and 4
        // against a price of 5 show "7/5" and allow the request.
        List<ItemInfo> cost_list = bagModel.Pack.GetItemsByID(matchBattleNum[1]);
        if (cost_list != null)
        {
            int ownCount = 0;
            for (int i = 0; i < cost_list.Count; i++)
            {
                ownCount += cost_list[i].count;
            }
            _cell.SetText(string.Format("{0}/{1}", ownCount, matchBattleNum[2]));
            _isEnough = ownCount >= matchBattleNum[2];
        }
        else
        {
            _cell.SetText(string.Format("{0}/{1}", 0, matchBattleNum[2]));
            _isEnough = false;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndBigDipperExtendPopup>();
    }

    /// <summary>
    /// Uses the _isEnough value from the last OnShow. The popup hides even when the model is
    /// missing.
    /// </summary>
    private void OnSureBtnClickHandler()
    {
        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if (model != null)
        {
            if (!_isEnough)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
            }
            else
            {
                model.RequestExtentBattleNum();    
            }
        }

        UIManager.Instance.HideWnd<WndBigDipperExtendPopup>();
    }

    public override void Dispose()
    {
        base.Dispose();
        _isEnough = false;
        _cell.Dispose();
        _btnSure.Dispose();
    }
}
