/*
 * Shows a recharge guide window whose common close button simply hides it.
 */
using UnityEngine;

public class WndRechargeGuide : WndBase
{
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = Close;
    }

    private void Close(GameObject go)
    {
        IsVisible = false;
    }
}
