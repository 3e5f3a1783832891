/*
 * Shows one equipped holy item slot: with no item the "ori" child is visible, otherwise the "real"
 * child is visible and filled through a wrapped ItemCell whose clicks go to
 * ItemCellUtil.OnClickCell.
 */
using UnityEngine;

public class HolyEquipItemCell {
	private GameObject _root;
	private GameObject _oriGo;
	private GameObject _realGo;

	private ItemCell _coreCell;
	private ItemInfo _data;

	public HolyEquipItemCell(GameObject go) {
		_root = go;
		_oriGo = UGUITools.Find(_root, "ori");
		_realGo = UGUITools.Find(_root, "real");

		_coreCell = new ItemCell();
		_coreCell.go = _realGo;
		_coreCell._onClick = OnCell;
	}

	private void OnCell(CellBase cell) {
		ItemCellUtil.OnClickCell(cell, ItemMenuType.All, TipCloseOptions.In);
    }
	
	public void SetData(ItemInfo itemInfo) {
		_data = itemInfo;
		if (_data == null) {
			Util.SetActiveExt(_oriGo, true);
			Util.SetActiveExt(_realGo, false);
			return;
		}
		Util.SetActiveExt(_oriGo, false);
		Util.SetActiveExt(_realGo, true);
		// The third argument is the room type; 14 is also the room whose updates HolyEquipView
		// refreshes on.
		_coreCell.SetSlot(_data, itemInfo.slot, 14);
	}

	public void Dispose() {

	}
}
