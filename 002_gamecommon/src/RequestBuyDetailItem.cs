/*
 * Fills one request-buy detail row from a StallWantedItem: item cell, name, requester text,
 * equipment rank, unit and total price, and a timeout mark. Selection is shown by comparing the
 * row's key with RequestBuyModel.SelectDetailKey, so UpdateSelect can be called on its own when
 * that key changes.
 */
using System;
using DG.Tweening;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 求购的详细内容的条目
/// </summary>
public class RequestBuyDetailItem : UIScrollItem
{
    private TemplateItemCell _itemCell;
    private Text _nameText;
    private Text _descText;
    private Text _sectionText;
    private Text _priceText;
    private Text _totalPriceText;
    private GameObject _selectGo;
    private GameObject _timeOutGo;

    // 动态数据
    private StallWantedItem _dynamicData;

    public RequestBuyDetailItem(GameObject go) : base(go)
    {
        this.ccj = go;

        _itemCell = new TemplateItemCell();
        _itemCell.go = UGUITools.Find(ccj, "itemCell");
        _nameText = UGUITools.GetComponent<Text>(ccj, "name");
        _descText = UGUITools.GetComponent<Text>(ccj, "desc");
        _sectionText = UGUITools.GetComponent<Text>(ccj, "section");


        _timeOutGo = UGUITools.Find(ccj, "itemCell/needed");


        _priceText = UGUITools.GetComponent<Text>(ccj, "moneyIcon/price");
        _totalPriceText = UGUITools.GetComponent<Text>(ccj, "moneyIcon2/price");
        _selectGo = UGUITools.Find(ccj, "bg/select");
        Util.SetActiveExt(_selectGo, false);

    }

    public override void SetData(object obj)
    {
        StallWantedItem data = obj as StallWantedItem;
        // Anything other than a StallWantedItem leaves the row unchanged.
        if (data == null)
        {
            return;
        }
        _dynamicData = data;
        _itemCell.templateId = _dynamicData.itemid;
        _itemCell.count = _dynamicData.num;
        _itemCell.SetOperateState(0);
        ConfigItemBase itemCommon = ConfigManager.GetConfig<ConfigItemBase>(_dynamicData.itemid);
        _nameText.text = itemCommon.ItemName;
        _descText.text = String.Format(LanguageManager.GetWord(1002202), _dynamicData.name);

        // 设置道具阶数
        Util.SetActiveExt(_sectionText.gameObject, ItemUtil.CheckIsEquip(_dynamicData.itemid, ItemEnum.Equip));
        // Only equipment shows the rank label; the rank comes from the cell's template cast to
        // ConfigItemequip.
        if (ItemUtil.CheckIsEquip(_dynamicData.itemid, ItemEnum.Equip))
        {
            ConfigItemequip equipComm = _itemCell.template as ConfigItemequip;
            _sectionText.text = string.Format(LanguageManager.GetWord(1000206), equipComm.Rank);
        }

        // The unit price is the total divided by the count, rounded up; for example, 100 for 3
        // items shows 34.
        _priceText.text = Mathf.CeilToInt(1.0f*_dynamicData.price/_dynamicData.num).ToString();
        _totalPriceText.text = _dynamicData.price.ToString();

        // 超时显示
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(8010);
        int serverTime = Util.GetServerTime();
        // The deadline adds the value of constant 8010 times 3600 to saletime; for example, a
        // value of 24 adds 86400. The mark shows once server time reaches the deadline.
        double endTime = _dynamicData.saletime + cfg.ConstValue * 60 * 60;
        Util.SetActiveExt(_timeOutGo, serverTime >= endTime);

        UpdateSelect();
    }

    public StallWantedItem GetDynamicData()
    {
        return _dynamicData;
    }

    public void UpdateSelect()
    {
        Util.SetActiveExt(_selectGo, _dynamicData.key.Equals(RequestBuyModel.SelectDetailKey));
    }

    /// <summary>
    /// Releases the item cell.
    /// </summary>
    public void Dispose()
    {
        _itemCell.Dispose();
    }
}
