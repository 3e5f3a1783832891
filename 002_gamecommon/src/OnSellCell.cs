/*
 * An on-sale item cell with an extra state image. The image is hidden at Init and toggled through
 * ShowState, and Clear hides it again after the base reset.
 */
using UnityEngine;
using UnityEngine.UI;


public class OnSellCell : OnSellTemplateCell
{
    private Image _stateImage;
    private bool _showState;

    protected override void Init()
    {
        base.Init();
        _stateImage = UGUITools.GetComponent<Image>(_go, "state");
        _stateImage.gameObject.SetActive(false);
    }

    public bool ShowState
    {
        set
        {
            if (_showState == value)
            {
                return;
            }

            _showState = value;
            _stateImage.gameObject.SetActive(value);
        }
    }

    public override void Clear()
    {
        base.Clear();
        ShowState = false;
    }
}
