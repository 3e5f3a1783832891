/*
 * Scroll-list cell for one attribute item that can be fed into the magic weapon. SetData shows how
 * many the bag holds and looks up the item's rank and rate bonus in AttributeItemModel, using how
 * many have already been used. It then shows the attributes gained so far, a progress bar across
 * the current rank's use range, and a tip when more can still be used and one is owned. The use
 * count comes from MagicWeaponModel and is kept so the panel can read it with GetCurUseCnt
 * alongside GetBaseData.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MagicWeaponChangeItem:UIScrollItem
{
    GameObject _root;
    TemplateItemCell _coreCell;
    int _itemId;
    private BagModel _bagModel;
    private Text _nameText;
    private Text _attributeText;
    private Image _proBar;
    private Text _proText;
    private GameObject _tipGo;
    private ConfigAttributeitem _baseData;
    int _currentUseCnt;
    MagicWeaponModel _magicWeaponModel;
    AttributeItemModel _attributeItemModel;

    public MagicWeaponChangeItem(GameObject go):base(go)
    {
        _root = go;
        _root.AddComponent<UIButton>();

        _coreCell = new TemplateItemCell();
        _coreCell.go = this.Search(_root,"iconItem");
        _coreCell._onClick = null;
        _coreCell.text.raycastTarget = false;
        _nameText = this.Search<Text>(_root, "itemNameText");
        _attributeText = this.Search<Text>(_root, "attributeText");
        _proBar = this.Search<Image>(_root, "proBar");
        _proText = this.Search<Text>(_root, "proNum");
        _tipGo = Search(_root, "tip");
        Util.SetActiveExt(_tipGo, false);
        _bagModel = ModelManager.Get<BagModel>();
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
        _attributeItemModel = ModelManager.Get<AttributeItemModel>();
    }

    public override void SetData(object data)
    {
        _baseData = data as ConfigAttributeitem;
        _coreCell.templateId = _baseData.ID;

        int ownCnt = BagModel.NumOwn(_baseData.ID, true, 0);
        _coreCell.SetText(ownCnt.ToString());
        _coreCell.SetTextColor(ownCnt > 0 ? Color.white : Color.red);

        int useCnt = _magicWeaponModel.GetJewlryUseCntById(_baseData.ID);
        _currentUseCnt = useCnt;

        // The level config is chosen by the number already used. Its TimeLimit pair gives the
        // bounds passed to GetLengthBetween, and TimeLimit[0] is also the offset for progress.
        ConfigAttributeitemlevel cfg = _attributeItemModel.GetAttributeItemLevelDataById(_baseData.ID,_currentUseCnt);
        string desc = "<color=#" + Quality.GetQualityColorStr(1) + ">(培养属性+{0}%)</color>";
        desc = string.Format(desc, cfg.AttrRate);
        _nameText.text = string.Format("{0}{1}阶{2}", _coreCell.template.ItemName, cfg.Rank, desc);


        int totalCnt = _attributeItemModel.GetLengthBetween(cfg.ItemID, cfg.TimeLimit[0], cfg.TimeLimit[1]);
        // Progress is counted from the start of the rank. With TimeLimit [10, 20], 13 used and
        // GetLengthBetween returning 10, the text reads 3/10.
        _proText.text = string.Format("{0}/{1}", useCnt - cfg.TimeLimit[0],totalCnt);

        string desTotal = "";
        string des = "";

        for (int i = 0; i < _baseData.AttrList.Count; i++)
        {
            des = "";
            List<int> attrData = _baseData.AttrList[i];
            string name = AttriUtil.GetAttriNameById(attrData[0]);
            // Each attribute's per-item value is multiplied by the use count, so 5 per item with 4
            // used shows +20. All entries are joined into one line, each followed by a space.
            string value = AttriUtil.GetAttriValue(attrData[0], attrData[1] * useCnt);

            des = string.Format("{0}+{1} ",name, value);
            desTotal += des;
        }
        _attributeText.text = desTotal;

        // The fill is clamped to 0..1 and scaled onto a 305-wide bar. For 3 of 10 the width is
        // 91.5.
        float fr = 1f * (useCnt - cfg.TimeLimit[0]) / totalCnt;
        fr = Mathf.Clamp01(fr);
        _proBar.rectTransform.sizeDelta = new Vector2(305 * fr, 24);

        // The tip shows only while the use count is below the item's own TimeLimit and at least
        // one is in the bag.
        bool upLvFlag = _currentUseCnt < _baseData.TimeLimit;
        bool hasCnt = BagModel.NumOwn(_baseData.ID, true, 0) > 0;

        Util.SetActiveExt(_tipGo, (upLvFlag && hasCnt));
    }

    public TemplateItemCell GetCell()
    {
        return _coreCell;
    }

    public int ItemId()
    {
        return _itemId;
    }

    public ConfigAttributeitem GetBaseData()
    {
        return _baseData;
    }

    public int GetCurUseCnt()
    {
        return _currentUseCnt;
    }
    public override void Dispose()
    {
        _coreCell.Dispose();
    }
}
