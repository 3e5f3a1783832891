using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one roll slot in WndMultiRollView: the item icon, its name in its quality colour and a
/// slider counting down the wait. The Need and GiveUp buttons both send a roll request for the
/// slot's uid. index is the fixed slot number the view uses in its free and using lists.
/// </summary>
public class MultiRollItem : BaseItemView {
	public int index;

	TemplateItemCell icon;
	Slider slider;
	MultiRollData info;

	GameObject need;
	GameObject giveup;

	RectTransform _rt;

	/// <summary>
	/// With no data set yet this returns an empty uid, so a click before SetInfo sends "".
	/// </summary>
	public string uid {
		get {
			if (info == null)
				return "";
			else
				return info.uid;
		}
	}

	Text name;

	public MultiRollItem (GameObject go, int _index) : base (go, null) {
		index = _index;

        InitView();
	}

    protected override void InitView() {
		_rt = gameObject.GetComponent<RectTransform> ();
        icon = new TemplateItemCell();
        icon.go = GetGameObject("item");
        slider = this.GetComponent<Slider>("jindu");
        name = this.GetComponent<Text>("name");

        need = GetGameObject("need");
        giveup = GetGameObject("giveup");

        UIButton.Get(need)._onClick = ClickNeed;
        UIButton.Get(giveup)._onClick = ClickGiveUp;
    }

	public void SetPos (float x, float y) {
		UIUtil.SetXY (_rt, x, y);
	}

	public void SetIsUsing (bool isUsing) {
		// Active is written only when it actually changes.
		if (Active != isUsing) {
			Active = isUsing;
		}
	}

	public void SetInfo (MultiRollData _info) {
        info = _info;
        UpdateView();
	}

    private void UpdateView () {
        icon.templateId = info.itemId;
		icon.count = 1;
		icon.alpha = 1;
        var iconConfig =ConfigManager.GetConfig<ConfigItemBase>(info.itemId);
        name.text = iconConfig.ItemName;
        name.color = Quality.GetQualityColor(iconConfig.Quality);

		// The elapsed time uses unscaledTime to match FormatInfo's receiveTime. Example: with
		// MaxRollWaitTime 20 and an offer received 5 s ago, remainTime is 15, so the slider starts
		// at 0.75 and tweens to 0 over 15 s.
		float time = Time.unscaledTime - info.receiveTime;
		float remainTime = WndMultiRollView.MaxRollWaitTime - time;
		if (remainTime < 0) {
			slider.value = 0;
		} else {
			float percent = remainTime / WndMultiRollView.MaxRollWaitTime;
			if (percent <= 0) {
				slider.value = 0;
			} else {
				slider.value = percent;
				var tween = TweenSliderValue.Begin (slider.gameObject, remainTime, 0);
				tween.style = Tweener.Style.Once;
				tween.enabled = true;
			}
		}
    }

    private void ClickNeed (GameObject go) {
        ModelManager.Get<DungeonModel>().MsgRequestNewRoll(uid, MultiRollType.Need);
    }

    private void ClickGiveUp (GameObject go) {
        ModelManager.Get<DungeonModel>().MsgRequestNewRoll(uid, MultiRollType.GiveUp);
    }

}
