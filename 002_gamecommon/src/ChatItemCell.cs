/*
 * An item cell for the chat item picker that adds an equipped marker and a null-safe Active
 * switch.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChatItemCell : ItemCell
{
    public System.Action<GameObject, Vector2> _onDrag;
    public System.Action<GameObject> _onEndDrag;

    protected ItemInfo _itemInfo;
    private Image _hadEquipedImg;

    protected override void Init()
    {
        base.Init();
        _hadEquipedImg = UGUITools.GetComponent<Image>(_go, "hadEquiped");
    }

    protected override void UpdateBorder ()
    {
        base.UpdateBorder();
        // A roomType of 3 shows the marker. Moving the marker to the last sibling draws it above
        // the cell's other images, because later UGUI siblings render on top.
        if (this.Info != null && this.Info.roomType == 3) {
            _hadEquipedImg.gameObject.SetActive(true);
            _hadEquipedImg.transform.SetAsLastSibling();
        } else{
            _hadEquipedImg.gameObject.SetActive(false);
        }
    }

    public bool Active {
        get{
            // go may not be assigned yet; in that case reads return false and writes are ignored.
            if (go == null) {
                return false;
            }
            return go.activeSelf;
        }
        set{
            if (go == null) {
                return;
            }
            go.SetActive(value);
        }
    }
}
