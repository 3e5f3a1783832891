/*
 * Lists the guild salary tasks in a vertical recycled scroller, one row per entry of the guild
 * model's task list. The row count is taken from that list once, when the UI is built. Each open
 * asks the model for the tasks again, and the OnGuildTaskSalaryTask event makes the scroller
 * refresh its rows. Rows are bound lazily: a TaskItem is created the first time a row Transform is
 * seen, then reused for whatever index that Transform later shows. The window opens only while the
 * player is in a guild.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using BRIBETEC.Base.Utils;
using Object = UnityEngine.Object;
using BRIBETEC.UI;

public class WndGuildSalary : WndBase
{
	private GameObject _basePanel;
	private Text _txtTip;
	private Text _txtRefreshTip;
	private GridScroller _gridScroller;
	/// <summary>
	/// Row wrappers keyed by the scroller's recycled Transforms; Dispose disposes all of them.
	/// </summary>
	private Dictionary<Transform, TaskItem> _showItemDic;
	private GuildModel _guildModel;
	
	public override void Init()
	{
		base.Init();
		
		_guildModel = ModelManager.Get<GuildModel>();
		_showItemDic = new Dictionary<Transform, TaskItem>();
	}

	protected override void InitUI()
	{
		base.InitUI();
		_go.RaycastEnabled("mask");
		_basePanel = CachedGo;
		
		Button btnClose = _basePanel.SearchIncludeChildren<Button>("CommonCloseBtn");
		btnClose.RaycastEnabled();
		btnClose.onClick.AddListener(() => { IsVisible = false; });
		
		_txtTip = _basePanel.Search<Text>("txtTip");
		_txtRefreshTip = _basePanel.Search<Text>("txtTip2");

		GameObject scrollView = _basePanel.Search("ScrollView");
		_gridScroller = scrollView.AddComponent<GridScroller>();
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
		_gridScroller._grid = scrollView.Search<RectTransform>("grid");
		_gridScroller.Init(OnScrollChange, _guildModel.SalaryHelper.guildSalaryTaskVoList.Count);
	}

	private void OnScrollChange(Transform trans, int index)
	{
		TaskItem item = null;
		// Only the first sighting of a Transform builds a TaskItem; later calls reuse it and bind
		// the task at the new index.
		if (_showItemDic.ContainsKey(trans) == false)
		{
			item = new TaskItem(trans.gameObject);
			_showItemDic.Add(trans, item);
		}

		GuildSalaryTaskVo vo = _guildModel.SalaryHelper.guildSalaryTaskVoList[index];
		TaskItem taskItem = _showItemDic[trans];
		taskItem.SetData(vo);
	}

	private void ListenGuildSalaryTaskUpdate(object obj)
	{
		_gridScroller.RefreshCurrent();
	}

	protected override void RegistEvents()
	{
		base.RegistEvents();
		RegistEvent(EventEnum.OnGuildTaskSalaryTask,ListenGuildSalaryTaskUpdate);
	}

	protected override bool CheckCanOpen()
	{
		return ControlManager.Get<GuildControl>().CheckIsInGuild();
	}

	protected override void OnShow()
	{
		base.OnShow();
		_guildModel.ReqGuildSalaryTask();
	}

	protected override void OnHide()
	{
		base.OnHide();
	}

	public override void Dispose()
	{
		base.Dispose();
		_showItemDic.Values.ForeachDispose();
		_showItemDic.Clear();
	}

	private class TaskItem : BaseItemView,IDisposable
	{
		private IconHelper _icon;
		private Text _txtName;
		private Text _txtDes;
		private Text _txtProgress;
		private GameObject _imgRedpoint;
		private ButtonHelper _btnGo;
		private ButtonHelper _btnGet;
		private List<IconHelper> _rewardList;
		private GuildSalaryTaskVo _vo;
	
		public TaskItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
		{
			InitView();
		}

		protected sealed override void InitView()
		{
			base.InitView();
			bxm.RaycastEnabled("bg");
			_icon = new IconHelper(bxm.Search("Container_icon"));
			_txtName = bxm.Search<Text>("txtName");
			_txtDes = bxm.Search<Text>("txtDes");
			_txtProgress = bxm.Search<Text>("txtProgress");
			_txtName.horizontalOverflow = HorizontalWrapMode.Overflow;
			_txtName.verticalOverflow = VerticalWrapMode.Overflow;

			_rewardList = new List<IconHelper>();
			// Three fixed reward slots, found as Container_reward1 to Container_reward3.
			for (int i = 0; i < 3; i++)
			{
				_rewardList.Add(new IconHelper(bxm.Search("Container_reward" + (i + 1))));
			}
			
			_imgRedpoint = bxm.Search("btnGet/imgReddot");
			_btnGo = new ButtonHelper(bxm.Search("btnGo"));
			_btnGet = new ButtonHelper(bxm.Search("btnGet"));
			
			_btnGo.SetClickEvent(() =>
			{
				// Go works only on an unfinished task: it runs the task's operation, then closes
				// this window and the guild window.
				if (_vo != null && _vo.IsFinish == false)
				{
					GotoDoSomethingUtil.ToDo(_vo.operation);
					UIManager.Instance.HideWnd<WndGuildSalary>();
					UIManager.Instance.HideWnd<WndGuild>();
				}
			});
			
			_btnGet.SetClickEvent(() =>
			{
				// Claiming requires a finished task whose reward has not been taken yet.
				if(_vo != null && _vo.IsFinish && _vo.isRewardTook == false)
					ModelManager.Get<TaskModel>().RequestFinishTask(_vo.taskId,0);
			});
		}

		public void SetData(GuildSalaryTaskVo vo)
		{
			_vo = vo;

			// The icon string must contain a '/': for "a/b" the icon loads from "ui/a" with the
			// name "b".
			string[] split = vo.icon.Split('/');
			_icon.SetIcon("ui/"+split[0], split[1]);
			_txtName.text = vo.name;
			_txtDes.text = vo.subTitle;
			// des is a format string, and its {0} receives process.
			_txtProgress.text = string.Format(vo.des,vo.process);
			
			// Go shows until the task is finished, then Get shows instead. Once the reward is
			// taken, Get turns gray and switches to the other label, and the red dot is switched
			// off.
			_btnGo.SetVisible(!vo.IsFinish);
			_btnGet.SetName(vo.isRewardTook?LanguageManager.GetWord(1000494):LanguageManager.GetWord(1000077));
			_btnGet.SetGray(vo.isRewardTook);
			_btnGet.SetVisible(vo.IsFinish);
			_imgRedpoint.SetActive(!vo.isRewardTook);
			
			int rewardCount = vo.rewardVoList.Count;
			// Slot i shows only when i is below the reward count: with two rewards, slots 0 and 1
			// are filled and slot 2 is hidden. Rewards past the third are not shown.
			for (int i = 0; i < _rewardList.Count; i++)
			{
				IconHelper icon = _rewardList[i];
				icon.SetVisible(i<rewardCount);
				if (i < rewardCount)
				{
					GuildSalaryTaskVo.RewardVo rewardVo = vo.rewardVoList[i];
					icon.SetIcon(rewardVo.icon);
					icon.SetNum(rewardVo.num, 20, "fefefe", "", TextAnchor.MiddleRight);
				}
			}
		}

		public void Dispose()
		{
			_icon.Dispose();
			_btnGo.Dispose();
			_btnGet.Dispose();
			_rewardList.ForeachDispose();
			_rewardList.Clear();
		}
	}
}
