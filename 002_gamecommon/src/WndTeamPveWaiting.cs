/*
 * Shows the confirmation popup before a team dungeon starts: each member's icon and confirm state,
 * a countdown, OK and close buttons, and a checkbox for confirming automatically. RenderTeamData
 * runs on show and on every TeamPveStateChange event. It rebuilds the icons from
 * TeamPveWaitingModel and closes the popup once no member is still waiting or anyone has
 * cancelled. OK and close send the local player's choice through the model, and hiding stops the
 * countdown and clears the model's team state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
/// <summary>
/// 去匹配队员中，副本开始前的界面 1个按钮的是普通副本，2个按钮的是组队匹配
/// </summary>
public class WndTeamPveWaiting : WndBase
{
	GameObject grid;
	GameObject gridItem;

	Button btnClose;
	Button btnOk;

	Text lblOK;
	
	BRIBETEC.UI.CheckMarkHelper _checker;

	List<TeamPveWaitingIcon> teamIconList;

	/// <summary>
	/// Reset from constant config 360010 on each show.
	/// </summary>
	int CountS = 20;//副本倒计时
	int Timerid = 0;

	Text _title;

	SettingModel _settingModel;

	public override void Init()
	{
		base.Init();
		wndType = WndType.NoBg;
	}
	

	protected override void InitUI()
	{
		base.InitUI();
		grid = GetGameObject("grid");
		gridItem = GetGameObject("grid/itemTemplate");
		btnClose = GetComponent<Button>("btnClose");
		btnOk = GetComponent<Button>("btnOK");
		lblOK = GetComponent<Text>("btnOK/Text");
		teamIconList = new List<TeamPveWaitingIcon>();

		_settingModel = ModelManager.Get<SettingModel>();
		// Starts checked or unchecked to match the stored auto-confirm setting.
		_checker = new BRIBETEC.UI.CheckMarkHelper(_go.Search("checker"), OnCheckBoxClickHanlder) { IsOn = _settingModel.IsAutoConfirmEnterTeamCopy };

		_title = GetComponent<Text>("bg/titleBg/titleText");

		btnOk.onClick.AddListener(ClickOK);
		btnClose.onClick.AddListener(ClickNo);

		//副本队伍状态监听
		EventManager.Regist(EventEnum.TeamPveStateChange,RenderTeamData);
	}


	protected override void OnShow()
	{
		base.OnShow();

		// With auto-confirm on, the button takes the state cast from 1 and a sure reply is sent
		// straight away; otherwise it takes the state cast from 0.
		bool enable = ModelManager.Get<SettingModel>().IsAutoConfirmEnterTeamCopy;
		ChangeBtnState((TeamPveEnterSure)(enable ? 1 : 0));
		_checker.IsOn = enable;
		
		RenderTeamData(null);
		// Drops any timer left from an earlier show before starting a new one.
		TimerManager.UnRegist(Timerid);
		CountS = (int)ConfigManager.GetConfig<ConfigConstconfig>(360010).ConstValue;
		Timerid = TimerManager.Regist(1, (int id) => 
		{
			ChangeTimer(id);
		}, CountS);

		int activeId = ModelManager.Get<TeamPveWaitingModel>().GetCurrentDailyActivityID();
		var config = ConfigManager.GetConfig<ConfigDailyactivites>(activeId);
		// The title keeps its previous text when no daily activity config matches.
		if (config != null)
		{
			_title.text = config.Name;
		}

		if (enable)
		{
			ModelManager.Get<TeamPveWaitingModel>().ReqEnterDungeonRequest((int) TeamPveEnterSure.sure);
		}
	}

	private void OnCheckBoxClickHanlder(bool isCheck)
	{
		// Stored both in the model and locally under autoConfirmTeamCopy, as 1 or 0.
		ModelManager.Get<SettingModel>().IsAutoConfirmEnterTeamCopy = isCheck;
		
		int isCheckInt = isCheck ? 1 : 0;
		LocalSaveUtil.SetLocalDateToBool("autoConfirmTeamCopy", isCheckInt);
	}


	/// <summary>
	/// 改变服务器通知后的按键状态
	/// </summary>
	private void ChangeBtnState(TeamPveEnterSure state)
	{
		// OK is grayed once the local player has answered either way; only the waiting state
		// leaves it normal.
		UGUITools.SetGray(btnOk.gameObject, state != TeamPveEnterSure.waiting, null);
		if (state == TeamPveEnterSure.sure)
		{
			lblOK.text = LanguageManager.GetWord(1002160);
		}
		else if (state == TeamPveEnterSure.cancel)
		{
			lblOK.text = LanguageManager.GetWord(1002159);
		}
		else
		{
			lblOK.text = LanguageManager.GetWord(1001095);
		}
	}

	private void ChangeTimer(int timerId)
	{
		// Each tick shows the current value, then decrements it; starting from 20, the icons show
		// 20 down to 1 and the popup hides on the 20th tick.
		for (int i = 0; i < teamIconList.Count; i++)
		{
			teamIconList[i].ChangeDesc(CountS);
		}
		CountS--;
		if (CountS <= 0)
		{
			UIManager.Instance.HideWnd<WndTeamPveWaiting>();
		}
	}




	/// <summary>
	/// 队伍数据展示
	/// </summary>
	/// <param name="obj">Object.</param>
	
	private void RenderTeamData(object obj)
	{
		// Existing icons are reused in order and gridItem is cloned for any extra member; i ends
		// as the number of members drawn.
		int i = 0;
		var dictList = ModelManager.Get<TeamPveWaitingModel>().teamPveList;
		List<TeamPvePlayerData> list = new List<TeamPvePlayerData>();

		foreach (KeyValuePair<uint, TeamPvePlayerData> item in dictList)
		{
			list.Add(item.Value);
		}

		list.Sort(compare);

		var listIter = list.GetEnumerator();

		bool isAllParter = true;			//队伍全员是否完成确定
		bool isHaveRefuse = false;			//队伍是否有人提出拒绝

		while (listIter.MoveNext())
		{
			TeamPveWaitingIcon item = null;
			if (i < teamIconList.Count)
			{
				item = teamIconList[i];
				item._go.SetActive(true);

			}
			else
			{
				var go = UGUITools.AddChild(grid, gridItem);
				item = new TeamPveWaitingIcon(go);
				item._go.SetActive(true);
				teamIconList.Add(item);
			}
			item.SetData(listIter.Current);
			// The local player's own state drives the OK button.
			if (listIter.Current.playerId == RoleControl.SelfData._id)
			{
				ChangeBtnState((TeamPveEnterSure)listIter.Current.state);
			}

			if (listIter.Current.state == (int)TeamPveEnterSure.waiting)
			{
				isAllParter = false;
			}
			if (listIter.Current.state ==(int)TeamPveEnterSure.cancel)
			{
				isHaveRefuse = true;
			}


			i++;
		}

		//比目前已显示的多出的部分，直接隐藏
		for (int j = i; j < teamIconList.Count; j++)
		{
			teamIconList[j]._go.SetActive(false);
		}

		//队伍全部同意时直接关闭弹窗
		if ((isAllParter && IsVisible) || (isHaveRefuse && IsVisible))
		{
			// Closes once no member is still waiting, or as soon as anyone has cancelled; with an
			// empty team list isAllParter stays true, so a visible popup closes at once.
			UIManager.Instance.HideWnd<WndTeamPveWaiting>();
		}



	}


	/// <summary>
	/// 按会长最前 其余按加入时间排序
	/// </summary>
	/// <param name="player1">Player1.</param>
	/// <param name="player2">Player2.</param>
	private int compare(TeamPvePlayerData player1, TeamPvePlayerData player2)
	{
		// A lower index sorts first, so 0 comes before 2.
		if (player1.index > player2.index)
		{
			return 1;
		}
		else if (player1.index == player2.index)
		{
			return 0;
		}
		else	
		{
			return -1;
		}	
	}

	protected override void OnHide()
	{
		base.OnHide();
		TimerManager.UnRegist(Timerid);
		// Every route that hides the popup ends here: close, the countdown ending, or the
		// all-answered check. Each of them clears the model's team state.
		ModelManager.Get<TeamPveWaitingModel>().ClearTeamPveState();
	}


	void ClickOK()
	{
        ModelManager.Get<TeamPveWaitingModel>().ReqEnterDungeonRequest((int)TeamPveEnterSure.sure);
	}

	void ClickNo()
	{
        ModelManager.Get<TeamPveWaitingModel>().ReqEnterDungeonRequest((int)TeamPveEnterSure.cancel);
		UIManager.Instance.HideWnd<WndTeamPveWaiting>();
	}


}
