/*
 * Fills a summary panel with an overall points bar, one bar per achievement type, and a scrolling
 * list of the tasks for achievement ID 0. `OnVisible` binds the type bars and loads the sorted
 * task list, then `UpdateInfoView` writes the numbers from `AchieveModel`. While visible, every
 * `AchieveUpdate` event repeats that refresh. The `GridScroller` reuses row objects and calls
 * `OnScrollChange` for each row it shows, and `AchieveModel.SortItemFunc` orders the rows by claim
 * status.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class AchieveInfoView : BaseSubView {
	AchieveModel _model;
	Slider _barTotal;
	GameObject _gridGo;
	Text _txtAchieveRate;
	Transform _barAchieve;
	GameObject _templateItem;
	GridScroller _gridScroll;
	const int MIN_LINES = 0;
	/// <summary>
	/// Number of per-type bar slots looked up, named `barAchieve0` and upward.
	/// </summary>
	const int ACHIEVE_COUNT = 6;

	/// <summary>
	/// Caches one `AchieveItem` per recycled row transform, so each row is wrapped only once.
	/// </summary>
	Dictionary<Transform, AchieveItem> _showItemDic = new Dictionary<Transform, AchieveItem>();
	List<Slider> _listBarAchieve;
	List<Text> _listBarAchieveRate;
	List<Text> _listBarAchieveName;
	List<ConfigTaskconfig> _taskList;
	TaskModel taskModel;
	Dictionary<int, TaskItemInfo> tasks;
	protected override void InitView()
	{
		base.InitView();

		_model = ModelManager.Get<AchieveModel>();
		_barTotal = GetComponent<Slider>("barTotal");
		_barAchieve = GetGameObject("goBarAchieve").transform;
		_gridGo = GetGameObject("itemScroll/grid");
		_templateItem = GetGameObject("itemScroll/grid/item");
		_txtAchieveRate = GetComponent<Text>("barTotal/txtTotalRate");
		_listBarAchieve = new List<Slider>();
		_listBarAchieveName = new List<Text>();
		_listBarAchieveRate = new List<Text>();

		taskModel = ModelManager.Get<TaskModel>();
		tasks = taskModel.taskItemInfoList.tasks;
		InitGridScroller();
	}

	void InitGridScroller()
	{
		_gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("itemScroll"));
		_gridScroll.MoveType = UIPageViewScrollType.Vertical;
		_gridScroll._grid = _gridGo.GetComponent<RectTransform>();
		_gridScroll._itemPrefab = _templateItem;
		_gridScroll.Init(OnScrollChange);
	}
	// dictionary - > list
	void InitAchieveConfigData()
	{
		Text text_name, text_rate;
		Slider slider;
		var dic = _model.configAchieveDic;
		// Only slots below `configAchieveDic.Count - 1` are shown, the minus one leaving out type
		// 0; for example, types 0 to 3 give a `Count` of 4 and show slots 0, 1 and 2.
		for (int i = 0; i < ACHIEVE_COUNT; i++)
		{
			slider = Util.GetComponent<Slider>(_barAchieve, "barAchieve" + i);
			slider.gameObject.SetActive(i < dic.Count - 1);

			text_name = Util.GetComponent<Text>(_barAchieve, "txtAchieve" + i);
			text_name.gameObject.SetActive(i < dic.Count - 1);

			text_rate = Util.GetComponent<Text>(_barAchieve, "txtRate" + i);
			text_rate.gameObject.SetActive(i < dic.Count - 1);

			if (i < dic.Count - 1)
			{
				_listBarAchieve.Add(slider);
				_listBarAchieveName.Add(text_name);
				_listBarAchieveRate.Add(text_rate);
			}
		}
		
		// `configAchieveTask` is keyed by achievement ID, so this needs an entry for ID 0.
		// `SortItemFunc` returns a new list, so later re-sorts and the `Clear` in `OnInvisible`
		// leave the model's list untouched.
		_taskList = _model.configAchieveTask[0];
		_taskList = _model.SortItemFunc(_taskList);
		_gridScroll.UpdateItemCount(_taskList.Count);
	}

	protected override void OnVisible()
	{
		InitAchieveConfigData();
		UpdateTask();
		UpdateInfoView(null);
		EventManager.Regist(EventEnum.AchieveUpdate, UpdateInfoView);
	}

	protected override void OnInvisible()
	{
		EventManager.UnRegist(EventEnum.AchieveUpdate, UpdateInfoView);
		_taskList.Clear();
	}

	/// <summary>
	/// Called by the scroller with a row transform and the data index it should display.
	/// </summary>
	private void OnScrollChange(Transform trans, int index)
	{
		AchieveItem item;
		if (!_showItemDic.ContainsKey(trans))
		{
			item = new AchieveItem(trans.gameObject);
			_showItemDic.Add(trans, item);
		}
		ConfigTaskconfig info = _taskList[index];
		AchieveItem achievItem = _showItemDic[trans];
		achievItem.SetData(info);
	}

	/// <summary>
	/// 拆分的 item 顺序发生改变的时候，刷新当前类型列表
	/// </summary>
	public void UpdateView()
	{
		_taskList = _model.SortItemFunc(_taskList);
		_gridScroll.UpdateItemCount(_taskList.Count);
		_gridScroll.Reset();
	}

	/// <summary>
	/// 主页面有任务完成时，刷新当前类型任务的状态
	/// </summary>
	public void UpdateTask()
	{
		if (_taskList == null) 
		{
			return;
		}
		if (_taskList.Count <= 0)
		{
			return;
		}
		// Cached rows refresh their status before the re-sort. This path passes true to
		// `UpdateItemCount`, while `UpdateView` omits it and calls `Reset` instead.
		foreach (var item in _showItemDic)
		{
			item.Value.UpdateStatus();
		}

		_taskList = _model.SortItemFunc(_taskList);
		_gridScroll.UpdateItemCount(_taskList.Count, true);
	}

	/// <summary>
	/// 更新整体成就数据
	/// </summary>
	/// <param name="obj">Object.</param>
	public void UpdateInfoView(object obj)
	{
		// For example, 30 of 120 points gives a value of 0.25 and the text "30/120".
		_barTotal.value = (float)_model.totalGotAchieve / _model.totalTaskAchieve;
		_txtAchieveRate.text = string.Format("{0}/{1}", _model.totalGotAchieve, _model.totalTaskAchieve);

		// Slot i shows type i + 1. The loop returns at the first type with no got-points entry,
		// leaving that slot and all later slots unchanged.
		for (int i = 0; i < _listBarAchieve.Count; i++)
		{
			if (!_model.dicTotalGotAchieve.ContainsKey(i + 1))
			{
				return;
			}
			_listBarAchieveName[i].text = _model.dicAchieveName[i + 1];
			_listBarAchieve[i].value = (float)_model.dicTotalGotAchieve[i + 1] / _model.dicTaskTotalAchieve[i + 1];
			_listBarAchieveRate[i].text = string.Format("{0}/{1}", _model.dicTotalGotAchieve[i + 1], _model.dicTaskTotalAchieve[i + 1]);
		}
	}

	public override void OnDispose()
	{
	}
}
