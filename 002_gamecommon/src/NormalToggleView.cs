/*
 * Wraps a UI toggle whose on state drives a highlight image and, once colors are supplied, the
 * label and outline colors. InitView finds the label, its outline and the highlight on child
 * objects, and InitEvent hooks clicks. A click turns the toggle on when autoSelect is set, then
 * passes the instance to the constructor's callback. Color changes stay off until a SetColor
 * overload has run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 一个正常的Toggle类型
/// </summary>

public class NormalToggleView : BaseSubView
{
	private Text _text;

	private Outline _outline;

	private Image _hightLight;


	/// <summary>
	/// When false, a click only invokes the callback and leaves IsOn unchanged, so the owner sets
	/// the state.
	/// </summary>
	public bool autoSelect = true;

	private Action<NormalToggleView> _callback;
	private Color _normalColor;
	private Color _selectColor;
	private Color _normalOutlineColor;
	private Color _downOutlineColor;
	/// <summary>
	/// 是否修改颜色
	/// </summary>
	private bool _changeColor;
	/// <summary>
	/// 是否修改描边颜色
	/// </summary>
	private bool _needChangeOutlineColor;

	#region 自定义属性

	public string value
    {
		get
        {
			if (_text == null) return "";
			return _text.text;
        }
        set
        {
			if (_text) _text.text = value;
        }
    }
	private bool _isOn;
	public bool IsOn
    {
        get { return _isOn; }
        // Assigning the current value does nothing; otherwise the highlight follows the new state
        // and the colors are reapplied.
        set
        {
			if(_isOn == value)
            {
				return;
            }
			_isOn = value;
			if (_hightLight) _hightLight.gameObject.SetActive(value);

			UpdateColor();
        }
    }



	#endregion

	public NormalToggleView(Action<NormalToggleView> callback, GameObject go = null) : base(go)
	{
		_callback = callback;
	}

	public void SetColor(Color normal, Color select)
    {
		_selectColor = select;
		_normalColor = normal;

		_changeColor = true;
		UpdateColor();
	}

	/// <summary>
	/// This overload also turns on outline switching; the two-color overload leaves that flag as it
	/// was.
	/// </summary>
	public void SetColor(Color normal, Color select, Color normalOutlineColor, Color downOutlineColor)
	{
		_selectColor = select;
		_normalColor = normal;

		_changeColor = true;

		_needChangeOutlineColor = true;

		_normalOutlineColor = normalOutlineColor;
		_downOutlineColor = downOutlineColor;
		UpdateColor();
	}

	public void OnDispose()
    {
		UIEventListener.Get(_gameObject)._onClick = null;
    }

	#region 重写父类方法
	protected override void InitView()
	{
		base.InitView();

		_text = GetComponent<Text>("Text");
		_outline = GetComponent<Outline>("Text");
		_hightLight = GetComponent<Image>("hightLight");
		// The highlight starts hidden because _isOn begins false, and the IsOn setter skips
		// unchanged values, so it would never hide it.
		_hightLight.gameObject.SetActive(false);
	}

	protected override void InitEvent()
	{
		base.InitEvent();
		UIEventListener.Get(_gameObject)._onClick = OnClickHandler;
	}

	#endregion


	#region 事件
	private void OnClickHandler(GameObject go)
    {
        if (autoSelect)
        {
			// A click can only turn the toggle on, never off.
			IsOn = true;
        }
		if (_callback != null) _callback(this);
	}
	#endregion

	private void UpdateColor()
    {
		// Until SetColor has stored colors, the label and outline keep whatever colors they
		// already have.
		if (!_changeColor) return;
		if (_isOn)
		{
			if (_text) _text.color = _selectColor;
			if (_needChangeOutlineColor && _outline != null)
            {
				_outline.effectColor = _downOutlineColor;
            }
		}
		else
		{
			if (_text) _text.color = _normalColor;
			if (_needChangeOutlineColor && _outline != null)
			{
				_outline.effectColor = _normalOutlineColor;
			}
		}
	}
}
