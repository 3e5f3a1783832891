/*
 * Shows a cell with a background text label and an "eff" effect object, which is hidden when the
 * cell is built. ShowEffect turns the effect on or off, and EffectPos gives its RectTransform so
 * callers can place things at it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class BigDipperItemCell : BaseItemView, IDisposable
{
    private Text _bgText;

    private GameObject _eff;

    public RectTransform EffectPos
    {
        get
        {
            return _eff.GetComponent<RectTransform>();
        }
    }

    public BigDipperItemCell(GameObject go) : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _bgText = _go.Search<Text>("bgtext");
        _eff = _go.Search("eff");
        _eff.SetActive(false);

    }


    public void SetText(Color color, string text)
    {
        // The cell works without a "bgtext" child. In that case SetText does nothing.
        if (_bgText != null)
        {
            this._bgText.text = text;
            this._bgText.color = color;
        }
    }

    public void ShowEffect(bool isShow = true)
    {
        _eff.SetActive(isShow);
    }
}
