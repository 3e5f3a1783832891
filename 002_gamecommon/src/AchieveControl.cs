/*
 * Control with only base initialization and no behaviour of its own.
 */
using UnityEngine;
using DG.Tweening;
using game_common.net_msg;
using ProtoBuf.Net;

public class AchieveControl : ControlBase
{
    public override void Init()
    {
        base.Init();
    }

}
