/*
 * Popup numeric keypad on the top popup layer. The Show overloads store callbacks, the position
 * mode and a character limit, then open the window; OnShow places it at the mouse or at the given
 * position and toggles the arrow. Digit buttons append their list index to an accumulated string
 * mirrored in the input field, reset clears it, and OK parses the field and reports the integer. A
 * mouse-down outside the background closes the window, first reporting or rejecting the entry when
 * a blank-OK callback is set; hiding disposes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class WndNumKeyboard : WndBase
{
	private Image _mainBg;

	Button _resetBtn;
	Button _okBtn;

	/// <summary>
	/// Digit buttons in ascending order, so a button's index in this list is the digit it enters.
	/// </summary>
	List<Button> _numBtnList = new List<Button>();

	Image _jiantou;
	Vector3 _pos = Vector3.zero;
	bool _showTriangle;
	bool _autoSetPos;
	InputField _inputField;
	/// <summary>
	/// Accumulated digits: digit presses append, reset and hide clear it, and SetInputContent
	/// replaces it.
	/// </summary>
	string _inputContent;
	int _characterLimit;

	public Action<int> OnNumClickCallback;
	public Action<int> OnOkClickCallBack;
	public Action<int> OnBlankOkClickCallback;
	public Action OnResetClickCallback;
	public Action OnBlankClickCallback;

	public override void Init()
	{
		base.Init ();
		_uiLayerConfig = UIConfig.UILayer.toppopup;
		// Registered in Init so that clicks anywhere on screen reach OnMouseClickDown, which
		// decides whether to close.
		EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
	}

	protected override void InitUI ()
	{
		base.InitUI ();

        _mainBg = this.GetComponent<Image>("bg/mainBg");
		_jiantou = this.GetComponent<Image> ("bg/jiantou");

		string[] btnArr = {"BtnGroup/numBtn0",
			"BtnGroup/numBtn1",
			"BtnGroup/numBtn2",
			"BtnGroup/numBtn3",
			"BtnGroup/numBtn4",
			"BtnGroup/numBtn5",
			"BtnGroup/numBtn6",
			"BtnGroup/numBtn7",
			"BtnGroup/numBtn8",
			"BtnGroup/numBtn9"};
		// Paths are added in order from numBtn0 to numBtn9, which keeps list index equal to digit.
		for (int i = 0; i < btnArr.Length; i++)
		{
			Button btn = this.GetComponent<Button>(btnArr[i]);
			UIEventListener.Get(btn.gameObject)._onClick = NumBtnClickHandler;
			_numBtnList.Add (btn);
		}

	    _resetBtn = this.GetComponent<Button> ("BtnGroup/resetBtn");
		_resetBtn.onClick.AddListener (ResetBtnClickHandler);

		_okBtn = this.GetComponent<Button> ("BtnGroup/okBtn");
		_okBtn.onClick.AddListener (OkBtnClickHandler);

		_inputField = this.GetComponent<InputField> ("InputField");
		// Copies the limit stored at the time the UI is built.
		_inputField.characterLimit = _characterLimit;
	}

	protected override void OnShow ()
	{
		base.OnShow ();

		_jiantou.gameObject.SetActive (_showTriangle);

		if (_autoSetPos) {
			// Converts the mouse to UI space, then subtracts half the UI size so the point becomes
			// an anchored position relative to the centre; for a UI 1280 wide, x 640 maps to 0.
			Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
			float x = pos.x - GlobalDefine.UI_WIDTH / 2f;
			float y = pos.y - GlobalDefine.UI_HEIGHT / 2f;
			CachedGo.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (x, y);
		} else {
			CachedGo.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (_pos.x, _pos.y);
		}
	}

	public void Show(Action<int> numBtnClickCallback, Action resetCallback, Action blankCallback = null, Action<int> okCallback = null, bool showTriangle = true)
	{
		OnNumClickCallback = numBtnClickCallback;
		OnResetClickCallback = resetCallback;
		OnBlankClickCallback = blankCallback;
		OnOkClickCallBack = okCallback;
		this._showTriangle = showTriangle;

		// Follows the mouse at show time; the overloads that take a position turn this off.
		_autoSetPos = true;

		IsVisible = true;

		_characterLimit = 20;
	}

	public void Show(Action<int> numBtnClickCallback, Action resetCallback, Vector3 pos, Action blankCallback = null, Action<int> okCallback = null, bool showTriangle = true)
	{
		OnNumClickCallback = numBtnClickCallback;
		OnResetClickCallback = resetCallback;
		OnBlankClickCallback = blankCallback;
		OnOkClickCallBack = okCallback;
		this._showTriangle = showTriangle;

		_autoSetPos = false;
		this._pos = pos;

        IsVisible = true;
		_characterLimit = 20;
	}

	/// <summary>
	/// The overloads taking a character limit leave the number, reset and blank callbacks as
	/// earlier calls set them.
	/// </summary>
	public void Show(Vector3 pos, int characterLimit, Action<int> okCallback = null) 
	{
		_characterLimit = characterLimit;
		_autoSetPos = false;
		this._pos = pos;
		OnOkClickCallBack = okCallback;

		IsVisible = true;
	}

	public void Show(Vector3 pos, int characterLimit, Action<int> okCallback = null, Action<int> blankOkCallback = null)
	{
		_characterLimit = characterLimit;
		_autoSetPos = false;
		this._pos = pos;
		// Only this overload sets the blank-OK callback, so an outside click reports the typed
		// value.
		OnBlankOkClickCallback = blankOkCallback;
		OnOkClickCallBack = okCallback;

		IsVisible = true;
	}

	/// <summary>
	/// 设置输入框默认内容
	/// </summary>
	/// <param name="inputContent">Input content.</param>
	public void SetInputContent(string inputContent)
	{
		// Keeps the field and the accumulated string in step, so later digits append to this
		// default.
		_inputContent = inputContent;
		_inputField.text = inputContent;
	}

	void NumBtnClickHandler (GameObject go)
	{
		Button btn = go.GetComponent<Button>();
		// The index is the digit; pressing numBtn7 turns "12" into "127".
		int index = _numBtnList.IndexOf (btn);

		_inputContent += index.ToString ();
        
		_inputField.text = _inputContent;

		if (OnNumClickCallback != null)
		{
			OnNumClickCallback (index);
		}
	}

	void ResetBtnClickHandler ()
	{
		_inputContent = "";

		_inputField.text = _inputContent;

		if (OnResetClickCallback != null)
		{
			OnResetClickCallback ();
		}

        
	}

	void OkBtnClickHandler ()
	{
		int value;
		// Parses the field text, not the accumulated string. Empty input, or text that
		// int.TryParse rejects such as "2147483648", reports nothing.
		if (OnOkClickCallBack != null && _inputContent != null && _inputContent != string.Empty && int.TryParse(_inputField.text, out value))
		{
			OnOkClickCallBack (value);
		}
	}

	void OnMouseClickDown(object data)
	{
		if (_mainBg != null)
		{
			// Clicks inside the main background are keypad presses and leave the window open.
			bool isInView = RectTransformUtility.RectangleContainsScreenPoint(_mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
			if(isInView)
			{
				return;
			}

            if (OnBlankOkClickCallback != null)
            {
                // An empty or too large entry shows a tip instead of reporting, but the window still
                // closes below.
                int value;
                if (_inputContent != null && _inputContent != string.Empty && int.TryParse(_inputField.text, out value))
                {
                    OnBlankOkClickCallback(value);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1002171));
                }
            }

            // The plain blank callback runs after the blank-OK handling, and the window then hides
            // whatever the result.
            if (OnBlankClickCallback != null)
            {
                OnBlankClickCallback();
            }

            IsVisible = false;
        }
    }

	protected override void OnHide ()
	{
		base.OnHide ();

		_inputContent = "";
		// Every hide clears the entry, empties the digit button list and disposes the window.
		_numBtnList.Clear ();

		Dispose ();
	}

	public override void Dispose ()
	{
		base.Dispose ();
	}
}
