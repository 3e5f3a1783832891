/*
 * Shows an equipment item with up to two of its base attributes and a price. On confirm it hides
 * and calls BagModel.RequestBuyExpireTimeItem with that item. The caller passes an ItemEquipInfo
 * through SetParam, and OnShow then calls SetData. SetData reads the item's equipment config for
 * the attribute rows and follows the fast-buy config to a shop config for the price.
 * FairlyTimeOutItem wraps one attribute text row so that it can be filled and shown or hidden.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FairlyTimeOutItem
{
    private GameObject _root;
    private Text _text;

    public FairlyTimeOutItem(GameObject go)
    {
        _root = go;
        _text = UGUITools.GetComponent<Text>(_root, "attrName");
    }

    public void SetData(string show)
    {
        _text.text = show;
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }
}

public class WndFairlyTimeOut : WndBase
{
    private Button _closeBtn;
    private Button _cancelBtn;
    private Button _sureBtn;
    private Text _moneyText;

    List<FairlyTimeOutItem> _itemList = new List<FairlyTimeOutItem>();

    private TemplateItemCell _cell;
    private ItemEquipInfo _dynamicData;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    //界面元素初始化
    public void InitView()
    {
        _closeBtn = UGUITools.GetComponent<Button>(_go, "closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        _sureBtn = UGUITools.GetComponent<Button>(_go, "content/activeBtn");
        _sureBtn.onClick.AddListener(() =>
        {
            // The popup is hidden before the request is sent; the stored item is still passed,
            // since OnHide here does not clear it.
            IsVisible = false;
            ModelManager.Get<BagModel>().RequestBuyExpireTimeItem(_dynamicData);
        });
        _moneyText = UGUITools.GetComponent<Text>(_sureBtn.gameObject, "price");

        GameObject item = UGUITools.Find(_go, "content/item");
        _cell = new TemplateItemCell();
        _cell.go = item;

        // Exactly two attribute rows are looked up, named attrItem1 and attrItem2, and this limits
        // how many attributes can appear.
        for (int i = 0; i < 2; i++)
        {
            GameObject diamondCostItemGo = UGUITools.Find(_go, string.Format("content/attrItem{0}", i + 1));
            FairlyTimeOutItem diamondCostItem = new FairlyTimeOutItem(diamondCostItemGo);
            _itemList.Add(diamondCostItem);
        }
    }

    private void AddListener()
    {
    }

    private void RemoveListener()
    {
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // paramlist[0] is read as ItemEquipInfo; SetData uses its templateId when the popup is
        // shown.
        _dynamicData = paramlist[0] as ItemEquipInfo;
    }

    public void SetData()
    {
        _cell.templateId = _dynamicData.templateId;
        ConfigItemequip config = ConfigManager.GetConfig<ConfigItemequip>(_dynamicData.templateId);
        // Each BaseAttr entry is [attributeId, value]. Entries past the second are skipped by the
        // bounds check, so three attributes fill rows 0 and 1 and the third is dropped.
        for (int i = 0; i < config.BaseAttr.Count; i++)
        {
            string attName = AttriUtil.GetAttriNameById(config.BaseAttr[i][0]);
            string attValue = AttriUtil.GetAttriValue(config.BaseAttr[i][0], config.BaseAttr[i][1]);
            if (i < _itemList.Count)
            {
                _itemList[i].SetData(string.Format("{0}+<color=#ffef86>{1}</color>", attName, attValue));
                _itemList[i].SetVisible(true);
            }
        }
        // Rows with no attribute are hidden. With one attribute, row 1 is hidden; with none, both
        // rows are hidden.
        for (int i = config.BaseAttr.Count; i < _itemList.Count; i++)
        {
            _itemList[i].SetVisible(false);
        }

        ConfigFastbuyitem fastbuyitem = ConfigManager.GetConfig<ConfigFastbuyitem>(_dynamicData.templateId);
        // The price comes from the shop entry that the fast-buy config points to. With no fast-buy
        // config, the price text keeps its previous value.
        if (fastbuyitem != null)
        {
            ConfigShopconfig shopconfig = ConfigManager.GetConfig<ConfigShopconfig>(fastbuyitem.ShopId);
            int curPrice = shopconfig.Price;
            _moneyText.text = curPrice.ToString();
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        SetData();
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
        _cell.Dispose();
    }
}
