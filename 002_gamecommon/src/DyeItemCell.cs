/*
 * Extends TemplateItemCell to show a template item's name and an owned/needed count such as "3/5".
 * RefuseCount reads the owned amount from BagModel and colors the count red when it is below
 * NeedCount. It runs from UpdateText and whenever NeedCount is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class DyeItemCell : TemplateItemCell {
    private Text itemText;

    public int NeedCount {
        get {
            return _needCount;
        }
        set {
            _needCount = value;
            RefuseCount();
        }
    }
    private int _needCount = 1;
    protected override void Init() {
        base.Init();
        itemText = UGUITools.GetComponent<Text>(cfd,"itemText");
    }

    protected override void UpdateText() {
        base.UpdateText();
        if (itemText != null) {
            itemText.text = template.ItemName;
        }
        RefuseCount();
    }

    public void RefuseCount() {
        // A templateId of 0 or less counts as owning none, so no bag lookup is made.
        int count = templateId <=0 ? 0: BagModel.NumOwn(templateId);
        SetTextColor(count < _needCount ? Color.red : Color.white);
        _text.gameObject.SetActive(true);
        _text.enabled = true;
        string my = count.ToString();
        // Integer division drops the remainder, so 25000 becomes "2w" and 9999 stays "9999".
        if (count >= 10000) {
            my = (count / 10000) + "w";
        }
        string need = _needCount.ToString();
        if (_needCount >= 10000) {
            need = (_needCount / 10000) + "w";
        }
        _text.text = my + "/" + need;
    }

}
