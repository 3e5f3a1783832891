/*
 * Window for a red packet ranking activity. It shows the rank reward tiers in a recycled grid, the
 * player's own rank, the number of packets sent, a countdown, and a send button that turns gray
 * when the bag holds no packets of that kind. SetParam picks the activity data, and OnShow draws
 * it at once and then asks for fresh activity and ranking data. Activity update events reload that
 * data from the model by id and redraw it. Ranking updates redraw it, and bag updates only re-gray
 * the button. Grid rows are built lazily and cached per transform, and each row shows one reward
 * tier.
 */
using game_common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Linq;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;

/// <summary>
/// 红包排行活动界面，
/// 显示排名奖励列表
/// </summary>
public class WndCommonActivityRedPackRank : WndBase
{
	private CommonActivityModel _commonActivityModel;
	private CommonActivityMsg _commonActivityMsg;

	private List<PanelBase> _panelList;

	private CommonActivityRedpackRankVo _curCommonActivityVo;


	#region 分享红包

	private Timer _timer;

	//排名奖励列表
	private GridScroller _gridScroller;
	private Dictionary<Transform, RewardItem> _showItemDic;

	//起始倒计时
	private Text _txtTime;
	//活动信息
	private Text _txtTip;
	//当前排名
	private Text _txtRank;
	//今日已使用的数量
	private Text _txtSendNum;
	//发红包按钮
	private ButtonHelper _btnSend;
	//排名按钮
	private ButtonHelper _btnRank;

	private bool _isCombineService;


	/// <summary>
	/// One grid row: a tier's condition text and up to five reward icons. It is reused for
	/// whichever tier index the grid gives it.
	/// </summary>
	private class RewardItem : BaseItemView, IDisposable
	{
		//描述
		private Text _txtDes;
		//奖励
		private List<IconHelper> _rewardList;

		public RewardItem(GameObject go, ScrollRect scrollRect = null) :
			base(go, scrollRect)
		{
			InitView();
		}

		protected override void InitView()
		{
			base.InitView();

			//描述
			_txtDes = _go.Search<Text>("txtCondition");
			//奖励列表
			_rewardList = new List<IconHelper>();
			// The slot count is fixed at five. Reward lists longer than that show only their first
			// five entries.
			for (int i = 0; i < 5; i++)
			{
				GameObject itemGo = _go.Search("rewards/item" + (i + 1));
				IconHelper iconGo = new IconHelper(itemGo);
				_rewardList.Add(iconGo);
			}
		}

