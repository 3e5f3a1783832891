/*
 * Fades UI alpha in one of two ways. The default fades this object's own MaskableGraphic color.
 * With includeChildren, it fades through a CanvasGroup, adding one if missing, so the whole
 * hierarchy fades together. The value property chooses the target, and Begin, OnUpdate and the
 * start/end setters all go through it.
 */
using System;
using UnityEngine;

public class TweenUIAlpha : Tweener
{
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

	public bool includeChildren = false;
    public Action callBack;

	UnityEngine.UI.MaskableGraphic _maskableGraphic;

	UnityEngine.UI.MaskableGraphic CachedMaskableGraphic
	{
		get {
            // The graphic is looked up only when includeChildren is false. A graphic cached
            // earlier is still returned after includeChildren is turned on, and value checks the
            // graphic first.
            if (!includeChildren && null == _maskableGraphic)
            {
                _maskableGraphic = GetComponent<UnityEngine.UI.MaskableGraphic>();
            }
			
			return _maskableGraphic;
		}
	}

    CanvasGroup _canvasGroup;
    CanvasGroup CachedCanvasGroup
    {
        get
        {
            if (includeChildren && null == _canvasGroup) //包括孩子对象
            {
                _canvasGroup = GetComponent<CanvasGroup>();
                if (null == _canvasGroup)
                {
                    // The added CanvasGroup stays on the object after the tween ends.
                    _canvasGroup = gameObject.AddComponent<CanvasGroup>();
                }
            }
            return _canvasGroup;
        }
    }

	public float value {
		get {
			if (null!=CachedMaskableGraphic)
				return CachedMaskableGraphic.color.a;
            if (null != CachedCanvasGroup)
                return CachedCanvasGroup.alpha;
            // Returns 0 when neither target exists, for example when includeChildren is false and
            // the object has no MaskableGraphic.
            return 0;
		} 
		set {
			if (null!=CachedMaskableGraphic)
			{
                Color color = CachedMaskableGraphic.color;
                color.a = value;
                CachedMaskableGraphic.color = color;
                return;
			}

            if (null != CachedCanvasGroup)
            {
                // The field can be used directly here because the getter call in the condition has
                // just filled it.
                _canvasGroup.alpha = value;
            }
		}
	}
	
	protected override void OnUpdate(float factor,bool isFinished) { 
        value = Mathf.Lerp(from, to, factor);
        if (isFinished && callBack != null)
        {
            callBack();
            // Cleared so the callback fires only once.
            callBack = null;
        }
    }
	
	public static TweenUIAlpha Begin(GameObject go, float duration, float alpha, bool includeChildren=false, Action callBack = null) {
		TweenUIAlpha comp = Tweener.Begin<TweenUIAlpha>(go, duration);
		// includeChildren must be set before comp.value is read. Otherwise from would be taken
		// from the wrong target, or be 0.
		comp.includeChildren = includeChildren;
		comp.from = comp.value; 
		comp.to = alpha;
        comp.callBack = callBack;
		if (duration <= 0) {
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	public override void SetStartToCurrentValue () {from = value; }
	public override void SetEndToCurrentValue () { to = value; }
};
