/*
 * Animates a UI Slider's value from one number to another. It can mirror the value as a percentage
 * in an optional Text and calls a one-shot callback when the tween finishes. Begin locates the
 * Slider on the target object and starts from the slider's current value.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TweenSliderValue : Tweener {
	public Slider _slider;
	public Text _text;

	/// <summary>
	/// 范围为[0,1]
	/// </summary>
	[Range(0,1)]
	public float from = 1;
	/// <summary>
	/// 范围为[0,1]
	/// </summary>
	[Range(0, 1)]
	public float to = 1;
	public string _format = "{0}%";
	public string _valueFormat="f0";

	public Action<float> _callBack;

	public float value {
		get{return _slider.value;} 
		set { 
			_slider.value = value;
			// The value is scaled by 100 before formatting. For example, 0.456 with "f0" and
			// "{0}%" shows "46%".
			if (null!=_text)
				_text.text = string.Format(_format,(value*100).ToString(_valueFormat)); 
		}
	}
	
	protected override void OnUpdate(float factor,bool isFinished) { 
		value = Mathf.Lerp(from,to,factor);
		if (isFinished&&_callBack!=null)
		{
			_callBack(value);
			// Cleared after firing so the callback runs at most once per Begin.
			_callBack = null;
		}
	}
	
	public static TweenSliderValue Begin(GameObject go, float duration, float valueTo, Action<float> callBack = null) {

		Slider targetSlider = go.GetComponent<Slider>();
		if (null == targetSlider)
		{
			Debug.LogError("找不到slider");
			return null;
		}

		TweenSliderValue comp = Tweener.Begin<TweenSliderValue>(go, duration);

		comp._slider = targetSlider;
		// _slider must be assigned before this line, because value reads the slider.
		comp.from = comp.value; 
		comp.to = valueTo;
		comp._callBack = callBack;
		// A zero or negative duration jumps straight to the end value and disables the component,
		// so no frame-by-frame update follows.
		if (duration <= 0) {
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	public override void SetStartToCurrentValue () { from = value; }
	public override void SetEndToCurrentValue () { to = value; }
}
