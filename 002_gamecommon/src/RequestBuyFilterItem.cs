/*
 * Shows one item row in the request-buy filter list. SetData takes an integer item id, looks up
 * its stall config and item config, and fills the name, an equipment rank label and a template
 * item cell. The selection highlight follows the static RequestBuyModel.SelectFilterId, so
 * UpdateSelect has to be called on each row after that value changes.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class RequestBuyFilterItem : UIScrollItem
{
    private TemplateItemCell _cell;
    private Text _nameText;
    private Text _sectionText;
    private GameObject _selectGo;

    private ConfigStallnewconfig _baseData;
    private int _id;
    private int _subType;
        

	public RequestBuyFilterItem(GameObject go) : base(go)
	{
		_root = go;
		_cell = new TemplateItemCell();
		_cell.go = UGUITools.Find(_root, "itemCell");
		_nameText = UGUITools.GetComponent<Text>(_root, "name");
		_sectionText = UGUITools.GetComponent<Text>(_root, "section");
		_selectGo = UGUITools.Find(_root, "bg/select");
		Util.SetActiveExt(_selectGo, false);
	}

	public override void SetData(object obj)
	{
	    _id = (int)obj;
	    _baseData = ConfigManager.GetConfig<ConfigStallnewconfig>(_id);
	    ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_id);
	    _nameText.text = config.ItemName;
	    // The rank label is shown only when ItemUtil classes the id as equipment. For those items
	    // the item config is read as ConfigItemequip, and its Rank fills the format word 1000206.
	    Util.SetActiveExt(_sectionText.gameObject, ItemUtil.CheckIsEquip(_id, ItemEnum.Equip));
	    if (ItemUtil.CheckIsEquip(_id, ItemEnum.Equip))
	    {
	        ConfigItemequip configItemEquip = config as ConfigItemequip;
	        _sectionText.text = string.Format(LanguageManager.GetWord(1000206), configItemEquip.Rank);
	    }
	    _cell.templateId = _id;
        _cell.SetOperateState(0);
	    UpdateSelect();
    }

	public int GetSubType()
	{
	    return _subType;
	}

	public int GetId()
	{
	    return _id;
	}

	public ConfigStallnewconfig GetBaseData()
	{
		return _baseData;
	}
    
    public void UpdateSelect()
    {
        Util.SetActiveExt(_selectGo, RequestBuyModel.SelectFilterId == _id);
    }

	public void Dispose()
	{
	    _cell.Dispose();
	}
}
