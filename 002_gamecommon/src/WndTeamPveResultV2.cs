/*
 * Shows a simpler team dungeon result window: a win or lose banner and, on a win, a grid of merged
 * reward icons. Tapping the background or a five-second countdown closes it; either way the window
 * is hidden and DungeonModel is asked to leave the copy. Events registered in Init open or refresh
 * the window from TeamPveWaitingModel, and OnShow draws the banner and rewards and starts the
 * countdown. OnHide clears the model's rewardData, so rewards are drawn again only after a new
 * reward event supplies them.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using Object = UnityEngine.Object;

public class WndTeamPveResultV2 : WndBase
{
	private TeamPveWaitingModel _pveModel;

	private Image img_result;
	private Text txt_count;
	private GameObject go_win;
	private GameObject go_lose;

	private RectTransform _rewardPanel;
	private RectTransform _template;
	private GridLayoutGroup _rewardLayout;

	/// <summary>
	/// One icon helper per cloned reward cell; it grows in step with _rewardItemList, so the same
	/// index refers to the same object in both lists.
	/// </summary>
	private List<BRIBETEC.UI.IconHelper> _rewardList;

	private List<TemplateItemCell> _rewardItemList;

	int timerId = 0;
	int count = 0;
	public override void Init()
	{
		base.Init();
		_pveModel = ModelManager.Get<TeamPveWaitingModel> ();
		RegistEvent ();
	}

	protected override void InitUI ()
	{
		img_result = GetComponent<Image>("Mid/Bg/Top/Bg3");
		txt_count = GetComponent<Text>("Mid/Bg/Text");

		go_win = GetGameObject("Mid/Win");
		go_lose = GetGameObject("Mid/Lose");
		
		_rewardItemList = new List<TemplateItemCell>();
		_rewardPanel = _go.Search<RectTransform>("Mid/Win/Panel/rewards/grid");
		_rewardLayout = _rewardPanel.Search<GridLayoutGroup>();
		
		_template = _rewardPanel.Search<RectTransform>("item");
		_rewardList = new List<BRIBETEC.UI.IconHelper>();

		GetComponent<Button>("Bg").onClick.AddListener(ClickClose);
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
		UIManager.Instance.HideWnd<WndTeamPveResultV2>();
		ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
	}

	protected override void OnShow ()
	{
		UpdateView();
		UpdateRewards();
		CountToLeave();
	}

	protected override void OnHide ()
	{
		// Cleared so that a later result does not draw this round's rewards before its own reward
		// data arrives.
		_pveModel.rewardData = null;
		if (timerId != 0)
		{
			TimerManager.UnRegist(timerId);
			timerId = 0;
		}
	}

	private void CountToLeave()
	{
		if (timerId != 0)
		{
			TimerManager.UnRegist(timerId);
			timerId = 0;
		}
		
		// Five ticks: the label shows 5, then 4 down to 0, and the tick that reaches 0 leaves the
		// dungeon.
		count = 5;
		string description = ConfigManager.GetConfig<ConfigLanguage>(11011).Descript;
		
		System.Action<int> timerAction = (int id) =>
		{
			count--;

			if (count == 0)
			{
				Leave(false);
			}

			txt_count.text = string.Format(description, count);
		};
		txt_count.text = string.Format(description, count);
		timerId = TimerManager.Regist(1, timerAction, count);
	}

	public override void Dispose ()
	{
		_pveModel = null;
		UnRegistEvent ();
		// Disposes every icon helper created for the reward cells.
		_rewardList.ForeachDispose();
		_rewardList.Clear();
	}

	private void RegistEvent ()
	{
		EventManager.Regist(EventEnum.TeamPveResult, ShowView);
		EventManager.Regist(EventEnum.TeamPveReward,UpdateRewards);
	}

	private void UnRegistEvent ()
	{
		EventManager.UnRegist(EventEnum.TeamPveResult, ShowView);
		EventManager.UnRegist(EventEnum.TeamPveReward,UpdateRewards);
	}

	void ShowView(object obj)
	{
		if(!IsVisible)
		{
			UIManager.Instance.ShowWnd<WndTeamPveResultV2>();
		}
		else if(CachedGo != null)
		{
			UpdateView();
			UpdateRewards();
		}
	}

	private void UpdateView()
	{
		TeamPveResultResponse responseData = _pveModel.resultData;
		if (responseData.result == 1)
		{
			UGUITools.SetImageSprite(img_result, "ui/pvp", "shengli", true, null);
			go_win.SetActive(true);
			go_lose.SetActive(false);
		}
		else
		{
			UGUITools.SetImageSprite(img_result, "ui/pvp", "shibai", true, null);
			go_win.SetActive(false);
			go_lose.SetActive(true);
		}
	}

	/// <summary>
	/// 更新副本奖励
	/// </summary>
	/// <param name="obj">Object.</param>
	private void UpdateRewards(object obj = null)
	{
		// Either the reward event or OnShow can come first, so nothing is drawn until both the UI
		// and the reward data exist.
		if (CachedGo == null || _pveModel.rewardData == null)
		{
			return;
		}

		// All existing cells are hidden first and the needed ones are shown again below, so
		// leftovers from a longer earlier list stay hidden.
		_rewardList.Foreach(v => { v.SetVisible(false); });

		if (_pveModel.resultData.result == 1)
		{
			var rewardlDataList = _pveModel.rewardData;
			var itemDataList = rewardlDataList.itemlist;
			var dict = new Dictionary<int, PveAwardItemData>();

			// Entries with the same itemid are merged by adding num into a copy of the first entry,
			// leaving the model's entries as received. For example, entries of 3 and 2 become one
			// entry of 5.
			itemDataList.Foreach(v =>
			{
				if (dict.ContainsKey(v.itemid))
				{
					dict[v.itemid].num += v.num;
				}
				else
				{
					var copy = new PveAwardItemData();
					PveAwardItemDataHelper.Copy(copy, v);
					dict.Add(v.itemid, copy);
				}
			});

			// More than eight distinct items are left-aligned; eight or fewer are centred.
			_rewardLayout.childAlignment = dict.Count > 8 ? TextAnchor.MiddleLeft : TextAnchor.MiddleCenter;

			// Taken before this pass; any index at or past it needs a new clone of the item
			// template.
			var curCount = _rewardList.Count;

			// Merged items are placed in ascending itemid order, so ids 300 and 100 fill cells 0
			// and 1 as 100, then 300.
			dict.Values.OrderBy(v => v.itemid).ToList().Foreach((info, index) =>
			{
				if (index >= curCount)
				{
					var go = Object.Instantiate(_template.gameObject);
					_rewardPanel.AddChild(go, true);

					_rewardList.Add(new BRIBETEC.UI.IconHelper(go, true));
					_rewardItemList.Add(new TemplateItemCell {go = go});
				}

				var cell = _rewardItemList[index];

				cell.alpha = 1;
				cell.templateId = info.itemid;
				cell.count = (long)info.num;
				cell.go.SetActive(true);
			});
		}
	}
}
