/*
 * Secondary type button whose selection setter also sets its parentBtn's selection, so parentBtn
 * must be assigned before selecting.
 */
using UnityEngine;

public class SecondaryTypeBtnItem : BaseTypeBtnItem
{
    public PrimaryTypeBtnItem parentBtn;

    public SecondaryTypeBtnItem(GameObject go = null) : base(go)
    {

    }

    public override bool isSelected
    {
        get
        {
            return base.isSelected;
        }
        set
        {
            base.isSelected = value;
            parentBtn.isSelected = value;
        }
    }
}
