/*
 * Toggle view that also carries the TitleInfo it displays.
 */
using System;
using UnityEngine;

public class TitleItem : NormalToggleView
{
    public TitleInfo info;
    public TitleItem(Action<NormalToggleView> callback, GameObject go = null) : base(callback, go)
    {
    }

}
