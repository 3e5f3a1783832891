/*
 * Wraps one dye swatch GameObject. The constructor finds its "bg" Image and "txtName" Text
 * children, makes the swatch white and 107 wide, hides the label, and wires a click that passes
 * this item's dyeType and IndexDye to clickBack. ResetData later swaps in a sprite from "ui/dye"
 * and resizes the swatch to 140 by 50.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class DyeColorItem {
    private Image bg1;
    private Text txtName;
    public GameObject gameObject;
    int _IndexDye;
    public int IndexDye {
        get {
            return _IndexDye;
        }
        set {
            _IndexDye = value;
            // The label is shown only while IndexDye is 0; any other index hides it again.
            txtName.gameObject.SetActive(_IndexDye == 0);
        }
    }
    public DyeType dyeType;
    public Action<DyeType, int> clickBack;

    public DyeColorItem(GameObject _gameObject) {
        gameObject = _gameObject;
        Init();
    }

    private void Init() {
        bg1 = this.GetComponent<Image>("bg");
        bg1.color = Color.white;
        UIUtil.SetWidth(bg1.GetComponent<RectTransform>(), 107);
        txtName = this.GetComponent<Text>("txtName");
        txtName.gameObject.SetActive(false);
        UIEventListener.Get(gameObject)._onClick = ChangeItem;
    }

    public void ChangeItem(GameObject go) {
        if (clickBack != null) {
            clickBack(dyeType, IndexDye);
        }
    }
    public void ResetData(string url, Color color) {
        bg1.sprite = (ResourceManager.GetAsset("ui/dye", url) as Sprite);
        txtName.color = color;
        UIUtil.SetWidth(bg1.GetComponent<RectTransform>(), 140);
        UIUtil.SetHeight(bg1.GetComponent<RectTransform>(), 50);
    }

    /// <summary>
    /// The child at path must exist, because FindChild's result is used without a check.
    /// </summary>
    protected T GetComponent<T>(string path) where T : MonoBehaviour {
        Transform child = gameObject.transform.FindChild(path);
        T cfds = child.GetComponent<T>();
        return cfds;
    }

}
