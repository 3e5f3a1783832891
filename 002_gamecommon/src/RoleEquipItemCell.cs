/*
 * Extends ItemCell for equipment slots. Init also binds the "strengLv" text, SetStrengLv shows a
 * level as "+N", and SetIconRaycast switches whether the icon receives pointer hits.
 */
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;

public class RoleEquipItemCell : ItemCell
{
	private GameObject _gokuang;
	private Text _strengLvText;
	private int _index;

	protected override void Init()
	{
		base.Init();
		_strengLvText = UGUITools.GetComponent<Text>(go, "strengLv");
	}

	public void SetStrengLv(uint lv)
	{
		_strengLvText.text = string.Format("+{0}", lv.ToString());
	}

	public void SetIconRaycast(bool raycast)
	{
		_icon.raycastTarget = raycast;
	}
}
