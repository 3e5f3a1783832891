/*
 * Extends the shared item cell for equipment slots: after the base setup it binds the child
 * "strengLv" text, shows an enhancement level as "+N", and can switch icon raycasting on or off.
 */
using UnityEngine.UI;
using UnityEngine;

public class BagEquipItemCell : ItemCell
{
    GameObject _gokuang;
    Text _strengLvText;  // 强化等级
    int _index;//装备栏的索引 0 1 2 3 4 5 6 7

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
