/*
 * A window type that only declares a slider field and a slider tween field.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ProtoBuf;

public class WndHunteWaitSpirit :WndBase
{
    private Slider slider;
    private TweenSliderValue tw_process;

   
}
