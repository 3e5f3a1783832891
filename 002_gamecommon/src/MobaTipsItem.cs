/*
 * A timed tip line. Show sets the text and expiry, moves the content 267 units right, makes the
 * text transparent and slides the content back to the origin over 0.3 seconds. When the slide
 * finishes, the text fades in to full opacity over 0.3 seconds. Callers poll IsEnd to see whether
 * the expiry has passed, and Dispose hides and clears the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobaTipsItem : BaseItemView
{
	private GameObject content;
	private RectTransform rt_content;
	private Text txt_word;
	private CanvasGroup txt_cg;
	private RectTransform rt_word;

	private float endTime;
	/// <summary>
	/// endTime is compared with Time.realtimeSinceStartup, so the value passed to Show must use
	/// that clock. For example, Show at 10.0 with 13.0 makes IsEnd true after 13.0 real seconds.
	/// </summary>
	public bool IsEnd { get { return Time.realtimeSinceStartup > endTime; } }

	public MobaTipsItem (GameObject go) : base(go)
	{
		// The view is initialised in the constructor, so the item is ready to Show as soon as it
		// is built.
		InitView ();
	}

	protected override void InitView ()
	{
		content = GetGameObject ("word/content");
		txt_word = GetComponent<Text> ("word/content/word");
		rt_content = content.GetComponent<RectTransform> ();
		txt_cg = GetComponent<CanvasGroup> ("word/content/word");
		rt_word = GetComponent<RectTransform> ("word");
		// The word area is fixed at 400 units wide.
		UIUtil.SetWidth (rt_word, 400);
	}

	public void Show (string str, float _endTime)
	{
		Active = true;
		endTime = _endTime;
		txt_word.text = str;
		rt_content.anchoredPosition = Vector2.right * 267;
		Color color = txt_word.color;
		color.a = 0;
		txt_word.color = color;

		var tween = TweenUIPosition.Begin (content, 0.3f, Vector2.zero);
		// Rewinding the tween lets a reused item replay the slide from the 267 offset each time.
		tween.ResetToBeginning ();
		tween.SetFinishedCallback (FinishHideCallBack);
		tween.enabled = true;
	}

	void FinishHideCallBack ()
	{
		// Alpha goes from the transparent value set in Show up to 1.
		var tweenAlpha = TweenUIAlpha.Begin (txt_word.gameObject, 0.3f, 1, false);
		tweenAlpha.ResetToBeginning ();
		tweenAlpha.enabled = true;
	}

	public void Dispose ()
	{
		Active = false;
		txt_word.text = "";
	}
}