		public void SetData(CommonActivityRedpackRankVo vo, int i)
		{
			ConfigCommonactivityrank data = vo.ConfigList[i];
			_txtDes.text = data.Desc;
			// ItemList is parsed into rows. Each row's first value is looked up as an item config
			// and its second value is shown as the count. Example: three parsed rows show slots 0
			// to 2 and hide slots 3 and 4.
			List<List<int>> rewardList = StringUtil.FormatStr2Int2D(data.ItemList, null);
			var rewardCount = rewardList.Count;

			_rewardList.Foreach((v, index) =>
			{
				// Hidden slots skip all setup, so they keep whatever they last displayed until
				// they are shown again.
				v.SetVisible(index < rewardCount);
				if (index < rewardCount)
				{
					List<int> rewardData = rewardList[index];
					ConfigItemBase cib = ConfigManager.GetConfig<ConfigItemBase>(rewardData[0]);
					if (string.IsNullOrEmpty(cib.Folder))
					{
						v.SetIcon(cib.Icon);
					}
					else
					{
						v.SetIcon(cib.Folder, cib.Icon);
					}
					v.SetNum(rewardData[1], 24, "fefefe", "000000", TextAnchor.MiddleRight);
					// A count of exactly 1 hides the number.
					v.SetNumVisible(rewardData[1] > 1);
					v.SetQuality(cib.Quality);
					// Star count comes from ExtendAttrNum for equipment, from StarNum for holy
					// equipment, and is 0 otherwise.
					if (cib is ConfigItemequip)
					{
						v.SetStartNum((cib as ConfigItemequip).ExtendAttrNum);
					}
					else if (cib is ConfigItemholyequip)
					{
						v.SetStartNum((cib as ConfigItemholyequip).StarNum);
					}
					else
					{
						v.SetStartNum(0);
					}
					v.SetClickEvent((GameObject go) =>
					{
						ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]), ItemMenuType.None, TipCloseOptions.Out);
					});
				}
			});
		}

		public override void Dispose()
		{
			_rewardList.ForeachDispose();
			_rewardList.Clear();
		}
	}

	#endregion


	public override void Init()
	{
		base.Init();
		_panelList = new List<PanelBase>();

		_commonActivityModel = ModelManager.Get<CommonActivityModel>();
		_commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
		_timer = new Timer();
		// Same three countdown states as the shared red packet window. Here, though, the ended
		// state only changes the text. The callback reads _curCommonActivityVo, so it is started
		// only from UpdateRedPackRankInfo.
		_timer.Set(1, new System.Action<int>((i) =>
		{
			var serverTime = Util.GetServerTime();
			if (serverTime < _curCommonActivityVo.StartTime)
			{
				_txtTime.text = string.Format(LanguageManager.GetWord(1000489), Util.FormatTime(_curCommonActivityVo.StartTime - serverTime, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
			}
			else if (serverTime < _curCommonActivityVo.EndTime)
			{
				_txtTime.text = string.Format(LanguageManager.GetWord(1000491), Util.FormatTime(_curCommonActivityVo.EndTime - serverTime, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));
			}
			else
			{
				_txtTime.text = LanguageManager.GetWord(1000493);
			}
		}));
	}
	protected override void InitUI()
	{
		base.InitUI();

		//起始倒计时
		_txtTime = _go.Search<Text>("tipTime");
		//活动信息
		_txtTip = _go.Search<Text>("tip");
		//当前排名
		_txtRank = _go.Search<Text>("rank");
		//今日已使用的数量
		_txtSendNum = _go.Search<Text>("num");
		//发红包按钮
		_btnSend = new ButtonHelper(_go.Search("btnSend"));
		//排名按钮
		_btnRank = new ButtonHelper(_go.Search("btnRank"));


		_btnSend.SetClickEvent(() =>
		{
			ControlManager.Get<RedPackageControl>().SendRedPackage(GlobalDefine.All_RedPackage);
		});

		_btnRank.SetClickEvent(() =>
		{
			// Info.Data1 is converted to an int and used as the ranking id. The same conversion
			// feeds GetSelfRankingListInfo and ReqRankListInfo, so all three refer to one ranking.
			UIManager.Instance.GetWndIntance<WndOpenServicesRank>().Show(Convert.ToInt32(_curCommonActivityVo.Info.Data1));
		});


		//列表以及item的初始化
		_showItemDic = new Dictionary<Transform, RewardItem>();
		var scrollObj = _go.Search("ScrollView");
		scrollObj.RaycastEnabled();
		// The scroller is added at runtime. Its prefab and grid must be assigned before Init binds
		// OnScrollChange.
		_gridScroller = scrollObj.AddComponent<GridScroller>();
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = scrollObj.SearchIncludeChildren("item");
		_gridScroller._grid = scrollObj.Search<RectTransform>("grid");
		_gridScroller.Init(OnScrollChange);
	}

	#region 分享红包列表

	/// <summary>
	/// The grid recycles row transforms. Each transform gets one RewardItem the first time it
	/// appears, and that item is then refilled with the tier at index.
	/// </summary>
	private void OnScrollChange(Transform trans, int index)
	{
		RewardItem item;
		if (!_showItemDic.ContainsKey(trans))
		{
			item = new RewardItem(trans.gameObject);
			_showItemDic.Add(trans, item);
		}
		var itemView = _showItemDic[trans];
		itemView.SetData(_curCommonActivityVo, index);
	}

	private void UpdateRedPackRankInfo()
	{
		_txtTip.text = string.Format(_curCommonActivityVo.Info.Tips, _curCommonActivityVo.SendNum);
		// The grid's item count follows ConfigList, so OnScrollChange indexes only within that
		// list.
		_gridScroller.UpdateItemCount(_curCommonActivityVo.ConfigList.Count, true);

		//当前排名
		RankingListInfo info = ModelManager.Get<RankModel>().GetSelfRankingListInfo(Convert.ToInt32(_curCommonActivityVo.Info.Data1));
		// position is zero-based, and a negative value means unranked and shows a fixed word
		// instead. Example: position 0 shows "1".
		_txtRank.text = info.position >= 0 ? (info.position + 1).ToString() : LanguageManager.GetWord(1001479);
		//当前已使用次数
		_txtSendNum.text = _curCommonActivityVo.SendNum.ToString();

		//背包红包个数
		ListenBagUpdate(null);

		_timer.Start();
	}


	private void ListenCommonActivityDetailUpdate(object obj)
	{
		// The activity data is fetched again by the current id, so the window holds the model's
		// latest object. First throws if that id is no longer listed.
		_curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _curCommonActivityVo.Id) as CommonActivityRedpackRankVo;
		UpdateRedPackRankInfo();
	}
	private void ListenBagUpdate(object obj)
	{
		// The button is grayed when the bag holds zero or fewer All_RedPackage packets.
		_btnSend.SetGray(ModelManager.Get<RedPackageModel>().GetRedPackageNum(GlobalDefine.All_RedPackage) <= 0);
	}
	private void ListenRankInfoUpdate(object obj)
	{
		UpdateRedPackRankInfo();
	}
	#endregion

	protected override void RegistEvents()
	{
		//监听活动信息
		RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityDetailUpdate);
		//监听活动信息
		RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
		//监听排行榜信息
		RegistEvent(EventEnum.OnRankInfoUpdate, ListenRankInfoUpdate);


		RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
	}

	protected override void SetParam(params object[] paramlist)
	{
		base.SetParam(paramlist);

		int commonActivityId = (int)paramlist[0];
		//初始化界面数据
		_isCombineService = (bool)paramlist[1];
		// Looks in the common or the combine activity list; First throws on a missing id.
		_curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == commonActivityId) as CommonActivityRedpackRankVo;

		// An already visible window reruns OnShow, so the new activity is drawn and requested.
		if (IsVisible)
		{
			OnShow();
		}
		else
		{
			IsVisible = true;
		}
	}

	protected override void OnShow()
	{
		base.OnShow();
		_panelList.Foreach((panel) => { panel.OnViewShow(); });
		// Draws the cached activity data right away. The two requests that follow refresh it
		// through the activity and ranking events.
		UpdateRedPackRankInfo();
		_commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);
		ModelManager.Get<RankModel>().ReqRankListInfo(RoleControl.SelfPlayerID, Convert.ToInt32(_curCommonActivityVo.Info.Data1));
	}

	protected override void OnEndShow()
	{
		base.OnEndShow();
		// 设置层级
		sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
	}

	protected override void OnHide()
	{
		base.OnHide();
		_panelList.Foreach((panel) => { panel.OnViewHide(); });

		//停止计时器
		_timer.Stop();
	}

	public override void Dispose()
	{
		base.Dispose();
		_timer.Dispose();
		_panelList.ForeachDispose();
		_panelList.Clear();

		// Cached rows dispose their reward icon helpers.
		_showItemDic.Values.ForeachDispose();
		_showItemDic.Clear();
		_btnRank.Dispose();
		_btnSend.Dispose();
	}
}
