/*
 * Shows one player's card on a loading screen: head icon, career icon, name, level and a
 * load-progress slider. UpdateItem resets the progress, places the card 200 units to one side and
 * bounces it back to its starting position over 0.3 seconds. Progress sent through UpdateProgress
 * is only cached while that slide runs. The tween's completion callback then replays the latest
 * cached value.
 */
using DG.Tweening;
using game_common.net_msg;
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuildEliteBattleLoadingItem : BaseSubView
{
	public SyncEliteRaceLoadPlayerInfo playerData;

	private Image img_head;

	private Text txt_name;

	private Text txt_lv;

	private Image img_job;

	private Image img_job_col;

	/// <summary>
	/// True starts the slide 200 units left of initPos; false starts it 200 units right.
	/// </summary>
	public bool isLeft = true;

	/// <summary>
	/// Captured once in the constructor, so every slide-in comes back to the same resting spot.
	/// </summary>
	private Vector3 initPos;

	private Slider sld_progress;

	private GameObject go_progress;

	private bool isFinish;

	private float cacheProgress;

	public GuildEliteBattleLoadingItem(GameObject go) : base(go)
	{
		this.img_head = base.GetComponent<Image>("Head/Icon");
		this.img_job = base.GetComponent<Image>("JobIcon/Icon");
		this.img_job_col = base.GetComponent<Image>("JobIcon/Icon/Handler/Fill");
		this.txt_name = base.GetComponent<Text>("Text/Name");
		this.txt_lv = base.GetComponent<Text>("Text/Level");
		this.sld_progress = base.GetComponent<Slider>("JobIcon");
		this.go_progress = base.GetGameObject("JobIcon");
		this.initPos = base.transform.localPosition;
	}

	public void UpdateItem(SyncEliteRaceLoadPlayerInfo data)
	{
		this.playerData = data;
		// Reset runs before the null check, so even a card that gets hidden loses its old progress
		// and finish flag.
		this.Reset();
		if (data != null)
		{
			this.transform.localPosition = this.initPos + Vector3.left * 200f * ((!this.isLeft) ? -1 : 1);
			TweenPosition tweenPosition = TweenPosition.Begin(this.gameObject, 0.3f, this.initPos, new Action(this.tweenCallBack));
			tweenPosition.method = Tweener.Method.BounceIn;
			CareerUtil.GetCareerIconSprite(this.img_job, data.career, "ui/syncpvp", true);
			HeaderUtil.SetHeadIcon(this.img_head, data.model_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
			this.txt_name.text = data.name;
			this.txt_lv.text = "Lv " + data.level.ToString();
			this.gameObject.SetActive(true);
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	private void Reset()
	{
		this.sld_progress.value = 0f;
		this.isFinish = false;
		this.cacheProgress = 0f;
	}

	private void tweenCallBack()
	{
		// From this point on, UpdateProgress animates the slider directly instead of only caching.
		this.isFinish = true;
		this.UpdateProgress(this.cacheProgress);
	}

	public void UpdateProgress(float progress)
	{
		this.cacheProgress = progress;
		if (!this.isFinish)
		{
			return;
		}
		// Values at or below the slider's current value are dropped, so the bar never moves
		// backwards.
		if (this.cacheProgress <= this.sld_progress.value)
		{
			return;
		}
		// Duration grows with the gap: going from 0.3 to 0.8 takes (0.8 - 0.3) * 2 = 1 second.
		float duration = (this.cacheProgress - this.sld_progress.value) * 2f;
		TweenSliderValue.Begin(this.go_progress, duration, this.cacheProgress, null);
	}

	public override void OnDispose()
	{
		this.gameObject = null;
		this.img_head = null;
		this.txt_name = null;
		this.txt_lv = null;
		this.img_job = null;
		this.img_job_col = null;
	}
}
