/*
 * Each frame, fetches the PayModel once ModelManager can provide it and drives its sale countdown
 * by calling its Update.
 */
using game_common.net_msg;
using ProtoBuf;
using UnityEngine;

public class PayControl : ControlBase
{
    private PayModel _paymod = null;
    public override void Update()
    {
        if (_paymod == null)
        {
            _paymod = ModelManager.Get<PayModel>();
        }
        if (_paymod != null)
        {
            _paymod.Update();
        }
    }
}
