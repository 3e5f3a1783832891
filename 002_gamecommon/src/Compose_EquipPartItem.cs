/*
 * Supplies two reusable cells for the equipment compose screen. Compose_EquipPartItem is one
 * scroll-list row built from a boxed item template id. Its SetData reads the item config to fill
 * the part name and to record a zero-based part index and a career, which the compose view reads
 * back when the row is clicked. Compose_EquipMatItem is one material slot that switches between
 * locked, add and filled states. Clicking a filled equipment slot removes it from the shared
 * selection in EquipComposeUtil and raises OnEquipComposeSelectEquipMat so listeners redraw, while
 * the add button opens WndEquipOperate with the recipe currently stored in EquipComposeUtil.
 */
using UnityEngine;
using UnityEngine.UI;
public class EquipComposeInfo
{
	public int compose_id;//合成id
	/// <summary>
	/// The compose view reads this as the outcome: 1 selects the recipe's SuccessId, and any other
	/// value selects FailedId.
	/// </summary>
	public int result;
	public EquipComposeInfo()
	{
	}
}
/// <summary>
/// One row of the part list, created by the scroll view from the type name given to it; the compose
/// view only reads the part and career back from it.
/// </summary>
public class Compose_EquipPartItem : UIScrollItem
{
	private GameObject _root;
	private Text _nameText;
	private Text _stateText;
	private GameObject _tipGo;
	private TemplateItemCell _coreCell;

	private int _equipBaseId;
	private int _equipPart;
	private int _equipCareer;

	public Compose_EquipPartItem(GameObject go)
		: base(go)
	{
		_root = go;
		_coreCell = new TemplateItemCell();
		_coreCell.go = UGUITools.Find(go, "CommonItemCell");
		_coreCell.listener.enable = false;
		_coreCell._onClick = null;

		_nameText = UGUITools.GetComponent<Text>(go, "name");
		_stateText = UGUITools.GetComponent<Text>(go, "state");
		_tipGo = UGUITools.Find(go, "stateIcon");
		Util.SetActiveExt(_tipGo, false);
	}

	public override void SetData(object data)
	{
		base.SetData(data);
		// The row data must be a boxed int item template id; any other type makes this cast throw.
		_equipBaseId = (int)data;
		_coreCell.templateId = _equipBaseId;
		_coreCell.SetOperateState(0);
		_coreCell.SetStarVisible(false);
		ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase> (_equipBaseId);
		if (config is ConfigItemequip) {
			ConfigItemequip equip = config as ConfigItemequip;
			_nameText.text = ItemUtil.GetEquipPartName ((EquipEnum)equip.PartType);
			// PartType in the config is one-based and the stored index is zero-based, e.g.
			// PartType 3 gives 2. If the config is none of the three equip kinds, part and career
			// keep the values from the previous SetData.
			_equipPart = equip.PartType - 1;
			_equipCareer = equip.Career;
		} else if (config is ConfigItempetequip) {
			ConfigItempetequip petEquip = config as ConfigItempetequip;
			_nameText.text = ItemUtil.GetPetEquipPartName (petEquip.PartType);
			_equipPart = petEquip.PartType - 1;
			_equipCareer = petEquip.Career;
		} else if (config is ConfigItemmountequip) {
			ConfigItemmountequip mountEquip = config as ConfigItemmountequip;
			_nameText.text = ItemUtil.GetMountEquipPartName(mountEquip.PartType);
			_equipPart = mountEquip.PartType - 1;
			_equipCareer = mountEquip.Career;
		}
	}

	public int GetEquipPart()
	{
		return _equipPart;
	}

	public int GetEquipCareer()
	{
		return _equipCareer;
	}

	public override void Dispose()
	{
		base.Dispose();
		_coreCell.Dispose();
	}
}

/// <summary>
/// A single material slot; _slot holds the selection key (uid or bag slot) that a click removes
/// from EquipComposeUtil, and is -1 for extra-cost materials.
/// </summary>
public class Compose_EquipMatItem
{
	private GameObject _root;
	private TemplateItemCell _cell;
	private GameObject _lockGo;
	private GameObject _addGo;

	private int _itemId;
	private int _slot;

	public Compose_EquipMatItem(GameObject go)
	{
		_root = go;
		var cellGo = UGUITools.Find(_root, "iconCell");
		_cell = new TemplateItemCell();
		_cell.go = cellGo;
		_cell.listener._onClick = (t) =>
		{
			// Only equipment, or templates of Type 32, can be removed from the selection by
			// clicking; any other material just shows its item tip.
			if (ItemUtil.CheckIsEquip(_itemId, ItemEnum.All) || _cell.template.Type == 32)
			{
				EquipComposeUtil.UnSelectEquipMat(_slot);
				EventManager.Send(EventEnum.OnEquipComposeSelectEquipMat, null);
			}
			else
			{
				_cell.ShowTip();
			}
		};
		_lockGo = UGUITools.Find(_root, "lock");
		_addGo = UGUITools.Find(_root, "add");
		UIUtil.SetClickFunc(_addGo, (x) =>
			{
				ConfigEquipcompose composeData = EquipComposeUtil.GetCurSelectEquipComposeBaseData();
				// Reads the recipe that SelectEquipPartItem stored in EquipComposeUtil, so the
				// window opens for the recipe shown on screen.
				UIManager.Instance.ShowWnd<WndEquipOperate>(new object[] { 1,composeData});
			});
	}

	public void SetData(int itemId, int needNum, int slot = -1, bool isBind = false)
	{
		_itemId = itemId;
		_slot = slot;
		Util.SetActiveExt(_lockGo, itemId == 0);
        _cell.fakeQulity = -1;
		_cell.templateId = itemId;
		_cell.SetText(string.Empty);
		_cell.SetBindVisible(isBind);
		Util.SetActiveExt(_lockGo, false);
		Util.SetActiveExt(_addGo, false);
		// Only non-equipment materials get a count, shown as owned/needed: e.g. 3 owned of 5
		// needed gives "3/5" in red, and 5 or more turns green. Equipment slots stand for one item
		// each and show no count.
		if (itemId > 0 && !ItemUtil.CheckIsEquip(itemId, ItemEnum.All) && _cell.template.Type != 32)
		{
			int validNum = BagModel.NumOwn(itemId,true);
			_cell.SetText(string.Format("{0}/{1}", validNum, needNum));
			_cell.SetTextColor(validNum >= needNum ? Color.green : Color.red);
		}
	}

	/// <summary>
	/// SetLockState and SetAddState both empty the cell to template 0 and differ only in which
	/// overlay is visible.
	/// </summary>
	public void SetLockState()
	{
		Util.SetActiveExt(_lockGo, true);
		Util.SetActiveExt(_addGo, false);
		_cell.templateId = 0;
		_cell.SetText(string.Empty);
		_cell.SetBindVisible(false);
	}

	public void SetAddState()
	{
		Util.SetActiveExt(_lockGo, false);
		Util.SetActiveExt(_addGo, true);
		_cell.templateId = 0;
		_cell.SetText(string.Empty);
		_cell.SetBindVisible(false);
	}
}
