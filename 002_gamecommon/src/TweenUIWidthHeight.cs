/*
 * Tweens a RectTransform's sizeDelta between from and to, using the same blend and caching pattern
 * as the position tween. Begin starts from the current size, and the context-menu helpers copy
 * values in the editor.
 */
using UnityEngine;

public class TweenUIWidthHeight : Tweener
{
	public Vector3 from;
	public Vector3 to;

	private RectTransform mRectTrans;
	public RectTransform cachedTransform
	{
		get {
			if (mRectTrans==null)
				mRectTrans = GetComponent<RectTransform>();
			return mRectTrans;
		}
	}
	
	[System.Obsolete("Use 'value' instead")]
	public Vector2 sizeDelta { get { return this.value; } set { this.value = value; } }
	
	/// <summary>
	/// sizeDelta is the size relative to the anchors. On stretched anchors this tween changes the
	/// offset from the anchor rectangle, not the absolute width and height.
	/// </summary>
	public Vector2 value { get { return cachedTransform.sizeDelta; } set { cachedTransform.sizeDelta = value; } }
	
	void Awake ()
	{
	}
	
	protected override void OnUpdate (float factor, bool isFinished) 
	{ 
		// For example, factor 0.5 from (100,50) to (200,50) gives a sizeDelta of (150,50). Any z
		// in from or to is ignored.
		value = from * (1f - factor) + to * factor; 
	}
	
	public static TweenUIWidthHeight Begin (GameObject go, float duration, Vector2 sizeDelta)
	{
		TweenUIWidthHeight comp = Tweener.Begin<TweenUIWidthHeight>(go, duration);
		comp.from = comp.value;
		comp.to = sizeDelta;
		// A zero or negative duration snaps to the target size and disables the component.
		if ( duration <= 0 )
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	[ContextMenu("Set 'From' to current value")]
	public override void SetStartToCurrentValue () { from = value; }
	[ContextMenu("Set 'To' to current value")]
	public override void SetEndToCurrentValue () { to = value; }
	[ContextMenu("Assume value of 'From'")]
	void SetCurrentValueToStart () { value = from; }
	[ContextMenu("Assume value of 'To'")]
	void SetCurrentValueToEnd () { value = to; }
}
