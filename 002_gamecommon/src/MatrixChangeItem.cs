/*
 * Renders one scroll-list entry for an attribute item used on the matrix. It shows the item icon
 * with the owned count, a name line with rank and a colored rate suffix, the attributes gained so
 * far, progress within the current rank and a tip marker. SetData reads the item's use count from
 * the matrix model, then asks the attribute item model for the level config matching that id and
 * count. That config's TimeLimit pair bounds the current rank and drives both the progress text
 * and the bar. The accessors return what the last SetData call stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MatrixChangeItem : UIScrollItem
{
    private GameObject _root;
    private TemplateItemCell _coreCell;
    private int _itemId;

    private Text _nameText;
    private Text _attributeText;
    private Image _proBar;
    private Text _proText;

    private GameObject _tipGo;
    private ConfigAttributeitem _baseData;
    private int _currentUseCnt;

    private MatrixModel _matrixModel;
    private AttributeItemModel _attributeItemModel;
    public MatrixChangeItem(GameObject go) :base(go)
    {
        _root = go;
        _root.AddComponent<UIButton>();
        _coreCell = new TemplateItemCell();
        _coreCell.go = Search(_root, "iconItem");
        // The cell's own click handler is cleared and its text stops catching raycasts, so the
        // text does not intercept pointer events over the row.
        _coreCell._onClick = null;
        _coreCell.text.raycastTarget = false;

        _nameText = Search<Text>(_root, "itemNameText");
        _attributeText = Search<Text>(_root, "attributeText");
        _proBar = Search<Image>(_root, "proBar");
        _proText = Search<Text>(_root, "proNum");

        _tipGo = Search(_root, "tip");
        Util.SetActiveExt(_tipGo,false);

        _matrixModel = ModelManager.Get<MatrixModel>();
        _attributeItemModel = ModelManager.Get<AttributeItemModel>();
    }

    public override void SetData(object data)
    {
        // data must be a ConfigAttributeitem. Any other type makes the `as` cast yield null, and
        // the next line then throws.
        _baseData = data as ConfigAttributeitem;
        _coreCell.templateId = _baseData.ID;
        int ownCount = BagModel.NumOwn(_baseData.ID);
        _coreCell.SetText(ownCount.ToString());
        // The owned count is white when at least one is owned and red at zero.
        _coreCell.SetTextColor(ownCount>0? Color.white : Color.red);

        int useCount = _matrixModel.GetHuanLingUseCntById(_baseData.ID);
        int currentUseCnt = 0;
        currentUseCnt = useCount;
        _currentUseCnt = currentUseCnt;
         // The level config is chosen by item id together with the current use count.
         ConfigAttributeitemlevel attributeItemLevelConfig = _attributeItemModel.GetAttributeItemLevelDataById(_baseData.ID, _currentUseCnt);
        // {0} in this colored template is later filled with the level config's AttrRate.
        string linkStr = "<color=#" + Quality.GetQualityColorStr(1)+">(培养属性+{0}%)</color>";
        string attributeItemLevelConfigStr = string.Format(linkStr, attributeItemLevelConfig.AttrRate);
        _nameText.text =string.Format("{0}{1}阶{2}",_coreCell.template.ItemName, attributeItemLevelConfig.Rank, attributeItemLevelConfigStr);
        // totalTime is the length of the rank range from TimeLimit[0] to TimeLimit[1], as computed
        // by the attribute item model.
        int totalTime = _attributeItemModel.GetLengthBetween(attributeItemLevelConfig.ItemID, attributeItemLevelConfig.TimeLimit[0],
            attributeItemLevelConfig.TimeLimit[1]);
        // Shows uses made since the rank started over the rank length. Example: TimeLimit [10,
        // 20], 14 uses and a length of 10 give "4/10".
        _proText.text = $"{currentUseCnt-attributeItemLevelConfig.TimeLimit[0]}/{totalTime}";

        var unLockAttr = "";
        var attr = "";
        // Each attribute value is multiplied by the use count, so the text shows the total gained.
        // Example: entry [5, 20] with 3 uses formats 60. Entries are joined with a trailing space.
        for (int i = 0; i < _baseData.AttrList.Count; i++)
        {
            attr = "";
            List<int> attrData = _baseData.AttrList[i];
            string attrName = AttriUtil.GetAttriNameById(attrData[0]);
            string attrValue = AttriUtil.GetAttriValue(attrData[0], attrData[1] * currentUseCnt);
            attr = $"{attrName}+{attrValue} ";
            unLockAttr += attr;
        }
        _attributeText.text = unLockAttr;

        // The 1f factor forces float division, and the clamp keeps the bar between 0 and 305 wide.
        // Example: 4/10 gives 0.4, so the bar is 122 wide.
        float percent =1f* (currentUseCnt-attributeItemLevelConfig.TimeLimit[0]) / totalTime;
        percent = Mathf.Clamp01(percent);
        _proBar.rectTransform.sizeDelta = new Vector2(305 * percent, 24);

        // The tip appears only while the use count is below the item's TimeLimit and at least one
        // of the item is owned.
        bool belowUseLimit = _currentUseCnt < _baseData.TimeLimit;
        bool isOwned = BagModel.NumOwn(_baseData.ID) > 0;
        Util.SetActiveExt(_tipGo, belowUseLimit && isOwned);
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
