/*
 * Tweens a RectTransform's anchoredPosition between from and to. The RectTransform is fetched once
 * and cached. Begin records the current position as the start, and the context-menu helpers copy
 * between the current value and the endpoints in the editor.
 */
using UnityEngine;

public class TweenUIPosition : Tweener
{
	public Vector3 from;
	public Vector3 to;

	private RectTransform mRectTrans;
	public RectTransform cachedTransform
	{
		get {
            if (mRectTrans == null)
			    mRectTrans = GetComponent<RectTransform>(); 
            return mRectTrans;
		}
	}
	
	[System.Obsolete("Use 'value' instead")]
	public Vector2 position { get { return this.value; } set { this.value = value; } }
	
	public Vector2 value { get { return cachedTransform.anchoredPosition; } set { cachedTransform.anchoredPosition = value; } }
	
	void Awake ()
	{
	}
	
	protected override void OnUpdate (float factor, bool isFinished) 
	{ 
		// The linear blend is done on Vector3 and the z part is dropped on assignment to the
		// Vector2. For example, factor 0.25 from (0,0) to (100,40) gives (25,10).
		value = from * (1f - factor) + to * factor; 
	}
	
	public static TweenUIPosition Begin (GameObject go, float duration, Vector2 pos)
	{
		TweenUIPosition comp = Tweener.Begin<TweenUIPosition>(go, duration);
		comp.from = comp.value;
		comp.to = pos;
		// A zero or negative duration applies the target position at once and disables the tween.
		if ( duration <= 0 )
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	/// <summary>
	/// These ContextMenu entries let the endpoints be captured or previewed from the inspector.
	/// </summary>
	[ContextMenu("Set 'From' to current value")]
	public override void SetStartToCurrentValue () { from = value; }
	[ContextMenu("Set 'To' to current value")]
	public override void SetEndToCurrentValue () { to = value; }
	[ContextMenu("Assume value of 'From'")]
	void SetCurrentValueToStart () { value = from; }
	[ContextMenu("Assume value of 'To'")]
	void SetCurrentValueToEnd () { value = to; }
}
