/*
 * Shows one reminder row from a ConfigSetting, with a switch button that turns a local
 * notification on or off for that entry. Setting Template fills in the texts. A click flips a
 * highlight, slides the knob icon with a short tween, and schedules or cancels the notification
 * keyed by Template.ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingItemView : BaseItemView
{
	private Text _activeNameText;
	private Text _cycleText;
	private Text _timeText;
	private Text _numText;
	private Button _warnBtn;

	private Image _suopingImage;
	private Image _warnBtnHightLight;

	private ConfigSetting _template;

	public SettingItemView(GameObject go,ScrollRect scrollRect = null):base(go,scrollRect)
	{
		InitView();
	}

	protected override void InitView ()
	{
		base.InitView();

		_activeNameText = UGUITools.GetComponent<Text>(bxm, "textGroup/activeText");
		_cycleText = UGUITools.GetComponent<Text>(bxm, "textGroup/cycleText");
		_timeText = UGUITools.GetComponent<Text>(bxm, "textGroup/timeText");
		_numText = UGUITools.GetComponent<Text>(bxm, "textGroup/rsText");

		_warnBtn = UGUITools.GetComponent<Button>(bxm, "suopingBtn");
		_warnBtn.onClick.AddListener(WarnBtnClickHandler);

		_suopingImage = UGUITools.GetComponent<Image>(bxm, "suopingBtn/suopingIcon");
		_warnBtnHightLight = UGUITools.GetComponent<Image>(bxm, "suopingBtn/suopingHightLightBg");
	}

	void WarnBtnClickHandler()
	{
		// The highlight's active state is the switch state: it is flipped first and then read back
		// to pick the direction.
		_warnBtnHightLight.gameObject.SetActive(!_warnBtnHightLight.gameObject.activeSelf);

		// A 0.1 second position tween that starts from where the knob is now.
		var tp = UGUITools.GetTweenPosition(_suopingImage.gameObject,0.1f,null);

		tp.from = _suopingImage.rectTransform.anchoredPosition3D;

        if (_warnBtnHightLight.gameObject.activeSelf)
		{
			// Switched on: the knob slides right, the notification for this ID is scheduled and
			// the row is marked selected.
			tp.to = new Vector3(34.7f,2.9f,0);

            LocalNotification.SetSingleNotificaiton(Template.ID);
			Selected(true);
		}
		else
		{
			tp.to = new Vector3(-25.3f,2.9f,0);

            LocalNotification.CancelNotification(Template.ID);
			Selected(false);
		}

		// Restarts the tween from its start so every click plays the slide again.
		tp.ResetToBeginning();
		tp.enabled = true;
	}

	public ConfigSetting Template
	{
		get { return _template; }
		set 
		{ 
			_template = value;
			UpdateView();
		}
	}

	void UpdateView()
	{
		if (_template != null)
		{
			_activeNameText.text = _template.activeName;
			_cycleText.text = _template.cycle;
			_timeText.text = _template.time;
			_numText.text = _template.num;

			// A config warn of 1 starts the row switched on: the highlight shows, the knob shifts
			// 60 to the right and the row is selected.
			if (_template.warn == 1)
			{
				_warnBtnHightLight.gameObject.SetActive(true);
				_suopingImage.transform.localPosition = _suopingImage.rectTransform.localPosition + new Vector3(60,0,0);
			       Selected(true);
			}
		}
	}
}
