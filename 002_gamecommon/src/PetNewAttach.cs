/*
 * Builds the pet cultivation page, with one row per configured cultivation pill showing its refine
 * rank, its progress toward the next rank, the attributes it grants and how many the bag holds.
 * PetNewAttach finds a grid and a hidden row template in InitView. RefreshView then clones or
 * reuses PetNewAttachItem rows in config order and hands each row its config. Each row reads
 * refine counts from the pet logic model's petInfo and held counts from the bag room, and listens
 * for bag updates on its own. On click, a row asks the logic model to use as many pills as fit
 * below the config limit, so rows must be disposed to drop their event registration.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 侍灵-培养页面
/// </summary>
public class PetNewAttach : PetNewSubView
{
    private GameObject _gridGo;
    private GameObject _itemTemplateGo;

    /// <summary>
    /// Rows created so far, kept across refreshes; index i holds the row bound to the i-th pill
    /// config once RefreshView has run.
    /// </summary>
    private List<PetNewAttachItem> _cacheList = new List<PetNewAttachItem>();

    public override void OnDispose()
    {
        base.OnDispose();

        // Each row registered its own bag-update handler, so every cached row is disposed before
        // the list is emptied.
        for (int i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].Dispose();
        }

        _cacheList.Clear();
    }

    public override void RefreshView()
    {
        base.RefreshView();

        List<ConfigAttributeitem> configList = PetNewDefine.pillItemList;

        for (int i = 0; i < configList.Count; i++)
        {
            PetNewAttachItem item;
            // New rows are cloned only when the config list is longer than the cache; with 3
            // cached rows and 5 configs, two rows are cloned and three are rebound. Cached rows
            // past the config count are not touched here.
            if (i >= _cacheList.Count)
            {
                GameObject go = UGUITools.AddChild(_gridGo, _itemTemplateGo);
                item = new PetNewAttachItem(go);
                _cacheList.Add(item);
            }
            else
            {
                item = _cacheList[i];
            }

            item.SetData(configList[i]);
        }
    }

    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("items/grid");
        _itemTemplateGo = GetGameObject("items/grid/item");
        // The template serves only as the clone source for rows added under the grid.
        _itemTemplateGo.SetActive(false);
    }
}

/// <summary>
/// One cultivation row: it looks up its widgets once at construction, SetData binds it to a pill
/// config, and bag updates refresh only its count parts.
/// </summary>
public class PetNewAttachItem
{
    private PetNewLogicMain _logicMain;
    private ItemRoom _itemRoom;

    private GameObject _go;
    private TemplateItemCell _cell;

    private Text _name;
    private Text _attribute;

    private Text _countTxt;

    private Image _expProgressImg;
    private Text _expTxt;

    /// <summary>
    /// Full width of the progress bar as laid out, read once so later fills scale from it and not
    /// from an already shrunk width.
    /// </summary>
    private float _expImageWidth;

    /// <summary>
    /// Progress ratio from the last SetData; a value of 1 or more makes a click show a tip instead
    /// of sending a request.
    /// </summary>
    private float _ratio;

    private GameObject _upGo;

    private ConfigAttributeitem _attributeConfig;

    private AttributeItemModel _attributeItemModel;

    public PetNewAttachItem(GameObject go)
    {
        _go = go;
        _logicMain = ModelManager.Get<PetNewLogicMain>();
        _itemRoom = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        _attributeItemModel = ModelManager.Get<AttributeItemModel>();

        // Registered per row; Dispose holds the matching unregister.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);

        InitView();
    }

    public void Dispose()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        UIButton.Get(_go)._onClick = null;
        // Clearing _go makes any later bag-update callback return early.
        _go = null;
    }

    private void OnBagUpdate(object obj)
    {
        if (_go == null) return;
        // Reads the template id stored by SetData, so this handler relies on SetData having run
        // for this row.
        int count = _itemRoom.NumOf(_cell.templateId);
        _cell.count = count;
        _countTxt.enabled = true;
        _countTxt.text = count.ToString();
        _countTxt.color = ColorUtil.Colors32[count > 0 ? 21 : 4];
        _upGo.SetActive(count > 0);
    }

    private void InitView()
    {
        _cell = new TemplateItemCell();
        _cell.go = UGUITools.Find(_go, "item");

        _name = UGUITools.GetComponent<Text>(_go, "name");
        _attribute = UGUITools.GetComponent<Text>(_go, "attribute");

        _expProgressImg = UGUITools.GetComponent<Image>(_go, "exp/huoliTiao");
        _expImageWidth = _expProgressImg.rectTransform.rect.width;
        _expTxt = UGUITools.GetComponent<Text>(_go, "exp/data");

        _upGo = UGUITools.Find(_go, "item/up");
        _countTxt = UGUITools.GetComponent<Text>(_go, "item/text");
        UIButton.Get(_go)._onClick = OnSelfClicked;
    }

    public void SetData(ConfigAttributeitem config)
    {
        _attributeConfig = config;

        int itemId = config.ID;
        var itemCfg = ConfigManager.GetConfig<ConfigItemconsume>(itemId);

        PetClientStruct info = _logicMain.petInfo;
        Dictionary<int, Refine> refineDict = info.refineDict;
        // A pill with no refine entry counts as zero uses.
        int refineNum = refineDict.ContainsKey(itemId) ? refineDict[itemId].num : 0;

        ConfigAttributeitemlevel levelConfig = _attributeItemModel.GetAttributeItemLevelDataById(itemCfg.ID, refineNum);
        // The name line is the pill name, the rank from the level row, and a colored suffix with
        // AttrRate shown as a percent.
        string format = "<color=#" + Quality.GetQualityColorStr(1) + ">(培养属性+{0}%)</color>";
        string rankBonus = string.Format(format, levelConfig.AttrRate);
        _name.text = string.Format("{0}{1}阶{2}", itemCfg.ItemName, levelConfig.Rank, rankBonus);

        int totalExp = _attributeItemModel.GetLengthBetween(levelConfig.ItemID, levelConfig.TimeLimit[0], levelConfig.TimeLimit[1]);
        // Progress counts from the lower bound of the current level's range; with TimeLimit [10,
        // 20] and 13 uses the text starts with "3/" followed by totalExp.
        _expTxt.text = string.Format("{0}/{1}", refineNum - levelConfig.TimeLimit[0], totalExp);

        _ratio = _logicMain.GetProgressRatio(refineNum - levelConfig.TimeLimit[0], totalExp);
        // The fill scales the stored full width, so a 200-wide bar at ratio 0.5 is set to 100.
        UIUtil.SetWidth(_expProgressImg.rectTransform, _expImageWidth * _ratio);

        _cell.templateId = itemId;
        int count = _itemRoom.NumOf(itemId);
        _cell.count = count;
        _countTxt.enabled = true;
        _countTxt.text = count.ToString();
        // One palette color is used when at least one pill is held and another at zero; the up
        // marker shows only when some are held.
        _countTxt.color = ColorUtil.Colors32[count > 0 ? 21 : 4];
        _upGo.SetActive(count > 0);

        SetAttribute(config);
    }

    private void SetAttribute(ConfigAttributeitem config)
    {
        PetClientStruct info = _logicMain.petInfo;
        Dictionary<int, Refine> refineDict = info.refineDict;

        string str = string.Empty;
        List<List<int>> attrList = config.AttrList;
        for (int i = 0; i < attrList.Count; i++)
        {
            List<int> attr = attrList[i];
            int id = attr[0];
            int value = attr[1];
            ConfigAttributedefinenew attrCfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(id);
            int refineNum = refineDict.ContainsKey(config.ID) ? refineDict[config.ID].num : 0;

            // Each attribute total is its per-use value times the refine count, so value 4 after 3
            // uses shows "+12"; entries are separated by tabs.
            str += attrCfg.attriName + "+" + value * refineNum + "\t";
        }
        _attribute.text = str;
    }

    private void OnSelfClicked(GameObject go)
    {
        // Full progress shows a tip and sends nothing, and an empty stack below does the same.
        if (_ratio >= 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001733));
            return;
        }

        if (_cell.count <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001734));
            return;
        }

        Dictionary<int, Refine> refineDict = _logicMain.petInfo.refineDict;
        int refineNum = refineDict.ContainsKey(_cell.templateId) ? refineDict[_cell.templateId].num : 0;
        int targetNum = _attributeConfig.TimeLimit;
        int leftNum = targetNum - refineNum;
        // Uses the smaller of the held count and the uses left to the config's TimeLimit. With
        // limit 12 and 9 used, holding 5 sends 3, while holding 2 sends 2.
        int useNum = (int) _cell.count <= leftNum ? (int) _cell.count : leftNum;

        _logicMain.MsgRequestUseRefine(_cell.templateId, useNum);
    }
}
