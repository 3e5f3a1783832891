/*
 * Runs a timed quiz window over the question state held by AnswerControl. OnShow subscribes to the
 * control's update and help events, requests the answer state and init data, then refreshes at
 * once. Refresh shows the current question's options in a shuffled order, reusing AnswerItemView
 * rows. OnClickItem grades each click locally against the puzzle config and submits the first
 * selection once the question ends. An idle timer closes the window after 120 seconds without a
 * click while the quiz is in progress, and OnHide undoes the subscriptions and timers that OnShow
 * and OnAnswerUpdate set up.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;
using System;

public class WndAnswer : WndBase
{
	private static List<ConfigPuzzle> _allPuzzles;
	/// <summary>
	/// Builds the cache of every puzzle config lazily on first access and keeps it for the process.
	/// The `as` cast adds a null entry for any config that is not a ConfigPuzzle.
	/// </summary>
	static List<ConfigPuzzle> allPuzzles
	{
		get
		{
			if (null != _allPuzzles)
				return _allPuzzles;

			_allPuzzles = new List<ConfigPuzzle>();
			var puzzles = ConfigManager.GetConfigs<ConfigPuzzle>();
			if (null != puzzles)
			{
				foreach(var p in puzzles)
				{
					_allPuzzles.Add(p as ConfigPuzzle);
				}
			}

			return _allPuzzles;
		}
	}

	/// <summary>
	/// Holds the config option indexes the player has clicked for the current question, not their
	/// display positions. Each index is held once. Refresh, OnShow and OnHide clear it.
	/// </summary>
	private List<int> _selections = new List<int>();
	/// <summary>
	/// Holds the id of the one-shot idle-close timer. A value of 0 or less means no timer is
	/// pending.
	/// </summary>
	private int _closetickid = -1;

	GameObject _optionPrefab;
	Text _title;
    Text _type;
    Text _content;
    Text _lefttime; //剩余倒计时
    Text _count; //正确题数
    Text _progress; //级别（按第几题显示）
	Text _helpcount; //求助次数
	GridLayoutGroup _grid;
	List<AnswerItemView> _options;

	Button _btnClose;
	UIButton _btnbox;
	UIButton _btninfo;
	UIButton _btnhelp;

	ConfigPuzzle _info;
	/// <summary>
	/// Becomes true once the current question has been graded locally and stays true until the next
	/// Refresh. While true, option clicks and the help button are ignored.
	/// </summary>
	bool _curQuestionDone;
	AnswerControl _control;

	private int _timeid0;
	private int _timeid1;
	private int _timeid2;

	public override void Init()
	{
		base.Init();
		_options = new List<AnswerItemView>();
	}

	protected override void InitUI()
	{
		_control = ControlManager.Get<AnswerControl>();
		base.InitUI ();
		_title = GetComponent<Text> ("title");
		_type = GetComponent<Text> ("type");
		_content = GetComponent<Text> ("content");
		_grid = GetComponent<GridLayoutGroup> ("grid");
		_optionPrefab = GetGameObject ("option");
		_btnClose = GetComponent<Button> ("CommonCloseBtn");

        _lefttime = GetComponent<Text>("lefttime");
        _count = GetComponent<Text>("count");
		_count.horizontalOverflow = HorizontalWrapMode.Overflow;
		_count.supportRichText = true;
        _progress = GetComponent<Text>("progress");
		_progress.supportRichText = true;
		_progress.horizontalOverflow = HorizontalWrapMode.Overflow;

		_btnbox = UIButton.Get(GetGameObject("btnbox"));
		_btninfo = UIButton.Get(GetGameObject("btninfo"));
		_btnhelp = UIButton.Get(GetGameObject("btnhelp"));
		_helpcount = GetComponent<Text> ("btnhelp/Text");
		
		_btnClose.onClick.AddListener (OnClickClose);
		_btnbox._onClick = OnBtnBox;
		_btninfo._onClick = OnBtnInfo;
		_btnhelp._onClick = OnBtnHelp;
	}

	void OnClickClose()
	{
		IsVisible = false;
	}

	/// <summary>
	/// The checks run in order: award already taken, quiz not DONE, then fewer than 7 right
	/// answers. Each failing check shows its own tip and returns.
	/// </summary>
	void OnBtnBox(GameObject go)
	{
		if (_control.hasGotAward)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000081));
			return;
		}
		if (_control.state != AnswerControl.DONE)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000082));
			return;
		}
		if (_control.numright < 7)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1000083) + 7 + LanguageManager.GetWord(1000084));
			return;
		}

	}
	
	void OnBtnInfo(GameObject go)
	{
		// Stays 0 when there is no scene player, so the tip still shows with a zero in that slot.
		int count = 0;
		RoleModel roleMode = ModelManager.Get<RoleModel>();
		Player player = null;
		if (null != roleMode.SelfScenePlayer) {
			player = roleMode.SelfScenePlayer.player;
			
		}
		if (null != player) {
			count = player.answer_right_num;
		}
		string strMsg = LanguageManager.GetWord(31004, _control.numrightToday, 20, count);
		
		WndTip wnd = ViewManager.Get<WndTip>();
		wnd.width = 400f;
		wnd.wrapModeH = HorizontalWrapMode.Wrap;
		wnd.wrapModeV = VerticalWrapMode.Overflow;
		
		wnd.Show(strMsg, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);

	}

	/// <summary>
	/// Ignored once the question is graded. With no help message yet, it requests help. Otherwise
	/// it opens WndChat at the first reply's message id, falls back to the help message's own id,
	/// and adds a tip while there are no replies.
	/// </summary>
	void OnBtnHelp(GameObject go)
	{
		if (_curQuestionDone)
			return;

		if (null == _control.helpmsg)
		{
			AnswerControl.ReqHelp();
		}
		else
		{
			ViewManager.Get<WndChat>().Show(4, (_control.helpreplyList.Count > 0 ? _control.helpreplyList[0].funcChatData.msgid : _control.helpmsg.funcChatData.msgid));
            if(_control.helpreplyList.Count <= 0) QuickTips.ShowMsg(LanguageManager.GetWord(1000085));
		}
	}

	protected override void OnShow()
	{
		SDK.Regist (SDKEnum.OnActivityPause, OnActivityPause);
		SDK.Regist (SDKEnum.OnActivityResume, OnActivityResume);
        // Removing each handler before adding it keeps a single subscription even if OnShow runs
        // twice without an OnHide in between.
        _control.onUpdate -= OnAnswerUpdate;
		_control.onUpdate += OnAnswerUpdate;
		_control.onHelped -= OnHelped;
		_control.onHelped += OnHelped;
        AnswerControl.ReqAnswerState(true);
		AnswerControl.ReqInit ();
		_selections.Clear();
        //刷新页面数据
		OnAnswerUpdate(0, 0);
	}

	protected override void OnHide()
	{
		SDK.UnRegist (SDKEnum.OnActivityPause, OnActivityPause);
		SDK.UnRegist (SDKEnum.OnActivityResume, OnActivityResume);
		_control.onUpdate -= OnAnswerUpdate;
		_control.onHelped -= OnHelped;
		AnswerControl.ReqAnswerState(false);
		_selections.Clear();
		// Resetting this flag lets the next show accept clicks even if the window closed
		// mid-grading.
		_curQuestionDone = false;

		if (_closetickid > 0)
		{
			TimerManager.UnRegist(_closetickid);
			_closetickid = -1;
		}
	}

	/// <summary>
	/// Reports the answer state off while the app is paused and on again on resume, but only while
	/// the quiz is in progress.
	/// </summary>
	void OnActivityPause(string msg)
	{
		//进入另外一个Activity
		if (_control.state == AnswerControl.PROGRESS)
			AnswerControl.ReqAnswerState(false);
	}

	void OnActivityResume(string msg)
	{
		if (_control.state == AnswerControl.PROGRESS)
			AnswerControl.ReqAnswerState(true);
	}

	/// <summary>
	/// For type 1, the handler either closes one second after a DONE tip, or refreshes one second
	/// later. That delay keeps the right and wrong flags from the last click visible before Refresh
	/// resets the rows. Any other type refreshes at once.
	/// </summary>
	void OnAnswerUpdate(int type, int value)
	{
		if (type == 1) 
        {//finish
			if (_control.state == AnswerControl.DONE) 
            {
				QuickTips.ShowMsg (LanguageManager.GetWord(1000086) + _control.numright + LanguageManager.GetWord(1000087));
				TimerManager.Regist (1.0f, this.OnTime, 1);
			} 
            else 
            {
				// 正常的答题回复
				TimerManager.Regist (1f, (int t) => {
					_curQuestionDone = false;
                    Refresh();
				}, 1);
			}
		} 
        else 
        {
			_curQuestionDone = false;
			Refresh ();
			if (_control.state == AnswerControl.DONE && _control.curquestionindex < AnswerControl.NUM_QUESTION_TOTAL)
            {
				QuickTips.ShowMsg(LanguageManager.GetWord(1000088));
			}
		}

		// Registers the idle timer only if none is pending. OnClickItem cancels it, and the next
		// update re-registers it, so each question gets a fresh 120-second window.
		if (_closetickid <= 0 && _control.state == AnswerControl.PROGRESS) {
			_closetickid = TimerManager.Regist (120f, (int t) => {
				QuickTips.ShowMsg (LanguageManager.GetWord(1000089)+GetTimeStr()+LanguageManager.GetWord(1000090));
				IsVisible = false;
			}, 1);
		}
	}

	/// <summary>
	/// Reloads the question by curquestionid. The progress text clamps to the total: for example,
	/// index 4 shows 5, but an index equal to the total still shows the total.
	/// </summary>
	void Refresh()
	{
		_info = ConfigManager.GetConfig<ConfigPuzzle>(_control.curquestionid);
		_selections.Clear();
        //剩余倒计时
		UpdateLeftTime();
        _count.text = LanguageManager.GetWord(1000091);
		_progress.text = LanguageManager.GetWord(31013, Math.Min(_control.curquestionindex + 1, AnswerControl.NUM_QUESTION_TOTAL), AnswerControl.NUM_QUESTION_TOTAL);
        // Ends up as the number of options shown. Views from this index on are hidden, and it
        // stays 0 when no config is found, so every view is hidden.
        int markIndex = 0;

		if (_info == null) {
			if (_control.state != 1) {
				Debug.LogError (string.Format("取不到答题：{0}", _control.curquestionid));
			}
			_title.text = string.Empty;
			_type.text = string.Empty;
			_content.text = string.Empty;
		} else {
			_title.text = _info.title;
			_type.text = _info.TypeName;
			_content.text = _info.content;
			
			markIndex += _info.options.Count;			
			var positions = GetRandomIndex (_info);
			// Reuses existing views and creates new ones from the prefab under the grid only when
			// needed. Each view stores the config index, so grading and help results match by
			// config index regardless of the shuffle.
			for (int i = 0; i < positions.Count; i++) {
				AnswerItemView option = null;
				if (i < _options.Count) {
					option = _options[i];
				} else {
					option = new AnswerItemView(UGUITools.AddChild(_grid.gameObject, _optionPrefab), OnClickItem);
					_options.Add(option);
				}
				int index = positions [i];

				option.index = index;

				option.SetActive(true);
				option.flagActive = false;
				option.isselected = false;

				option.SetText (_info.options[index]);
			}
		}

		for (int i=markIndex; i<_options.Count; i++)
        {
			_options[i].SetActive(false);
		}

		UpdateHelpInfo();
	}

	void UpdateHelpInfo()
	{
		if (_control.helpmsg == null)
		{
			// While no help message exists, the label shows how many requests have been used out
			// of 5.
			_helpcount.text = LanguageManager.GetWord(1000092) + _control.numApplyhelp + @"/" + 5 + @")";
		}
		else
			_helpcount.text = LanguageManager.GetWord(1000093);
	}

	/// <summary>
	/// Flags the view whose stored config index equals option_id, as correct when result is 1. The
	/// id is first range-checked against the number of views. helpInfo is cleared so each result is
	/// applied only once.
	/// </summary>
	void OnHelped()
	{
		MsgAnswerHelp helpInfo = _control.helpInfo;
		if (helpInfo != null)
		{
			int optionId = helpInfo.option_id;
			if (optionId < 0 || optionId >= _options.Count) return;
			for (int i=0; i<_options.Count; i++)
			{
				AnswerItemView item = _options[i];
				if (item.index == optionId)
				{
					item.SetFlag((helpInfo.result == 1));
				}
			}
			_control.helpInfo = null;
		}
		UpdateHelpInfo();
	}

    void OnTime(int id)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Builds a permutation by rejection sampling. For 3 options it draws until 0, 1 and 2 have all
    /// appeared, for example yielding 2,0,1. Null or empty options give an empty list.
    /// </summary>
    List<int> GetRandomIndex(ConfigPuzzle cfg)
    {
        List<int> randomList = new List<int>();
		if (null == cfg.options || cfg.options.Count <= 0)
            return randomList;

        int curOption = 0;
		var rd = new System.Random();
		while (randomList.Count < cfg.options.Count)
        {
			curOption = rd.Next(0, cfg.options.Count);
            if (!randomList.Contains(curOption))
            {
				randomList.Add(curOption);
            }
        }
        return randomList;
    }

	/// <summary>
	/// The idle timer is cancelled before the done check, so even a click after grading stops it.
	/// The question ends on the first wrong click or when the distinct selections reach the answer
	/// count. For answer {1,3}: clicking 1 continues, then clicking 3 ends it. Clicking 1 twice
	/// does not advance. On the end, all views are locked, a wrong pick reveals the right options,
	/// and only the first selection is submitted.
	/// </summary>
	void OnClickItem (AnswerItemView item)
	{
		//点击了题选项
		if (_closetickid > 0) {
			TimerManager.UnRegist(_closetickid);
			_closetickid = -1;
		}

		if (_curQuestionDone)
			return;

		if (!_selections.Contains(item.index)) {
			_selections.Add(item.index);
		}

		bool isRight = _info.answer.Contains (item.index);
        item.SetFlag(isRight);

        if (!isRight || _selections.Count == _info.answer.Count)
        {
            for (int i = 0; i < _options.Count; i ++)
            {
				_options[i].isselected = true;
				if(!isRight && _info.answer.Contains(_options[i].index))
				{
					_options[i].SetFlag(true);
				}
            }
			_curQuestionDone = true;
			AnswerControl.ReqSubmit(_selections[0]);
        }
	}

	/// <summary>
	/// Holds the last redraw time, so the label redraws at most once per real-time second
	/// regardless of the time scale.
	/// </summary>
	private float _lastTime = 0f;
	public override void Update()
	{
		if (! IsVisible || null == _lefttime)
		{ }
		else
		{
			if (Time.realtimeSinceStartup - _lastTime >= 1f)
			{//每隔1秒刷新
				_lastTime = Time.realtimeSinceStartup;
				UpdateLeftTime();
			}
		}
	}

	/// <summary>
	/// Seconds are not zero-padded: 125 shows "2:5", 45 shows "00:45" and 5 shows "00:5".
	/// </summary>
	void UpdateLeftTime()
	{
		_lefttime.color = ColorUtil.Colors[3];
		if (_control.leftTime >= 60)
		{
			_lefttime.text = (_control.leftTime / 60) + @":" + (_control.leftTime % 60);
        }
        else
        {
			_lefttime.text = @"00:" + (_control.leftTime % 60);
        }
	}

    /// <summary>
    /// For example, 125 yields "2" plus the minute word plus "5" plus the second word. 120 gives
    /// minutes only, and 45 gives seconds only.
    /// </summary>
    string GetTimeStr()
    {
        string timeStr = string.Empty;
        if (_control.leftTime >= 60)
        {
            int second = 0;
            timeStr += _control.leftTime / 60 + LanguageManager.GetWord(1000094);
            second = _control.leftTime % 60;
            if (second > 0)
                timeStr += second + LanguageManager.GetWord(1000095);
        }
        else
        {
            timeStr += _control.leftTime + LanguageManager.GetWord(1000095);
        }
        return timeStr;
    }

	/// <summary>
	/// Empties the view list, so a later Refresh adds fresh views from the prefab.
	/// </summary>
	public override void Dispose ()
	{
		base.Dispose ();
		if (null != _options && _options.Count > 0)
		{
			_options.Clear();
		}
	}
}
