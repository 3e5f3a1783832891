/*
 * Scroll-list row for choosing a stone. Given an ItemInfo, it shows the stone's icon, count, name
 * and up to three configured attributes. Given null, it switches to a second panel that points the
 * player to where stones are obtained. The constructor finds every child widget once, and SetData
 * picks which of the two panels is active for each bound value. In the null case it reads the
 * equip part and system type back from WndStoneOperate, so that window must already hold its
 * parameters when rows are bound.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoneOperate_item : UIScrollItem
{
    private TemplateItemCell _cell;

    private Text _operText;
    private Text _stateText;

    private GameObject _operatePanel;
    private GameObject _attributePanel;

    private Text _itemNameText;
    /// <summary>
    /// The constructor fills this with exactly three Text entries (item1 to item3), and the
    /// attribute loops below never write past index 2.
    /// </summary>
    private List<Text> _attributeList;

    private ItemInfo _dynamicData;

    public StoneOperate_item(GameObject go)
        : base(go)
    {
        _attributeList = new List<Text>();
        // The row's TemplateItemCell is built on this child object; setting templateId on it
        // changes the shown icon.
        GameObject itemCell = Search(ccj, "CommonItemCell");
        _cell = new TemplateItemCell();
        _cell.go = itemCell;

        _operatePanel = Search(ccj, "operaPanel");
        _operText = Search<Text>(_operatePanel, "name");
        _stateText = Search<Text>(_operatePanel, "state");

        _attributePanel = Search(ccj, "attributePanel");
        for (int i = 0; i < 3; i++)
        {
            Text attr = Search<Text>(_attributePanel, string.Format("item{0}", (i + 1)));
            _attributeList.Add(attr);
        }
        _itemNameText = Search<Text>(_attributePanel, "itemName");
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        _dynamicData = data as ItemInfo;
        if (_dynamicData != null) // 操作界面
        {
            Util.SetActiveExt(_operatePanel, false);
            Util.SetActiveExt(_attributePanel, true);
            _cell.templateId = _dynamicData.templateId;
            _cell.SetText(_dynamicData.count.ToString());
            // Attribute rows are only touched when a ConfigItemstone entry exists for the
            // template; otherwise the texts from a previous binding stay as they were.
            ConfigItemstone config = ConfigManager.GetConfig<ConfigItemstone>(_dynamicData.templateId);
            if (config != null)
            {
                ConfigItemstone stoneCfg = config;
                List<List<float>> seniorAttrList = stoneCfg.AttrList;
                string showSeniorAttr = null;
                showSeniorAttr = string.Format("<color=#9d6242>{0}</color>", stoneCfg.ItemName);
                _itemNameText.text = showSeniorAttr;
                Util.SetActiveExt(_attributePanel, true);
                Util.SetActiveExt(_operatePanel, false);
                // Each AttrList entry is read as [attribute id, value], with both cast to int.
                // Entries past the third are dropped: with four entries, item1 to item3 are filled
                // and the fourth iteration breaks.
                for (int i = 0; i < seniorAttrList.Count; i++)
                {
                    List<float> attr = seniorAttrList[i];
                    string formatName = string.Empty;
                    string formatValue = string.Empty;
                    formatName = AttriUtil.GetAttriNameById((int)attr[0]);
                    formatValue = AttriUtil.GetAttriValue((int)attr[0], (int)attr[1]);
                    if (i >= 3)
                        break;

                    _attributeList[i].text = string.Format("{0}+{1}", formatName, formatValue);
                    Util.SetActiveExt(_attributeList[i].gameObject, true);
                }

                // Hides the rows that have no attribute. With two attributes only item3 is hidden;
                // with three or more, the loop does not run.
                for (int i = seniorAttrList.Count; i < _attributeList.Count; i++)
                {
                    Util.SetActiveExt(_attributeList[i].gameObject, false);
                }
            }
        }
        else // 前往玩法
        {
            Util.SetActiveExt(_operatePanel, true);
            Util.SetActiveExt(_attributePanel, false);

            // These values come from the owning window, which sets them in SetParam before the
            // rows are bound.
            int equipPart = ViewManager.Get<WndStoneOperate>().GetCurEquipPart();
            int systemType = ViewManager.Get<WndStoneOperate>().GetCurSystemType();
            List<int> stoneList = StoneUtil.GetSupportStoneTypes(equipPart, systemType);
            // The first supported stone type supplies the template shown in the cell, with the
            // count text cleared.
            ConfigStonetype configStoneType = ConfigManager.GetConfig<ConfigStonetype>(stoneList[0]);
            _cell.templateId = configStoneType.startStoneID; // 1级
            _cell.SetText(string.Empty);

            // The Stone system uses localized words; any other system type gets the fixed texts.
            _operText.text = systemType==StoneUtil.Stone?LanguageManager.GetWord(1000718):"前往玩法获取"; 
            _stateText.text = systemType == StoneUtil.Stone ? string.Format(LanguageManager.GetWord(1000719), _cell.template.ItemName) : "深渊BOSS可获得"; 
            _stateText.color = ColorUtil.HtmlColorToUnityColor("#63899d");
        }
    }

    /// <summary>
    /// Read by WndStoneOperate when a row is clicked. It returns null for the obtain-placeholder
    /// row.
    /// </summary>
    public ItemInfo GetDynamicData()
    {
        return _dynamicData;
    }

    public override void Dispose()
    {

    }
}
