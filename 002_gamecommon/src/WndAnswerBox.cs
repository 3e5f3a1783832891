/*
 * Lets the player pick one of three boxes within a 25-second countdown; if time runs out, a random
 * box is picked. A pick does one of three things: it replays the award if Show already supplied
 * one, runs a caller callback, or asks AnswerControl to open the box. The reveal shows the picked
 * item, reveals the other boxes two seconds later, and closes after two more seconds. The _t1 and
 * _t2 timers drive the reveal and are cancelled on hide or on a repeated reveal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Setting go binds the child lookups and the click handler. It must happen before itemid or isopen
/// are set, because both use those fields.
/// </summary>
public class AnswerBoxItemView
{
	GameObject _go;
	UIButton _btn;
	Image _imgnormal;
	Image _imgOpen;
	Text _name;
	TemplateItemCell _cell;
	int _itemid;
	bool _isopen;
	
	public Action<AnswerBoxItemView> onClick;
	
	public GameObject go
	{
		get
		{
			return _go;
		}
		set
		{
			_go = value;
			_btn = UIButton.Get (UGUITools.Find (_go, "btn"));
			_name = UGUITools.GetComponent<Text>(_go, "text");
			_imgnormal = UGUITools.GetComponent<Image> (_go, "btn/normal");
			_imgOpen = UGUITools.GetComponent<Image> (_go, "btn/open");

			_cell = new TemplateItemCell();
			_cell.autoUpdateText = false;
			_cell.go = UGUITools.Find(_go, "CommonItemCell");
			_cell.go.SetActive(false);
			
			_btn._onClick = this.OnClick;	
		}
	}

	public int itemid
	{
		get
		{
			return _itemid;
		}
		// For an unknown item id, the setter logs an error and leaves the name and cell unchanged,
		// though _itemid is already stored.
		set
		{
			_itemid = value;
			ConfigItemBase element = ConfigManager.GetConfig<ConfigItemBase>(_itemid);
			if(element == null)
			{
				Debug.LogError("[遗落]有东西没配置啊，赶快哪个策划去看看 id"+_itemid);
				return;
			}
			_name.text = element.ItemName;
			_cell.templateId = _itemid;
			_cell.count = 1;

		}
	}
	/// <summary>
	/// Swaps the normal and open images, and shows the name and item cell only while the box is
	/// open.
	/// </summary>
	public bool isopen
	{
		get { return _isopen;}
		set 
		{ 
			_isopen = value; 
			_imgnormal.gameObject.SetActive(!_isopen);
			_imgOpen.gameObject.SetActive(_isopen);
			_name.gameObject.SetActive(_isopen);
			_cell.go.SetActive(_isopen);
		}
	}
	void OnClick(GameObject go)
	{
		if (null != onClick)
			onClick(this);
	}
}

/// <summary>
/// item_id is what the picked box shows. show1_id and show2_id fill the other boxes.
/// </summary>
public class BoxAwardItems
{
	public int item_id;
	public int show1_id;
	public int show2_id;
}

public class WndAnswerBox : WndBase
{
	Text _leftTimeText;
	
	GridLayoutGroup _grid;
	List<AnswerBoxItemView> _boxlist;
	AnswerBoxItemView _curbox;
	float _time;
	BoxAwardItems _msg;
	Button _btnclose;
	int _t1;
	int _t2;
	/// <summary>
	/// Set by ShowAndCallBack and cleared on hide. When set, a pick without a message calls it
	/// instead of ReqOpenBox.
	/// </summary>
	Action callBackClick;

	public override void Init()
	{
		base.Init ();
		wndType = WndType.NeedBg;
		_boxlist = new List<AnswerBoxItemView>();
	}
	
	protected override void InitUI ()
	{
		base.InitUI ();		

		_leftTimeText = GetComponent<Text> ("lefttime");
		_grid = GetComponent<GridLayoutGroup> ("grid");


		// Binds exactly three boxes, named grid/option0 to grid/option2.
		for(int i=0; i<3; i++)
		{
			AnswerBoxItemView box = new AnswerBoxItemView();
			_boxlist.Add(box);
			box.go = GetGameObject("grid/option"+i);
			box.onClick = OnClickBox;
		}	
		
		_btnclose = GetComponent<Button> ("btnclose");
		_btnclose.onClick.AddListener (OnBtnClose);
	}
	public void ShowAndCallBack(Action _callBackClick)
	{
		callBackClick = _callBackClick;
	}
	/// <summary>
	/// If the window is visible and a box is already picked, a message that arrives after the click
	/// is revealed at once. If the window is visible and no box is picked, the message waits for
	/// the click. If the window is hidden, showing it runs Refresh.
	/// </summary>
	public void Show(BoxAwardItems msg)
	{
		_msg = msg;
		if (IsVisible) 
        {
			if (null != CachedGo && _curbox != null) 
            {
				ShowOpenEffect ();
			}
        }
        else
        {
			IsVisible = true;
        }
	}

	void OnBtnClose()
	{
		if (callBackClick != null) {
			callBackClick ();
		}
		IsVisible = false;
	}

	/// <summary>
	/// Only the first pick counts. Hiding the countdown label also stops the countdown in Update.
	/// </summary>
	void OnClickBox(AnswerBoxItemView box)
	{
		if (_curbox != null) {
			return;
		}
		_curbox = box;
		_leftTimeText.gameObject.SetActive (false);
		if (_msg == null) {
			if (callBackClick == null) {
				AnswerControl.ReqOpenBox ();
			} else {
				if(callBackClick != null)callBackClick();
			}
		} else {
			ShowOpenEffect();
		}
	}

	/// <summary>
	/// Restarts cleanly by cancelling pending timers, and needs both a picked box and a message
	/// before doing anything.
	/// </summary>
	void ShowOpenEffect()
	{
		if (_t1 > 0) {
			TimerManager.UnRegist(_t1);
			_t1 = 0;
		}
		if (_t2 > 0) {
			TimerManager.UnRegist(_t2);
			_t2 = 0;
		}
		if (_curbox == null) {
			return;
		}
		if (_msg == null) {
			return;
		}
		_leftTimeText.gameObject.SetActive (false);

		_curbox.itemid = _msg.item_id;
		_curbox.isopen = true;
		_t1 = TimerManager.Regist (2f, (int t) => {
			_t1 = 0;
			// Alternates the two show ids from a random start, so with three boxes the two other
			// boxes get one of each in random order.
			bool useShow1 = new System.Random().Next(0,2) == 1;
			for(int i=0; i<_boxlist.Count; i++)
			{
				if(_boxlist[i] != _curbox)
				{
					_boxlist[i].itemid = _msg == null ? 0 : useShow1 ? _msg.show1_id : _msg.show2_id;
					_boxlist[i].isopen = true;
					useShow1 = !useShow1;
				}
			}
			_t2 = TimerManager.Regist(2f, (int tt) => {
				_t2 = 0;
				IsVisible = false;
			}, 1);
		}, 1);
	}

	protected override void OnShow ()
	{
		base.OnShow ();
		Refresh();
	}

	protected override void OnHide ()
	{
		base.OnHide ();
		_msg = null;
		_curbox = null;
		callBackClick = null;
		if (_t1 > 0) {
			TimerManager.UnRegist(_t1);
			_t1 = 0;
		}
		if (_t2 > 0) {
			TimerManager.UnRegist(_t2);
			_t2 = 0;
		}
	}

	/// <summary>
	/// Resets the countdown to 25 seconds, clears the pick and closes all boxes.
	/// </summary>
	void Refresh()
	{
		_time = 25f;
		_curbox = null;
		_leftTimeText.gameObject.SetActive (true);
		_leftTimeText.text = GetTimeStr();

		for(int i=0; i<_boxlist.Count; i++)
		{
			_boxlist[i].isopen = false;
		}	
	}
	
	/// <summary>
	/// Counts down in unscaled time only while nothing is picked and the label is active. At zero,
	/// the random pick sets _curbox, so the auto-pick fires once.
	/// </summary>
	public override void Update ()
	{
		if (!IsVisible || null == CachedGo)
			return;
		
		if (_curbox != null)
			return;

		if(null == _leftTimeText || !_leftTimeText.gameObject.activeSelf)
			return;

		_time -= Time.unscaledDeltaTime;
		_leftTimeText.text = GetTimeStr();
		if (_time <= 0)
		{
			var rd = new System.Random();
			int ranint = rd.Next(0,_boxlist.Count);
			OnClickBox(_boxlist[ranint]);
		}
	}
	
	 /// <summary>
	 /// Under a minute, the seconds are rounded up and clamped at 0, so 24.3 shows 25. The text is
	 /// wrapped in a prefix word and " ）".
	 /// </summary>
	 string GetTimeStr()
    {
        string timeStr = string.Empty;
        int second = 0;
        if(_time > 60.0f)
        {
            timeStr += _time/60.0f + LanguageManager.GetWord(1000094);
            second = (int)(_time)%60;
            if(second > 0)
                timeStr += second + LanguageManager.GetWord(1000095);
        }
        else
        {
            timeStr += Mathf.Max(0, Mathf.CeilToInt(_time)) + LanguageManager.GetWord(1000095);
        }
		timeStr = LanguageManager.GetWord(1000096) + timeStr + " ）";
        return timeStr;
    }

	/// <summary>
	/// Empties the box list, so the three bound boxes are no longer reachable from this window.
	/// </summary>
	public override void Dispose ()
	{
		base.Dispose ();
		if (_boxlist.Count > 0) {
			_boxlist.Clear();
		}
	}
}
