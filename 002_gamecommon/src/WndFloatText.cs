/*
 * Shows a line of floating text for a set number of seconds, then hides. Show stores the text,
 * stay time and optional finish action. If the window is already visible, Show reruns OnShow,
 * which rewrites the text and restarts the single timer so the new stay time counts from that
 * moment. OnHide clears the text, resets the stay time to 2 seconds and stops the timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndFloatText : WndBase
{

	private GameObject _contentGo;
	private Image _imgBg;
	private Text _txtContent;
	private Action _finishCallback;

	private BRIBETEC.Base.Utils.Timer _timer;

	public override void Init()
	{
		base.Init ();
	}

	protected override void InitUI()
	{
		base.InitUI ();

		_contentGo = GetGameObject ("content");
		_imgBg = GetComponent<Image> ("content/imgBg");
		_txtContent =  GetComponent<Text> ("content/Text");

		// The timer used by OnShow is created here, so InitUI must run before the first show.
		_timer = new BRIBETEC.Base.Utils.Timer ();
	}

	/// <summary>
	/// Runs the caller's finish action before hiding. OnShow sets the timer with it, so each show
	/// stays for the time asked for.
	/// </summary>
	private void OnStayTimeUp(int i)
	{
		if(_finishCallback!=null)
		{
			_finishCallback();
		}
		IsVisible = false;
	}

	protected override void OnShow()
	{
		base.OnShow ();

		if (_txtContent != null)
		{
			_txtContent.text = _content;
			_timer.Set (0.0f, OnStayTimeUp, false, _stayTime, string.Empty);
			_timer.Start ();
		}
	}

	protected override void SetParam (object[] paramlist)
	{
		base.SetParam (paramlist);
		// Only the text comes through the parameter list; the stay time keeps its current value.
		_content = (string)paramlist [0];
	}

	public void Show(string content, float stayTime, Action finishCallback = null)
	{
		_content = content;
		_stayTime = stayTime;
		_finishCallback = finishCallback;

		if (IsVisible == false)
		{
			IsVisible = true;
		}
		else
		{
			OnShow ();
		}
	}
	
	protected override void OnHide ()
	{
		base.OnHide ();

		_content = "";
		_stayTime = 2.0f;

		_timer.Stop ();
	}

	public override void Dispose()
	{
		base.Dispose ();
		_timer.Dispose ();
	}

	private string _content = "";
	private float _stayTime = 2.0f;
}
