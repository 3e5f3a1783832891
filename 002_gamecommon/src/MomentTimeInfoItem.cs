/*
 * Footer row under a moment showing send time, an optional location, a delete label for the
 * player's own moments, a voice play button and a reply button. UpdateTimeInfo must run before any
 * button handler, since every handler reads the stored MomentItemData. The row's height is set to
 * the taller of the time and delete texts, and GetHeight reports it for layout.
 */
using UnityEngine.UI;
using System;
using UnityEngine;

public class MomentTimeInfoItem : BaseSubView
{
	private Text _timeTxt;
	private Text _delTxt;
	private Text _locationTxt;
	private GameObject _voiceBtn;
	private GameObject _replyBtn;

	private MomentItemData _data;

	private MomentModel _model;

	public Func<bool> checker;

	protected override void InitView()
	{
		base.InitView();
		_model = ModelManager.Get<MomentModel>();
		_timeTxt = GetComponent<Text>("timeTxt");
		_delTxt = GetComponent<Text>("delTxt");
		_locationTxt = GetComponent<Text>("locationTxt");
		_delTxt.text = LanguageManager.GetWord(1001608);
		_replyBtn = GetGameObject("replyBtn");
		_voiceBtn = GetGameObject("voiceBtn");
		_voiceBtn.gameObject.SetActive(false);
		// Before any data arrives, the height is the time text's rect height.
		UIUtil.SetHeight(_rectTransform, _timeTxt.rectTransform.rect.height);
	}

	protected override void InitEvent()
	{
		base.InitEvent();
		UIButton.Get(_replyBtn)._onClick = OnReplyBtnClickHandler;
		UIButton.Get(_delTxt.gameObject)._onClick = OnDelClickHandler;
		UIButton.Get(_voiceBtn)._onClick = OnVoiceBtnClick;
	}

	public void UpdateTimeInfo(MomentItemData data)
	{
		_data = data;
		_timeTxt.text = data.sendTimeStr;
		_delTxt.gameObject.SetActive(data.isSelf);
		_locationTxt.gameObject.SetActive(data.hasLoaction);

		if (data.hasLoaction)
		{
			_locationTxt.text = LanguageManager.GetWord(1001609) + data.cityString;
		}
		else
		{
			_locationTxt.text = String.Empty;
		}


		// The voice button is shown only when the moment has voice data, which OnVoiceBtnClick
		// checks again.
		_voiceBtn.gameObject.SetActive(data.hasVoice);

		UIUtil.SetHeight(_rectTransform, Mathf.Max(_timeTxt.preferredHeight, _delTxt.preferredHeight));
	}

	public float GetHeight()
	{
		return _rectTransform.rect.height;
	}

	private void OnReplyBtnClickHandler(GameObject go)
	{
		// The option window is positioned by the reply button's world y.
		ViewManager.Get<WndMomentOption>().Show(_replyBtn.transform.position.y, _data);
	}

	private void OnVoiceBtnClick(GameObject go)
	{
		if (_data.hasVoice)
		{
			// checker is passed to the sing player unchanged.
			SingControl.PlaySing(_data.momentData.voice_data.voiceid, checker);
		}
	}

	private void OnDelClickHandler(GameObject go)
	{
		// Nothing is deleted unless the dialog is confirmed. _data is read when the confirm
		// callback runs, not when the dialog opens.
		ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(8032), () =>
		{
			_model.MsgReqDeleteMoments(_data.uid);
		}, null, 0, 0, ConfirmTickType.Cancel);
	}
}
