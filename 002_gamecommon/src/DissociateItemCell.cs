/*
 * Wraps a template item cell as one selectable slot in a grid. Setting info either hides the icon,
 * text and cfe for an entry whose templateId is 0, or fills in the template, fragment mark and
 * count. A click shows the base tips only when clickNeedShowTips is set, then reports the cell
 * through onClickCallback. Select toggles the "select" highlight.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using BRIBETEC;

public class DissociateItemCell : TemplateItemCell
{
    Image _imgSelect;
    ItemInfo _info;

    public Action<DissociateItemCell> onClickCallback;

    public bool clickNeedShowTips = false;

    protected override void Init ()
    {
        base.Init ();
        // Select checks _imgSelect for null, so a cell with no highlight image is still usable.
        _imgSelect = UGUITools.GetComponent<Image>(go, "select");
    }

    protected override void OnClick(GameObject go)
    {
        if (clickNeedShowTips) {
            base.OnClick (go);
        }

        if (onClickCallback != null) {
            onClickCallback (this);
        }
        
    }

    new public ItemInfo info
    {
        get
        { 
            return _info;
        }
        set
        {
            _info = value;
            // The early return changes only visibility: templateId and count keep the values of
            // the previous entry bound to this cell.
            if (_info.templateId == 0) {
                this._icon.gameObject.SetActive (false);
                this._text.gameObject.SetActive (false);
                this.cfe.gameObject.SetActive (false);
                this.SetFragmentVisible (false);
                return;
            } else {
                this._icon.gameObject.SetActive (true);
                this._text.gameObject.SetActive (true);
                this.cfe.gameObject.SetActive (true);
            }
            templateId = _info.templateId;
            SetFragmentVisible (!string.IsNullOrEmpty(_template.FragmentIcon));
            count = _info.count;
        }
    }

    public void Select(bool value)
    {
        if (_imgSelect != null) {
            _imgSelect.gameObject.SetActive (value);
        }
    }
}
