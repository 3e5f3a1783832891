/*
 * Toggle button that flips between Increase and Decrease on each click and rotates its icon to
 * match; OnClick exposes the underlying button event so other code can listen as well.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
public class GuildSoftBtn : BaseSubView
{
	Button _button;
	Image _icon;
	SoftBtnState _state = SoftBtnState.Decrease;
	SoftBtnState state
	{
		// The rotation is only applied when the value changes, so the initial Decrease leaves the
		// icon's starting rotation untouched until the first toggle.
		set
		{
			if (_state == value) return;
			_state = value;
			if(_state == SoftBtnState.Decrease)
			{
				_icon.transform.localRotation = new Quaternion(0,0,180,0);
			}
			else
			{
				_icon.transform.localRotation = Quaternion.identity;
			}
		}
	}
	public enum SoftBtnState
	{
		Increase,
		Decrease,
	}
	public GuildSoftBtn(GameObject go = null) : base(go)
	{
	}
	protected override void InitView()
	{
		base.InitView();
		_button = GetComponent<Button>("");
		_icon = GetComponent<Image>("icon");
	}
	protected override void InitEvent()
	{
		base.InitEvent();
		_button.onClick.AddListener(OnBtnClick);
	}
	public UnityEngine.UI.Button.ButtonClickedEvent OnClick
    {
        get
        {
            if (_button == null) return null;
            return _button.onClick;
        }
    }
	void OnBtnClick()
	{
		if(_state == SoftBtnState.Increase)
		{
			state = SoftBtnState.Decrease;
		}
		else
		{
			state = SoftBtnState.Increase;
		}
	}

}
