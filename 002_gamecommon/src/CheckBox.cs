/*
 * Wraps a UI GameObject as a toggle. A child image named "gou" shows the checked state, and a
 * child text "txtCheckBox" holds the label. Clicks arrive through UIEventListener and raise both
 * callbacks with the proposed new value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CheckBox
{
	public Action<bool> valueChangeCallback;
	public Action<bool, CheckBox> onValueChangeCallback;

	private GameObject _gameObject;
	private Image _imgGou;
	private Text _txtDes;

	private bool _select = false;
	/// <summary>
	/// When true, a click only reports the proposed value and leaves _select unchanged, so a
	/// callback must call SetSelect to apply it.
	/// </summary>
	private bool _needCallbackSetSelect = false;

	private object _obj;

	public CheckBox(GameObject gameObject, bool defaultSelect = true, bool needCallbackSetSelect = false)
	{
		_gameObject = gameObject;
		_select = defaultSelect;
		_needCallbackSetSelect = needCallbackSetSelect;
		InitView();
	}

	private void InitView()
	{
		_imgGou = UGUITools.GetComponent<Image>(_gameObject, "gou");
		_txtDes = UGUITools.GetComponent<Text>(_gameObject, "txtCheckBox");
		_imgGou.gameObject.SetActive(_select);
		UIEventListener.Get(_gameObject)._onClick = ClickHandler;
	}

	public void SetActive(bool isActive)
	{
		_gameObject.SetActive(isActive);
	}

	public bool select { get { return _select; } }

	public object obj
	{
		get { return _obj; }
		set { _obj = value; }
	}

	public void SetSelect(bool value)
	{
		// If the image was not found, the state is left unchanged as well, so select keeps its old
		// value.
		if (_imgGou != null)
		{
			_select = value;
			_imgGou.gameObject.SetActive(value);
		}
	}

	public void SetDes(string des)
	{
		if (_txtDes != null)
			_txtDes.text = des;
	}

	private void ClickHandler(GameObject go)
	{
		// Both callbacks get the negated current value, which is the state a click is about to
		// produce, before any toggle below; with _select false, they receive true.
		if(valueChangeCallback != null)
			valueChangeCallback(!_select);

		if (onValueChangeCallback != null)
			onValueChangeCallback(!_select, this);

		if (!_needCallbackSetSelect)
		{
			_select = !_select;
			if (_imgGou != null)
				_imgGou.gameObject.SetActive(_select);
		}
	}
}
