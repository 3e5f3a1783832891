/*
 * Shows the team dungeon result screen: a win or lose banner, per-player damage rows and, on a
 * win, the reward items, with a countdown that leaves the dungeon. Init registers the event
 * handlers once for the window's lifetime. A TeamPveResult event either opens the window, whose
 * OnShow refreshes everything and starts the countdown, or refreshes the window in place. A
 * TeamPveReward event fills the rewards when they arrive after the result. Everything shown is
 * read from TeamPveWaitingModel's resultData and rewardData, and leaving hides the window, which
 * stops the timer, then asks DungeonModel to leave the copy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;
public class WndTeamPveResult : WndBase
{

	private TeamPveWaitingModel _pveModel;

	private Image img_result;
	private Text txt_count;
	private GameObject go_win;
	private GameObject go_lose;

	private GameObject go_rewards;
	private GameObject go_reward;
	private Button btn_close;

	private GridLayoutGroup grid_rewards;

	/// <summary>
	/// One row per child under Left/Players, built once in InitUI, so the number of player rows is
	/// fixed by the prefab.
	/// </summary>
	List<TeamPveResultItem> playerItemList;

	/// <summary>
	/// Starts with the cells already under the Reward panel, including the Item_1 template, and
	/// grows when more rewards arrive than there are cells.
	/// </summary>
	List<TemplateItemCell> rewardItemList;

	/// <summary>
	/// Id of the running leave countdown, 0 when none; it is unregistered before a new one starts,
	/// so repeated shows do not stack timers.
	/// </summary>
	int timerId = 0;
	/// <summary>
	/// Seconds left in the countdown, decremented by the timer callback.
	/// </summary>
	int count = 0;
	public override void Init()
	{
		base.Init();
		_pveModel = ModelManager.Get<TeamPveWaitingModel> ();
		RegistEvent ();
	}

	protected override void InitUI ()
	{
		img_result = GetComponent<Image>("Left/Bg/Top/Bg3");
		txt_count = GetComponent<Text>("Left/Bg/Top/Text");
		btn_close = GetComponent<Button>("Btn_Close");
		
		go_win = GetGameObject("Right/Win");
		go_lose = GetGameObject("Right/lose");
		
		go_reward = GetGameObject("Right/Win/Panel/Reward/Item_1");
		go_rewards = GetGameObject("Right/Win/Panel/Reward");
		grid_rewards = go_rewards.GetComponent<GridLayoutGroup>();
		// Kept hidden until UpdateRewards has reward data for a win.
		go_rewards.SetActive(false);

		Transform playerTrans = GetGameObject("Left/Players").transform;
		playerItemList = new List<TeamPveResultItem>();
		for(int i = 0,length = playerTrans.childCount;i<length;i++)
		{
			TeamPveResultItem resultItem = new TeamPveResultItem(playerTrans.GetChild(i).gameObject);
			playerItemList.Add(resultItem);
		}

		Transform rewardTrans = GetGameObject("Right/Win/Panel/Reward").transform;
		rewardItemList = new List<TemplateItemCell>();
		for(int i = 0,length = rewardTrans.childCount;i<length;i++)
		{
			TemplateItemCell templateItemCell = new TemplateItemCell();
			templateItemCell.go = rewardTrans.GetChild(i).gameObject;
			rewardItemList.Add(templateItemCell);
		}
		
		btn_close.onClick.AddListener (ClickClose);
		GetComponent<Button> ("Right/lose/Button/Btn_Equip").onClick.AddListener (ClickEquip);
		GetComponent<Button> ("Right/lose/Button/Btn_Skill").onClick.AddListener (ClickSkill);
	}

	void ClickEquip()
	{
		UIManager.Instance.ShowWnd<WndEquip>();
	}

	void ClickSkill()
	{
		UIManager.Instance.ShowWnd<WndSkillLearn>();
	}

	void ClickClose()
	{
		Leave(true);
	}

	void Leave(bool showTip)
	{
		// Hiding runs OnHide, which unregisters the countdown before the leave request goes out.
		UIManager.Instance.HideWnd<WndTeamPveResult>();
		ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
	}

	protected override void OnShow ()
	{
		UpdateView ();
		UpdateRewards ();
		CountToLeave ();
	}

	protected override void OnHide ()
	{
		if (timerId != 0) {
			TimerManager.UnRegist(timerId);
			timerId = 0;
		}
	}

	private void CountToLeave()
	{
		if (timerId != 0) {
			TimerManager.UnRegist(timerId);
			timerId = 0;
		}
		
		// Twenty ticks: the label shows 20, then 19 down to 0, and the tick that brings count to 0
		// leaves the dungeon.
		count = 20;
		string description = ConfigManager.GetConfig<ConfigLanguage>(11010).Descript;
		
		System.Action<int> timerAction = (int id)=>
		{
			count--;
			
			if(count == 0)
			{
				Leave(false);
			}
			
			txt_count.text = string.Format(description,count);
		};
		txt_count.text = string.Format(description,count);
		timerId = TimerManager.Regist(1,timerAction,count);
	}

	public override void Dispose ()
	{
		_pveModel = null;
		UnRegistEvent ();
	}

	private void RegistEvent ()
	{
		EventManager.Regist (EventEnum.OnAddFriendSucess, OnAddFriendSuccess);
		EventManager.Regist(EventEnum.TeamPveResult,ShowView);
		EventManager.Regist(EventEnum.TeamPveReward,UpdateRewards);
	}

	private void UnRegistEvent ()
	{
		EventManager.UnRegist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);
		EventManager.UnRegist(EventEnum.TeamPveResult, ShowView);
		EventManager.UnRegist(EventEnum.TeamPveReward,UpdateRewards);
	}

	void ShowView(object obj)
	{
		// Opening the window goes through OnShow, which does the refresh; when it is already
		// visible, refresh here, but only once its UI objects exist.
		if(!IsVisible)
		{
			UIManager.Instance.ShowWnd<WndTeamPveResult>();
		}
		else if(CachedGo != null)
		{
			UpdateView();
			UpdateRewards();
		}
	}

	private void UpdateView()
	{
		// Only the captain gets the close button; other members leave only when the countdown
		// ends.
		if(ModelManager.Get<TeamModel>().IsCaptain)
		{
			btn_close.gameObject.SetActive(true);
		}
		else
		{
			btn_close.gameObject.SetActive(false);
		}

		TeamPveResultResponse responseData = _pveModel.resultData;
#pragma warning disable 0219
		_pveModel.GetMaxHurt();
		int maxHurt = _pveModel.maxHurt;
#pragma warning restore 0219
		// A result of 1 is shown as a win; any other value is shown as a loss.
		if(responseData.result == 1)
		{
			UGUITools.SetImageSprite(img_result,"ui/pvp","shengli",true,null);
			go_win.SetActive(true);
			go_lose.SetActive(false);
		}
		else
		{
			UGUITools.SetImageSprite(img_result,"ui/pvp","shibai",true,null);
			go_win.SetActive(false);
			go_lose.SetActive(true);
		}

		FriendModel friendModel = ModelManager.Get<FriendModel> ();

		List<game_common.net_msg.TeamPvePlayerData> playerlist = responseData.playerlist;
		playerlist = sortPlayerList(playerlist);
		// Rows past the end of the sorted list are cleared with null, and entries beyond the
		// number of rows are not shown.
		for(int i = 0,length = playerItemList.Count;i<length;i++)
		{
			if(i<playerlist.Count)
			{
				// The friend flag comes from FriendModel's list for this player id.
				playerItemList[i].SetData(playerlist[i],friendModel.friendItemInfoList.IsSelfFriend(playerlist[i].playerid));
			}
			else
			{
				playerItemList[i].SetData(null,false);
			}
		}
	}

	/// <summary>
	/// Orders the local player first, then other entries with hurttype 1, then those with hurttype
	/// 2, each group by hurtcout from highest. Entries that are not the local player and have any
	/// other hurttype are left out. For example, self plus players dealing 30 and 80 gives self,
	/// 80, 30.
	/// </summary>
	private List<game_common.net_msg.TeamPvePlayerData> sortPlayerList(List<game_common.net_msg.TeamPvePlayerData> list)
	{
		List<game_common.net_msg.TeamPvePlayerData> sortList = new List<game_common.net_msg.TeamPvePlayerData>();

		game_common.net_msg.TeamPvePlayerData selfPlayerItem = null;
		List<game_common.net_msg.TeamPvePlayerData> otherPlayerItems = new List<game_common.net_msg.TeamPvePlayerData>();
		List<game_common.net_msg.TeamPvePlayerData> monsterItems = new List<game_common.net_msg.TeamPvePlayerData> ();
		for(int i = 0,length = list.Count;i<length;i++)
		{
			game_common.net_msg.TeamPvePlayerData data = list[i];
			if(data.playerid == RoleControl.MainRole._id)
			{
				selfPlayerItem = data;
			}
			else
			{
				if(data.hurttype == 1)
				{
					otherPlayerItems.Add(data);
				}
				else if(data.hurttype == 2)
				{
					monsterItems.Add(data);
				}
			}
		}
	
		otherPlayerItems.Sort(compare);
		monsterItems.Sort(compare);

		if(selfPlayerItem != null)
		{
			sortList.Add(selfPlayerItem);
		}

		if(otherPlayerItems.Count>0)
		{
			sortList.AddRange(otherPlayerItems);
		}

		if(monsterItems.Count>0)
		{
			sortList.AddRange(monsterItems);
		}

		return sortList;
	}

	/// <summary>
	/// Sorts by hurtcout in descending order, so 80 comes before 30; equal counts return 0, and
	/// List.Sort may leave such entries in either order.
	/// </summary>
	private int compare(game_common.net_msg.TeamPvePlayerData player1,game_common.net_msg.TeamPvePlayerData player2)
	{
		if(player1.hurtcout > player2.hurtcout)
		{
			return -1;
		}
		else if(player1.hurtcout == player2.hurtcout)
		{
			return 0;
		}
		else	
		{
			return 1;
		}	
	}

	/// <summary>
	/// 更新副本奖励
	/// </summary>
	/// <param name="obj">Object.</param>
	private void UpdateRewards(object obj = null)
	{
		// The reward event can arrive before the window's UI exists, in which case there is
		// nothing to fill.
		if (CachedGo == null) {
			return;
		}
		
		go_rewards.SetActive (false);
		
		// Rewards are shown only for a win and only once rewardData has arrived; on a loss the
		// panel stays hidden.
		if (_pveModel.resultData.result == 1) {
			
			TeamPvePlayerAwardResponse rewardDatas = _pveModel.rewardData;
			if(rewardDatas == null)
			{
				return;
			}
			List<PveAwardItemData> itemDatas = rewardDatas.itemlist;

			// Ensures there are at least as many cells as items; surplus cells are hidden below.
			CreateRewardItems(itemDatas.Count);

			for(int i=0,length = rewardItemList.Count;i<length;i++)
			{
				if(i<itemDatas.Count)
				{
					rewardItemList[i].go.SetActive(true);
					rewardItemList[i].alpha = 1;
					rewardItemList[i].templateId = itemDatas[i].itemid;
					rewardItemList[i].count = (long)itemDatas[i].num;
				}
				else
				{
					rewardItemList[i].go.SetActive(false);
				}
			}
			
			go_rewards.SetActive (true);
			var rt = grid_rewards.GetComponent<RectTransform>();
			// Rows of three, rounded up: 7 items gives 7/3 = 2 plus 1 for the remainder, so 3
			// rows, and the panel height becomes 3 cell heights.
			int line = itemDatas.Count%3 == 0 ? itemDatas.Count/3:itemDatas.Count/3+1;
			// Up to three items fit in one row and are centred on the panel's middle; larger lists
			// hang from the top, and the panel is moved up one cell height.
			if(itemDatas.Count <= 3)
			{
				grid_rewards.childAlignment = TextAnchor.MiddleCenter;
				rt.pivot = new Vector2(0.5f,0.5f);
				UIUtil.SetHeight(rt,line*grid_rewards.cellSize.y);
			}
			else
			{
				grid_rewards.childAlignment = TextAnchor.UpperCenter;
				rt.pivot = new Vector2(0.5f,1f);
				UIUtil.SetHeight(rt,line*grid_rewards.cellSize.y );
				rt.anchoredPosition3D = Vector3.up*grid_rewards.cellSize.y;
			}
		}
	}
	
	/// <summary>
	/// Clones the Item_1 template until the list holds totalNum cells; with 3 cells and 5 items it
	/// adds Item_4 and Item_5. Cells are never removed.
	/// </summary>
	private void CreateRewardItems(int totalNum)
	{
		if(totalNum>rewardItemList.Count)
		{
			int createNum = totalNum-rewardItemList.Count;
			for(int i=0;i<createNum;i++)
			{
				GameObject go = GameObject.Instantiate(go_reward);
				// Setting parent keeps the clone's world placement, so its local position and
				// scale are reset afterwards to sit in the grid like the other children.
				go.transform.parent = go_rewards.transform;
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				go.name = "Item_"+(rewardItemList.Count+1);
				
				TemplateItemCell icon = new TemplateItemCell();
				icon.go = go;
				rewardItemList.Add(icon);
			}
		}
	}

	/// <summary>
	/// 玩家添加好友成功
	/// </summary>
	/// <param name="obj">Object.</param>
	private void OnAddFriendSuccess(object obj)
	{
		// Acts only while the window is shown, and matches only the first friend in the list
		// against each row's playerId.
		if(!IsVisible)
		{
			return;
		}
		
		List<FriendStruct> items = obj as List<FriendStruct>;
		
		if(items.Count == 0)
		{
			return;
		}
		
		for(int i = 0 , length = playerItemList.Count;i<length;i++)
		{
			if(playerItemList[i].playerId == items[0].playerid)
			{
				playerItemList[i].UpdateInviteBtn(true);
				break;
			}
		}
	}
}
