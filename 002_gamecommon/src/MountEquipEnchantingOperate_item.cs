/*
 * A scroll-list cell with two modes. Given an ItemInfo, it shows the item, its count and its
 * level-1 attribute lines. Given anything else, it shows a placeholder for the slot the operate
 * window currently holds. That placeholder reads the hold index from
 * WndMountEquipEnchantingOperate and the part from MountEquipModel, so both must already be set
 * when SetData receives a non-ItemInfo value. GetDynamicData returns the last ItemInfo, or null
 * after a placeholder.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class MountEquipEnchantingOperate_item : UIScrollItem
{
    /// <summary>
    /// Indexed by the window's hold index, so that index must be 0 to 3 for the state word lookup.
    /// </summary>
    List<int> _languages = new List<int>() { 954, 955, 956, 957 };
    TemplateItemCell _cell;
    Text _operText;
    Text _stateText;

    GameObject _operatePanel;
    GameObject _attributePanel;

    Text _itemNameText;
    Text _attribute;

    ItemInfo _dynamicData;

    public MountEquipEnchantingOperate_item(GameObject go) : base(go)
    {
        var cell = Search(gameObject, "CommonItemCell");
        _cell = new TemplateItemCell() { go = cell };

        _operatePanel = Search(gameObject, "operaPanel");
        _operText = Search<Text>(_operatePanel, "name");
        _stateText = Search<Text>(_operatePanel, "state");


        _attributePanel = Search(gameObject, "attributePanel");

        _attribute   = Search<Text>(_attributePanel, "item" + 1);
        _itemNameText = Search<Text>(_attributePanel, "itemName");
    }
    public override void SetData(object data)
    {
        base.SetData(data);
        _dynamicData = data as ItemInfo;
        if (_dynamicData != null)
        {
            Util.SetActiveExt(_operatePanel, false);
            Util.SetActiveExt(_attributePanel, true);
            // The template id must be set before _cell.template is read below for the item name.
            _cell.templateId = _dynamicData.templateId;
            _cell.SetText(_dynamicData.count.ToString());
            // The config key packs template id and level as id*100+level; for example, template
            // 3012 gives key 301201. A missing config leaves the attribute texts unchanged.
            var tempAttriConfig = ConfigManager.GetConfig<ConfigMountrongzhulevel>(_dynamicData.templateId * 100 + 1);
            if (tempAttriConfig != null)
            {
                var config = tempAttriConfig;
                var list = config.AttriList;
                var name = string.Format("<color=#9d6242>{0}</color>", _cell.template.ItemName);
                _itemNameText.text = name;

                Util.SetActiveExt(_attributePanel, true);
                Util.SetActiveExt(_operatePanel, false);

                StringBuilder strBuilder = new StringBuilder();
                // Each AttriList entry is a pair of attribute id and raw value, and each pair
                // becomes one "name：value" line.
                for (int i = 0; i < list.Count; i++)
                {
                    strBuilder.Append(string.Format("{0}：{1}"
                          , AttriUtil.GetAttriNameById(list[i][0])
                          , AttriUtil.GetAttriValue(list[i][0], list[i][1])));
                    strBuilder.Append("\n");
                }
                _attribute.text = strBuilder.ToString();
            }

        }
        else
        {


            Util.SetActiveExt(_operatePanel, true);
            Util.SetActiveExt(_attributePanel, false);

            // The same index picks both the item from ItemList and the state word from _languages.
            var index = ViewManager.Get<WndMountEquipEnchantingOperate>().GetHoldIndex();
            var id = MountEquipModel.Select_Mount_Equip_Enchanting_Part;

            // The inlay config is keyed by the selected part id plus one.
            var thuanjie = ConfigManager.GetConfig<ConfigMountequipinlay>(id + 1);
            var tempId = thuanjie.ItemList[index];

            _cell.templateId = tempId;
            _cell.SetText(string.Empty);
            _operText.text = "前往玩法获取";
            _stateText.text = LanguageManager.GetWord(_languages[index]);
            _stateText.color = ColorUtil.HtmlColorToUnityColor("#63899d");
        }

    }
    public ItemInfo GetDynamicData()
    {
        return _dynamicData;
    }
    public override void Dispose()
    {

    }

}
