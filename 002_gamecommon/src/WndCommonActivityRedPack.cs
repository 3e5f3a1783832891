/*
 * Window for a server-wide shared red packet activity. SetParam takes an activity id and a
 * combine-service flag, finds that activity's data and shows the window. OnShow then asks the
 * server for the activity info and the red packet list. Both red packet update events feed
 * UpdateDynamicData. It fills the scroll view, chooses between the list, the empty placeholder and
 * the out-of-time placeholder, and starts the countdown timer. While a wallet detail window is
 * open, the list is hidden. The timer stops when this window hides.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

/// <summary>
/// 全服分享红包
/// </summary>
public class WndCommonActivityRedPack : WndBase
{
	private CommonActivityModel _commonActivityModel;
	private CommonActivityMsg _commonActivityMsg;

	private List<PanelBase> _panelList;

	private CommonActivityRedpackVo _curCommonActivityVo;
	
	private RedPackageControl _redPackageControl;
	private RedPackageModel _redPackageModel;

	// 领取红包界面
	private List<RedPacketShow> _redPakcageDataList;
	private GameObject _redPackageScrollRoot;
	private UISimpleScrollView _redPackageScrollView;
	private GameObject _redPackageItemTemplateGo;
	private GameObject _noRedPackageGo;

	private GameObject _noInTimeGo;

	private Timer _timer;
	private Text _txtTime;

	private bool _isCombineService;

	public override void Init()
	{
		base.Init();
		_panelList = new List<PanelBase>();

		_commonActivityModel = ModelManager.Get<CommonActivityModel>();
		_commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
		_redPackageControl = ControlManager.Get<RedPackageControl>();
		_redPackageModel = ModelManager.Get<RedPackageModel>();
		_timer = new Timer();
		// Three states: before StartTime it shows the time until start, before EndTime it shows
		// the time left, and after that it shows the ended text and swaps the list for the
		// out-of-time placeholder. Example: StartTime 1000 and server time 940 formats 60. The
		// callback reads _curCommonActivityVo and _txtTime, so it must not run before SetParam and
		// InitUI. In this class it is only started from UpdateDynamicData.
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
				Util.SetActiveExt(_redPackageScrollRoot, false);
				Util.SetActiveExt(_noInTimeGo, true);
			}
		}));
	}
	protected override void InitUI()
	{
		base.InitUI();
		_txtTime = _go.Search<Text>("tipTime");

		_redPackageScrollRoot = UGUITools.Find(_go, "content/scrollView");
		_redPackageItemTemplateGo = UGUITools.Find(_redPackageScrollRoot, "item");
		// The template is hidden so that only the clones made by the scroll view appear.
		Util.SetActiveExt(_redPackageItemTemplateGo, false);
		_redPackageScrollView = new UISimpleScrollView(_redPackageScrollRoot, _redPackageItemTemplateGo, typeof(RedPackageFullServer_RedPackageItem).Name, 1200, 510);
		_redPackageScrollView.SetDir(UIScrollViewScrollType.Vertical);
		_redPackageScrollView.SetItemClickCallBack(OnClickRedPackageItem);
		_redPackageScrollView.SetSpacing(20, 2);
		_noRedPackageGo = UGUITools.Find(_go, "noRedPackage");
		Util.SetActiveExt(_noRedPackageGo, false);

		_noInTimeGo = UGUITools.Find(_go, "noInTime");
		Util.SetActiveExt(_noInTimeGo, false);
	}

	/// <summary>
	/// 红包点击
	/// </summary>
	/// <param name="obj"></param>
	private void OnClickRedPackageItem(object obj)
	{
		// Clicks that do not come from a red packet row are ignored. The case split matches the
		// row's SetData: an unclaimed live packet is grabbed, while claimed or expired packets
		// only fetch their details and show a notice.
		RedPackageFullServer_RedPackageItem redPackageItem = obj as RedPackageFullServer_RedPackageItem;
		if (redPackageItem != null)
		{
			RedPacketShow dynamicData = redPackageItem.GetDynamicData();
			int finishTime = dynamicData.finish_time;
			if (finishTime == 0)
			{
				if (dynamicData.is_taken == 0)
				{
					// 抢红包
					_redPackageControl.RequestRedPackageState(dynamicData.packet_id);
				}
				else
				{
					// 领取过的红包
					_redPackageControl.RequestRedPacketDetail(dynamicData.packet_id);
					QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470007).ErrorStr);
				}
			}
			else
			{
				// 过期的红包
				_redPackageControl.RequestRedPacketDetail(dynamicData.packet_id);
				QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(470008).ErrorStr);
			}
		}
	}

	/// <summary>
	/// 更新全服派发红包的动态，以及玩家领取红包的动态
	/// </summary>
	/// <param name="obj"></param>
	private void UpdateDynamicData(object obj)
	{
		//红包动态数据
		_redPakcageDataList = _redPackageModel.FullServerRedPackageDynamicList;
		// Both update events pass through here, and obj is ignored. The model's list is reread on
		// each event and rebound as a whole, so rows always mirror the model.
		_redPackageScrollView.SetDatas(_redPakcageDataList.Cast<object>().ToList());

		// Inside the activity window, the empty placeholder shows only when the list has no
		// entries. Outside it, only the out-of-time placeholder shows.
		if(ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity, 8))
		{
			Util.SetActiveExt(_redPackageScrollRoot, true);
			Util.SetActiveExt(_noRedPackageGo, _redPakcageDataList.Count <= 0);
			Util.SetActiveExt(_noInTimeGo, false);
		}
		else
		{
			Util.SetActiveExt(_redPackageScrollRoot, false);
			Util.SetActiveExt(_noRedPackageGo, false);
			Util.SetActiveExt(_noInTimeGo, true);
		}
		_timer.Start();
	}

	private void OnWndOpen(object obj)
	{
		WndBase wnd = (WndBase)obj;
		if (wnd is WndDetaiWallet)
		{
			// Only a wallet detail window opening hides the list. obj must be a WndBase, or the
			// cast throws.
			if (_redPackageScrollRoot.activeSelf)
			{
				Util.SetActiveExt(_redPackageScrollRoot, false);
			}
		}
	}

	private void OnWndClose(object obj)
	{
		WndBase wnd = (WndBase)obj;
		if (wnd is WndDetaiWallet)
		{
			if (!_redPackageScrollRoot.activeSelf)
			{
				// The list comes back only while the activity is still running, so closing the
				// wallet does not undo the timer's ended state.
				if (ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity, 8))
				{
					Util.SetActiveExt(_redPackageScrollRoot, true);
				}
			}
		}
	}

	protected override void RegistEvents()
	{
		EventManager.Regist(EventEnum.OnFullServerRedPackageUpdate, UpdateDynamicData);
		EventManager.Regist(EventEnum.OnTakeFullServerRedPackageUpdate, UpdateDynamicData);
		EventManager.Regist(EventEnum.onWndOpen, OnWndOpen);
		EventManager.Regist(EventEnum.onWndClose, OnWndClose);
	}

	protected override void SetParam(params object[] paramlist)
	{
		base.SetParam(paramlist);

		// paramlist must hold the activity id as an int at index 0 and the combine flag as a bool
		// at index 1. First throws if no activity has that id.
		int commonActivityId = (int)paramlist[0];
		//初始化界面数据
		_isCombineService = (bool)paramlist[1];
		_curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == commonActivityId) as CommonActivityRedpackVo;

		// An already visible window reruns OnShow directly, so a new activity id still gets its
		// data requested.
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
		_commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);
		// Results come back through the events registered in RegistEvents, not as return values.
		_redPackageControl.RequestRedPacketList(GlobalDefine.FullServer_RedPackage);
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
		// Stopping the timer keeps the countdown from updating UI that is hidden.
		_timer.Stop();
		_panelList.Foreach((panel) => { panel.OnViewHide(); });
	}

	public override void Dispose()
	{
		base.Dispose();
		_panelList.ForeachDispose();
		_timer.Dispose();
		_panelList.Clear();

	}
}
