/*
 * Fills a scrollable text panel with the summed holy-module attributes from HolyEquipModel, one
 * "name+value" line each, and sizes the text so it scrolls only past 350 units. Show rebuilds the
 * text each time, so it reflects the model at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HolyEquipSuitAddAttrPanel {
	private GameObject _root;
	private ScrollRect _descScrollRect;
	private Text _descText;

	private HolyEquipModel _holyEquipModel;

	public HolyEquipSuitAddAttrPanel(GameObject go) {
		_root = go;
		_holyEquipModel = ModelManager.Get<HolyEquipModel>();
		_descScrollRect = UGUITools.GetComponent<ScrollRect>(_root, "scroll");
		_descText = UGUITools.GetComponent<Text>(_root, "scroll/des");
	}

	public void Show() {
		SetVisible(true);
		UpdateDesc();
	}
	
	private void UpdateDesc() {
		_descText.text = GetSuitEffect();
		UIUtil.SetHeight(_descText.rectTransform, _descText.preferredHeight);
		// Taller than 350: scrolling is enabled and the text is shifted by the overflow, e.g.
		// height 500 gives Y = -150; otherwise it sits at 0 with scrolling off.
		if (_descText.preferredHeight > 350) {
			_descScrollRect.enabled = true;
			UIUtil.SetY(_descText.rectTransform, -(_descText.preferredHeight - 350));
		}
		else {
			_descScrollRect.enabled = false;
			UIUtil.SetY(_descText.rectTransform, 0);
		}
	}

	private string GetSuitEffect() {
		string str = string.Empty;
		Dictionary<int, int> dic = _holyEquipModel.CaculateAttrList(AttriUtil.ATTRI_MODULE_HOLY);
		foreach (var kv in dic) {
			var id = kv.Key;
			var value = kv.Value;
			var name = AttriUtil.GetAttriNameById(id);
			var _value = AttriUtil.GetAttriValue(id, value);
			str += string.Format("{0}+{1}", name, _value);

			str = string.Format("<color=#ffffff>{0}</color>", str);
			str += "\n";
		}

		// An empty attribute dictionary leaves the string empty, so the fallback message is shown.
		if (string.IsNullOrEmpty(str)) {
			str = "你还未装备任何圣装";
		}

		return str;
	}

	public void SetVisible(bool visible) {
		Util.SetActiveExt(_root, visible);
	}

	public void Dispose() {

	}
}
