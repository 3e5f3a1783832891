/*
 * Subscribes to SDK login errors in Init and reports each error text to APM.
 */
using UnityEngine;

public class LoginControl : ControlBase
{
    public override void Init()
    {
        base.Init();
        SDK.Regist(SDKEnum.OnLoginError, OnLoginError);
    }
    private void OnLoginError(string strError)
    {
        APM.Send(APMCode.fnLoginFailed_1300, strError);
    }
}
