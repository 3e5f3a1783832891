/*
 * Drives the lantern riddle window, in which two NPCs stand for two answer options and the player
 * answers by standing in front of one of them. OnShow requests the state from LanternFestivalModel
 * and registers a repeating dialog timer. Each server state arrives in ShowViewFormMsg, which
 * derives a phase from open_type and elapsed time, lays out the view and starts the countdown in
 * UpdateTime. When the countdown ends, the answer phase sends the player's position-based choice,
 * and the same data is re-run through ShowViewFormMsg so the elapsed time selects the next phase.
 * UpdateAnswerState then marks the correct NPC.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;

public class WndLanternFestival : WndBase 
{
	/// <summary>
	/// 猜灯谜NPCid
	/// </summary>
	private const int _npc1Id = 2401;

	/// <summary>
	/// Second answer NPC; option index 1 belongs to it, index 0 to the first NPC.
	/// </summary>
	private const int _npc2Id = 2402;

	/// <summary>
	/// 总题目数
	/// </summary>
	private const int _maxQuestionCount = 20;

	//更新数据
	LanternState _state = LanternState.before;

	/// <summary>
	/// 准备时间
	/// </summary>
	private int _prepareTime = 180;

	/// <summary>
	/// 答题前倒数时间
	/// </summary>
	private int _beforeTime = 10;
	
	/// <summary>
	/// 答题区域倒数
	/// </summary>
	private int _answerTime = 20;

	/// <summary>
	/// 休息倒数
	/// </summary>
	private int _restTime = 15;

	/// <summary>
	/// 活动结束时间
	/// </summary>
	private int _endTime = 30;

	/// <summary>
	/// Phase lengths above are compared with Util.GetPassTime: before while elapsed is at most 10,
	/// answer while elapsed is over 10 and under 30, rest from 30 to 45.
	/// </summary>
	private Text _stateTxt;
	private Image _stateImage;
	private GameObject _startStateImageGo;
	private GameObject _npc1Go;
	private GameObject _npc2Go;
	private GameObject _answerGo;

	private Image _npc1resultImg;
	private Image _npc2resultImg;
	private Text _npc1resultTxt;
	private Text _npc2resultTxt;

	private Text _title;
	private Text _content;

	private Text _npc1Name;
	private Text _npc1Answer;
	private Image _npc1Icon;

	private Text _npc2Name;
	private Text _npc2Answer;
	private Image _npc2Icon;

	/// <summary>
	/// Handle of the countdown timer; UpdateTime unregisters it when the count runs out, and
	/// ShowViewFormMsg registers a new one.
	/// </summary>
	private int _timeId;
	/// <summary>
	/// Remaining count for the current phase, as computed by GetTime and decremented by UpdateTime.
	/// </summary>
	private int _time;
	private int _dialogTimeId;

	//规则按钮
	private Button _ruleBtn;

	//规则面板
	private GameObject _ruleGo;

	//规则内容文本
	private Text _ruleTxt;

	//规则面板蒙版按钮
	private Button _ruleMaskBtn;

	private Image _time1;
	private Image _time2;
	private Image _time3;

	//本地数据
	private int _rightIndex = -1;
	MsgResponseLanternInfo _data;
	/// <summary>
	/// Option chosen by position: 0 first NPC, 1 second NPC, 2 outside both areas.
	/// </summary>
	int _answerIndex;
	int _rightNum;

	RoleNpc _npc1;
	RoleNpc _npc2;

	string[] _npcDialog1;
	string[] _npcDialog2;

	string[] _npcDialog3;
	string[] _npcDialog4;

	/// <summary>
	/// 初始化
	/// </summary>
	public override void Init ()
	{
		base.Init();
	}
	
	/// <summary>
	/// 释放
	/// </summary>
	public override void Dispose ()
	{
		base.Dispose ();
	}

	protected override void OnShow ()
	{
		base.OnShow ();
		//请求答题状态
		ModelManager.Get<LanternFestivalModel> ().ReqLanternInfo ();
		//定时查看休息状态NPC说话
		_dialogTimeId = TimerManager.Regist (13, ShowRandomDialog, int.MaxValue);
	}

	protected override void OnHide ()
	{
		// Both timers are unregistered before hiding, so neither callback runs against a hidden
		// window.
		if (TimerManager.HasTimer (_timeId)) {
			TimerManager.UnRegist (_timeId);
		}

		if (TimerManager.HasTimer (_dialogTimeId)) {
			TimerManager.UnRegist (_dialogTimeId);
		}

		base.OnHide ();
		Dispose ();
	}

	/// <summary>
	/// 返回状态数据进行界面表现
	/// </summary>
	/// <param name="data">Data.</param>
	public void ShowViewFormMsg (MsgResponseLanternInfo data)
	{
		if (!IsVisible) {
			Log.LogError ("WndLanternFestival没有打开");
			return;
		}

		_data = data;
		_state = GetState (data);
		// GetTime reads _state, so the state has to be set first.
		_time = GetTime (data);

		// All three digit images are switched on first; the rest-after-last-question and fallback
		// branches hide them again.
		_time1.gameObject.SetActive (true);
		_time2.gameObject.SetActive (true);
		_time3.gameObject.SetActive (true);
		
		//根据上一轮的状态进行界面表现
		if (_state == LanternState.prepare) {
			_startStateImageGo.SetActive (true);
			_stateImage.transform.gameObject.SetActive (false);
			_npc1Go.SetActive (false);
			_npc2Go.SetActive (false);
			_answerGo.SetActive (false);
			//默认居中点开规则
			RuleBtnClick ();
		} else if (_state == LanternState.before || _state == LanternState.answer) {
			// Clearing the last result keeps rest-phase NPC dialog from referring to the previous
			// question.
			_rightIndex = -1;
			//进入答题关闭规则面板
			RuleMaskClickFunc ();
			_startStateImageGo.SetActive (false);
			_stateImage.transform.gameObject.SetActive (true);
			LoadAsset ("ui/lanternfestival", "txt1", _stateImage);
			_npc1Go.SetActive (true);
			_npc2Go.SetActive (true);
			_npc1resultImg.gameObject.SetActive (false);
			_npc2resultImg.gameObject.SetActive (false);
			// The question panel shows only in the countdown before answering; during the answer
			// phase it is hidden.
			_answerGo.SetActive (_state == LanternState.before ? true : false);
		} else if (_state == LanternState.rest) {
			_startStateImageGo.SetActive (false);
			_stateImage.transform.gameObject.SetActive (true);
			_npc1Go.SetActive (true);
			_npc2Go.SetActive (true);
			_answerGo.SetActive (false);

			// When the question index has reached the total of 20, the rest phase shows the
			// closing text and no countdown digits.
			if (data.index >= _maxQuestionCount) {
				_time1.gameObject.SetActive (false);
				_time2.gameObject.SetActive (false);
				_time3.gameObject.SetActive (false);
				LoadAsset ("ui/lanternfestival", "txt3", _stateImage);
			} else {
				LoadAsset ("ui/lanternfestival", "txt2", _stateImage);
			}
		} else if (_state == LanternState.end) {
			_startStateImageGo.SetActive (false);
			_stateImage.transform.gameObject.SetActive (true);
			LoadAsset ("ui/lanternfestival", "txt3", _stateImage);
			_npc1Go.SetActive (true);
			_npc2Go.SetActive (true);
			_answerGo.SetActive (false);
		} else {
			// Reached for the close state.
			_startStateImageGo.SetActive (false);
			_stateImage.transform.gameObject.SetActive (true);
			LoadAsset ("ui/lanternfestival", "txt3", _stateImage);
			_npc1Go.SetActive (true);
			_npc2Go.SetActive (true);
			_time1.gameObject.SetActive (false);
			_time2.gameObject.SetActive (false);
			_time3.gameObject.SetActive (false);
		}

		//绘制答题区域
		if (_state == LanternState.answer) {
			DrawAnswerArea ();
		} else {
			CleanAnswerArea ();
		}

		SetQuestionContent (data);

		// Registers a countdown only when none is running, so repeated messages do not stack
		// timers.
		if (!TimerManager.HasTimer (_timeId)) {
			_timeId = TimerManager.Regist (1, UpdateTime, int.MaxValue);
		}
	}

	/// <summary>
	/// 更新答题结果
	/// </summary>
	/// <param name="data">Data.</param>
	public void UpdateAnswerState (MsgResponseLanternAnswer data)
	{
		if (!IsVisible) {
			return;
		}

		// Both NPCs are first given the wrong mark, then the tick is loaded for the NPC whose
		// index equals answer_index: 0 marks the first NPC and any other value the second.
		_npc1resultImg.gameObject.SetActive (true);
		_npc2resultImg.gameObject.SetActive (true);

		LoadAsset ("ui/answer", "cuo", _npc1resultImg);
		LoadAsset ("ui/answer", "cuo", _npc2resultImg);

		if (data.answer_index == 0) {
			LoadAsset ("ui/common", "dagou", _npc1resultImg);
		} else {
			LoadAsset ("ui/common", "dagou", _npc2resultImg);
		}

		_rightNum = data.right_num;
		// Saved for the rest-phase dialog, where the NPC holding the correct option speaks a
		// different set of lines.
		_rightIndex = data.answer_index;

		if (data.is_right == 1) {
			QuickTips.ShowMsg (LanguageManager.GetWord (1001271));
		} else {
			QuickTips.ShowMsg (LanguageManager.GetWord (1001272));
		}
	}

	protected override void InitUI ()
	{
		base.InitUI ();

		_stateTxt = GetComponent<Text> ("state");
		_stateImage = GetComponent<Image> ("stateImg");
		_startStateImageGo = GetGameObject ("startStateImg");
		_npc1Go = GetGameObject ("npc1");
		_npc2Go = GetGameObject ("npc2");
		_npc1resultImg = GetComponent<Image> ("npc1/result");
		_npc2resultImg = GetComponent<Image> ("npc2/result");
		_npc1resultTxt = GetComponent<Text> ("npc1/text");
		_npc2resultTxt = GetComponent<Text> ("npc2/text");

		_answerGo = GetGameObject ("answer");
		_title = GetComponent<Text> ("answer/title");
		_content = GetComponent<Text> ("answer/content");

		_npc1Name = GetComponent<Text> ("answer/npc1/name");
		_npc1Answer = GetComponent<Text> ("answer/npc1/answer1");
		_npc1Icon = GetComponent<Image> ("answer/npc1/bg");

		_npc2Name = GetComponent<Text> ("answer/npc2/name");
		_npc2Answer = GetComponent<Text> ("answer/npc2/answer1");
		_npc2Icon = GetComponent<Image> ("answer/npc2/bg");

		_ruleBtn = GetComponent<Button> ("btnRule");
		_ruleBtn.onClick.AddListener (RuleBtnClick);

		_ruleGo = GetGameObject ("rule");
		_ruleMaskBtn = GetComponent<Button> ("rule/mask");
		_ruleMaskBtn.onClick.AddListener (RuleMaskClickFunc);
		_ruleTxt = GetComponent<Text> ("rule/content");

		_time1 = GetComponent<Image> ("time1");
		_time2 = GetComponent<Image> ("time2");
		_time3 = GetComponent<Image> ("time3");

		// The NPCs are looked up by template id once, when the UI is set up; effects and dialog
		// use these references.
		_npc1 = ControlManager.Get<RoleControl> ().GetNpcByTemplateId (_npc1Id);
		_npc2 = ControlManager.Get<RoleControl> ().GetNpcByTemplateId (_npc2Id);
	}

	//*********************************界面显示***********************************
	/// <summary>
	/// 根据状态数据和时间计算当前状态
	/// </summary>
	/// <returns>The state.</returns>
	/// <param name="data">Data.</param>
	private LanternState GetState (MsgResponseLanternInfo data)
	{
		LanternState result = LanternState.end;

		// open_type 3 ends, 1 prepares, 2 runs the timed question cycle and 0 closes; unknown
		// values are logged and fall back to end.
		if (data.open_type == 3) {
			result = LanternState.end;
		} else if (data.open_type == 1) {
			result = LanternState.prepare;
		} else if (data.open_type == 2) {
			int startTime = data.start_times;
			int passTime = (int)Util.GetPassTime (startTime);
			// E.g. elapsed 25 is over 10 and under 30, so answer; 30 becomes rest. Elapsed over 45
			// matches no branch and stays end.
			if (passTime <= _beforeTime) {
				result = LanternState.before;
			} else if (passTime > _beforeTime && passTime < _beforeTime + _answerTime) {
				result = LanternState.answer;
			} else if (passTime >= _beforeTime + _answerTime && passTime <= _beforeTime + _answerTime + _restTime) {
				result = LanternState.rest;
			}
		} else if (data.open_type == 0) {
			result = LanternState.close;
		} else {
			Log.LogError ("WndLanternFestival 错误的答题开启类型" + data.open_type);
		}

		return result;
	}

	/// <summary>
	/// 根据状态返回设置的总时间
	/// </summary>
	/// <returns>The time.</returns>
	/// <param name="data">Data.</param>
	private int GetTime (MsgResponseLanternInfo data)
	{
		int result = 0;

		int passTime = (int)Util.GetPassTime (data.start_times);
		if (_state == LanternState.prepare) {
			// Returns what is left of the current phase; e.g. answer at elapsed 25 gives 20 - (25
			// - 10) = 5, and rest at elapsed 40 gives 15 - (40 - 30) = 5.
			result = _prepareTime - passTime;
		} else if (_state == LanternState.before) {
			result = _beforeTime - passTime;
		} else if (_state == LanternState.answer) {
			result = _answerTime - (passTime - _beforeTime);
		} else if (_state == LanternState.rest) {
			result = _restTime - (passTime - _beforeTime - _answerTime);
		} else if (_state == LanternState.end) {
			result = _endTime - passTime;
		} else {
			// The close state lands here, is logged, and gets 0.
			Log.LogError ("WndLanternFestival 错误的状态类型" + _state);
		}

		return result;
	}

	/// <summary>
	/// 每秒定时器
	/// </summary>
	/// <param name="t">T.</param>
	private void UpdateTime (int t)
	{
		// Starting at 3, ticks show 2 and then 1; the next tick sees 1, shows 0 and handles the
		// phase end.
		if (_time <= 1) {
			//倒数结束，答题或判断是否请求新题目
			_time = 0;
			SetTimeText (_time.ToString ());
			TimerManager.UnRegist (_timeId);
			//答题状态判断
			if (_data.open_type == 2) {
				//进入答题
				if (_state == LanternState.answer) {
					// The answer is read from where the player stands at the moment the count runs
					// out.
					_answerIndex = GetAnswerIndex ();
					ModelManager.Get<LanternFestivalModel> ().ReqLanternAnswer (_data.index, _data.question_id, _answerIndex);
				}
				//进入休息刷新界面
				if (_state != LanternState.rest) {
					ShowViewFormMsg (_data);
				}
			} else if (_data.open_type == 3) {
				//30分钟结算弹框展示奖励
				QuickTips.ShowMsg (LanguageManager.GetWord (1001273) + _rightNum + LanguageManager.GetWord (1001274));
			} else if (_data.open_type == 0) {
				//关闭答题活动时，传出场景
				ModelManager.Get<SceneModel> ().PassPlayer (SceneConst.Scene_Main_City, Vector3.zero, null);
			}

			return;
		}

		_time--;
		SetTimeText (_time.ToString ());
	}

	/// <summary>
	/// 规则按钮点击逻辑
	/// </summary>
	private void RuleBtnClick ()
	{
		string context = ConfigManager.GetConfig<ConfigLanguage> (26301).Descript;
		//展示规则面板
		_ruleGo.SetActive (true);

		//展示规则内容
		_ruleTxt.text = context;
	}

	/// <summary>
	/// 规则面板蒙版点击逻辑
	/// </summary>
	private void RuleMaskClickFunc ()
	{
		_ruleGo.SetActive (false);
	}

	private void SetTimeText (string time)
	{
		// Digits are drawn as three images, padded with leading zeros: 7 gives 0,0,7 and 45 gives
		// 0,4,5; strings longer than three characters are ignored.
		char[] arr = time.ToCharArray ();
		//判断是否通过倒数算法合法
		if (arr.Length > 3) {
			return;
		}

		if (arr.Length == 1) {
			LoadAsset ("ui/lanternfestival", "num0", _time1);
			LoadAsset ("ui/lanternfestival", "num0", _time2);
			LoadAsset ("ui/lanternfestival", "num" + arr [0].ToString (), _time3);

		} else if (arr.Length == 2) {
			LoadAsset ("ui/lanternfestival", "num0", _time1);
			LoadAsset ("ui/lanternfestival", "num" + arr [0].ToString (), _time2);
			LoadAsset ("ui/lanternfestival", "num" + arr [1].ToString (), _time3);

		} else {
			LoadAsset ("ui/lanternfestival", "num" + arr [0].ToString (), _time1);
			LoadAsset ("ui/lanternfestival", "num" + arr [1].ToString (), _time2);
			LoadAsset ("ui/lanternfestival", "num" + arr [2].ToString (), _time3);
		}
	}

	private void SetQuestionContent (MsgResponseLanternInfo data)
	{
		// The title shows the current question index over the total of 20, wrapped in localized
		// words.
		_title.text = LanguageManager.GetWord (1001275) + data.index + "/" + _maxQuestionCount + LanguageManager.GetWord (1001274);
		// A question_id of 0 leaves the previous content and options on screen.
		if (data.question_id != 0) {
			ConfigPuzzle puzzle = ConfigManager.GetConfig<ConfigPuzzle> (data.question_id);
			ConfigNpc npc1 = ConfigManager.GetConfig<ConfigNpc> (_npc1Id);
			ConfigNpc npc2 = ConfigManager.GetConfig<ConfigNpc> (_npc2Id);

			_content.text = puzzle.content;
			List<string> list = puzzle.options;
			// Option 0 goes to the first NPC and option 1 to the second, both in the question
			// panel and in the result text.
			_npc1Answer.text = list [0];
			_npc2Answer.text = list [1];

			_npc1resultTxt.text = list [0];
			_npc2resultTxt.text = list [1];

			_npc1Name.text = npc1.Name;
			_npc2Name.text = npc2.Name;
		}
	}

	//绘制答题区域
	private void DrawAnswerArea ()
	{
		//播放特效
		_npc1.CreateConfigEffect (100020);
		// Draw and clean use the same effect id on both NPCs, so removal matches what was created.
		_npc2.CreateConfigEffect (100020);
	}

	//清除答题区域
	private void CleanAnswerArea ()
	{
		//移除特效
		_npc1.RemoveConfigEffect (100020);
		_npc2.RemoveConfigEffect (100020);
	}

	/// <summary>
	/// 获取答案下标
	/// </summary>
	/// <returns>The answer index.</returns>
	private int GetAnswerIndex ()
	{
		Vector3 pos = RoleControl.MainRole.GetPos ();
		RoleNpc npc1 = ControlManager.Get<RoleControl> ().GetNpcByTemplateId (_npc1Id);
		RoleNpc npc2 = ControlManager.Get<RoleControl> ().GetNpcByTemplateId (_npc2Id);
		// The answer areas are tested on the ground plane, using each NPC's x and z.
		int w = LanternFestivalConst.answerAreaRectWidth;
		int h = LanternFestivalConst.answerAreaRectHeight;
		Vector3 p1 = npc1.GetPos ();
		Vector3 p2 = npc2.GetPos ();
		Vector2 origin1 = new Vector2 (p1.x, p1.z);
		Vector2 origin2 = new Vector2 (p2.x, p2.z);

		//判断是否在npc1方格内
		Vector3 right = npc1.GetRight ();
		// Each area is a rectangle anchored at the NPC, with axes along the negated initial
		// forward and negated right vectors, sized by the LanternFestivalConst width and height.
		// The first NPC is tested first, so a point inside both areas counts as 0.
		if (AttackAreaCheck.isInRect (origin1, -1 * new Vector2 (npc1.initForward.x, npc1.initForward.z), -1 * new Vector2 (right.x, right.z), pos, w, h)) {
			return 0;
		}

		right = npc2.GetRight ();
		if (AttackAreaCheck.isInRect (origin2, -1 * new Vector2 (npc2.initForward.x, npc2.initForward.z), -1 * new Vector2 (right.x, right.z), pos, w, h)) {
			return 1;
		}

		//超出范围
		return 2;
	}

	/// <summary>
	/// NPC休息时的对话表现
	/// </summary>
	private void ShowRandomDialog (int t)
	{
		//答题时显示看文字
		if (_state == LanternState.before || _state == LanternState.answer) {
			// While a question is up, each NPC says a random line formatted with its own option
			// text.
			ConfigPuzzle puzzle = ConfigManager.GetConfig<ConfigPuzzle> (_data.question_id);
			List<string> list = puzzle.options;

			int index1 = UnityEngine.Random.Range (0, _npcDialog1.Length);
			int index2 = UnityEngine.Random.Range (0, _npcDialog2.Length);

			string contentText1 = string.Format (_npcDialog1 [index1], list [0]);
			string contentText2 = string.Format (_npcDialog2 [index2], list [1]);

			EventManager.Send (EventEnum.onCharPopupTalk, new object[] { _npc1, contentText1 });
			EventManager.Send (EventEnum.onCharPopupTalk, new object[] { _npc2, contentText2 });
		} else if (_state == LanternState.rest) {
			int index1 = UnityEngine.Random.Range (0, _npcDialog3.Length);
			int index2 = UnityEngine.Random.Range (0, _npcDialog4.Length);
			// In rest, the NPC holding the correct option speaks from _npcDialog4 and the other
			// from _npcDialog3; with no result yet (-1) neither speaks.
			if (_rightIndex == 0) {
				EventManager.Send (EventEnum.onCharPopupTalk, new object[] { _npc1, _npcDialog4 [index2] });
				EventManager.Send (EventEnum.onCharPopupTalk, new object[] { _npc2, _npcDialog3 [index1] });
			} else if (_rightIndex == 1) {
				EventManager.Send (EventEnum.onCharPopupTalk, new object[] { _npc1, _npcDialog3 [index1] });
				EventManager.Send (EventEnum.onCharPopupTalk, new object[] { _npc2, _npcDialog4 [index2] });
			}
		}
	}

	private void LoadAsset (string path, string resName, Image img)
	{
		// Loading is asynchronous: the sprite is set and the image resized to native size only
		// when the callback runs.
		ResourceManager.LoadAsset (path, (UnityEngine.Object o, string p) => {
			Sprite sp = o as Sprite;
			UGUITools.SetSprite (img, sp);
			img.SetNativeSize ();
		}, resName);
	}
}
