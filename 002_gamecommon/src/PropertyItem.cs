/*
 * Attribute row with a value, a name and a bar whose width is a fraction of its designed width.
 */
using UnityEngine;
using UnityEngine.UI;

public class PropertyItem : PartnerBaseCon
{
    private float _prophpImageWid;
    private Image _processImge;
    private Text _txt;
    private Text _txtTitle;
    public PropertyItem(GameObject _go) : base(_go)
    {

    }
    protected override void InitView()
    {
        base.InitView();
        _processImge = GetComponent<Image>("sli");
        _txt = GetComponent<Text>("data");
        _txtTitle = GetComponent<Text>("tip_1/name");
        // The bar's preferred width is captured once as the full length, and the bar then starts
        // empty at width 0.
        _prophpImageWid = _processImge.preferredWidth;
        UIUtil.SetWidth(_processImge.rectTransform, 0);
    }
    public void SetValue(int value, float rate, string nameStr)
    {
        _txt.text = value.ToString();
        // rate scales the full width: 0.25 on a 200-wide bar gives 50. rate is not clamped.
        UIUtil.SetWidth(_processImge.rectTransform, _prophpImageWid * rate);
        _txtTitle.text = nameStr;
    }
}
