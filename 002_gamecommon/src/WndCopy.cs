/*
 * Builds a dungeon-copy browser window: one tab button per entry in the copy model's class list,
 * and a pooled row of copy buttons for the copies of the selected tab. Selecting a tab rebuilds
 * the copy buttons and then selects a copy. Selecting a copy swaps the background art, shows an
 * optional double-reward badge, runs every copy's close operation and then the chosen copy's open
 * operation. _curTab and _curCopyIndex hold the selection: Show may seed them from a config id,
 * OnShow applies them, and OnHide resets them to the first tab and first copy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndCopy : WndBase
{
	private CopyModel _copyModel;
	/// <summary>
	/// Not filled in this window; it is only created, notified on show and hide, and disposed.
	/// </summary>
	private List<PanelBase> _panelList;
	private IconHelper _imgBg;
	private IconHelper _imgDouble;
	/// <summary>
	/// Parallel to _btnTabs, with one entry per CopyClassVo in the same order.
	/// </summary>
	private List<GameObject> _btnTabList;
	private List<ButtonHelper> _btnTabs;
	/// <summary>
	/// Index into CopyClassVoList; _curCopyIndex indexes that class's CopyList.
	/// </summary>
	private int _curTab;
	private int _curCopyIndex;
	private GridLayoutGroup _copyButtonsLayout;
	private GameObject _copyButtonTemplate;
	/// <summary>
	/// Pool of copy buttons. It grows to the largest copy count seen and never shrinks; surplus
	/// buttons are hidden rather than destroyed.
	/// </summary>
	private List<ButtonHelper> _btnCopys;

	public override void Init()
	{
		base.Init();
		_panelList = new List<PanelBase>();
		_copyModel = ModelManager.Get<CopyModel>();
		wndType = WndType.NeedBg;
	}

	protected override void InitUI()
	{
		base.InitUI();

		//点击空白处关闭界面
		_go.RaycastEnabled("CommonWnd", "mask");

		//关闭按钮
		GameObject closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
		closeBtn.RaycastEnabled();
		closeBtn.SetClickFunc(go =>
		{
			IsVisible = false;
		});

		_imgBg = new IconHelper(_go.Search<Image>("activityBg"));
		_imgDouble = new IconHelper(_go.Search<Image>("activityBg/imgDouble"));

		InitTabButtons();
		InitCopyButtons();
	}
	
	private void InitTabButtons()
	{
		//左侧分页
		GridLayoutGroup tabLayout = _go.Search<GridLayoutGroup>("tabLayout");
		// The tab count is fixed here at build time, so the tabs match the class list as it stands
		// when the UI is first built.
		int copyClassCount = _copyModel.CopyClassVoList.Count;
		GameObject btnTemplate = tabLayout.Search("btn").gameObject;
		_btnTabList = new List<GameObject>(copyClassCount);
		_btnTabs = new List<ButtonHelper>(copyClassCount);
		for (int i = 0; i < copyClassCount; i++)
		{
			int index = i;
			CopyClassVo copyClassVo = _copyModel.CopyClassVoList[i];
			GameObject btn = UnityEngine.Object.Instantiate(btnTemplate);
			ButtonHelper btnHelper = new ButtonHelper(btn);
			btn.name = "btn_" + i;
			btn.SetActive(true);
			tabLayout.AddChild(btn);
			btnHelper.SetName(copyClassVo.Name);
			btnHelper.SetNameSize(26);
			btnHelper.SetColor("FFF7D6FF","8C3A48FF","FCF8DFFF","F57E60FF");

			//为了解决编辑器里面热更新处理的Lambda参数捕获时，循环中参数索引被覆盖的问题。此处采用捕获字段的写法
			btnHelper.SetClickEvent(() =>
			{
				//当前已经是第i个页签时，不用再次处理
				if (_curTab != index)
				{
					CopyClassVo curCopyVo = _copyModel.CopyClassVoList[index];
					// A tab opens only if the player meets the lowest MinLevel among its copies.
					// For copies needing 30 and 45, a level-35 player gets in; a level-20 player
					// sees the tip with 30.
					int minLevel = curCopyVo.CopyList.Min(v => v.ActivityConfig.MinLevel);
					if (minLevel <= RoleControl.SelfData._level)
					{
						HandleTabClick(index);
					}
					else
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(330010, minLevel));
					}
				}
			});
			_btnTabs.Add(btnHelper);
			_uiTab.AddTab(btnHelper);
			_btnTabList.Add(btn);
		}
	}

	private void InitCopyButtons()
	{
		_copyButtonsLayout = _go.Search<GridLayoutGroup>("btnLayout");
		_copyButtonTemplate = _copyButtonsLayout.Search("btn").gameObject;
		_btnCopys = new List<ButtonHelper>();
	}

	private void UpdateCopyButtons()
	{
		CopyClassVo copyClassVo = _copyModel.CopyClassVoList[_curTab];
		int copyCount = copyClassVo.CopyList.Count;
		// Only the shortfall is instantiated. With 3 pooled buttons and 5 copies, 2 are added;
		// with 5 pooled and 3 copies, none are added and buttons 3 and 4 are hidden below.
		int excessCount = copyCount - _btnCopys.Count;
		if (excessCount > 0)
		{
			for (int i = 0; i < excessCount; i++)
			{
				GameObject btn = UnityEngine.Object.Instantiate(_copyButtonTemplate);
				ButtonHelper btnHelper = new ButtonHelper(btn);
				_copyButtonsLayout.AddChild(btn);
				_btnCopys.Add(btnHelper);
			}
		}

		_btnCopys.Foreach((btn, index) =>
		{
			List<CopyVo> vos = _copyModel.CopyClassVoList[_curTab].CopyList;
			if (index >= vos.Count)
			{
				btn.SetVisible(false);
				return;
			}

			btn.BasePanel.name = "btn_" + vos[index].ActivityConfig.ID;
			CopyVo vo = _copyModel.CopyClassVoList[_curTab].CopyList[index];
			btn.SetRedPointVisible(vo.CanDo() && vo.CanShowRedPoint(), 0.2f, 0.4f);
			btn.SetVisible(index < copyCount);
			if (index < copyCount)
			{
				CopyVo copyVo = copyClassVo.CopyList[index];
				btn.SetName(copyVo.ActivityConfig.Name);
				// The handler is rebound on every update, so it always targets the copy currently
				// at this index in the active tab.
				btn.SetClickEvent(() =>
				{
					// The open check runs before the level check, so a closed copy always shows
					// the open-level tip even when the player's level is too low as well.
					if (!copyVo.IsOpen(copyVo.CopyConfig.ID))
					{
						int openLevel = (int)ConfigManager.GetConfig<ConfigConstconfig>(736).ConstValue;
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1605),openLevel));
						return;
					}

					if (RoleControl.SelfData._level >= copyVo.ActivityConfig.MinLevel)
					{
						HandleCopyClick(index);
					}
					else
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(330010, copyVo.ActivityConfig.MinLevel));
					}
				});
			}
		});
	}

	private void UpdateRedPoint()
	{
		// Tab red points are refreshed for every class, but copy buttons only for the current tab,
		// since the pooled buttons show nothing else.
		_btnTabs.Foreach((btn, index) =>
		{
			CopyClassVo copyClassVo = _copyModel.CopyClassVoList[index];
			btn.SetRedPointVisible(copyClassVo.AnyCopyCanShowRed(), 0.3f, 0.3f);
		});
		_btnCopys.Foreach((btn, index) =>
		{
			List<CopyVo> vos = _copyModel.CopyClassVoList[_curTab].CopyList;
			if (index < vos.Count)
			{
				btn.SetRedPointVisible(vos[index].CanDo() && vos[index].CanShowRedPoint(), 0.2f, 0.4f);
			}
		});
	}

	private void HandleTabClick(int index, int copyIndex = 0)
	{
		// The selection is passed as "tab-copy", e.g. "2-0". A result of 1 aborts before any state
		// changes; a result of 2 runs the follow-up call after the selection is applied.
		int ret = _uiTab.CheckLuaFunc("HandleBtnClick_0", string.Format("{0}-{1}", index, copyIndex));
		if (ret == 1)
		{
			return;
		}
		_curTab = index;

		UpdateCopyButtons();
		_btnTabs.Selected(index);
		HandleCopyClick(copyIndex);
		if (ret == 2)
		{
			_uiTab.CheckLuaFunc("HandleBtnClick_2", string.Format("{0}-{1}", index, copyIndex));
		}
	}

	/// <summary>
	/// Expects index to be valid for the current tab's CopyList; the callers pass 0, a clicked
	/// button index, or a config-derived index.
	/// </summary>
	private void HandleCopyClick(int index)
	{
		_curCopyIndex = index;

		CopyVo copyVo = _copyModel.CopyClassVoList[_curTab].CopyList[index];
		_imgBg.SetIcon("ui/singlesprite_" + copyVo.CopyConfig.Picture);
		// The badge is hidden first so a badge from a previous copy does not linger. A copy-double
		// badge takes precedence over an exp-double badge.
		_imgDouble.SetVisible(false);
		CommonActivityModel commonActivityModel = ModelManager.Get<CommonActivityModel>();
		if (commonActivityModel.ShouldActivityShowCopyDouble(copyVo.ActivityConfig.ID))
		{
			_imgDouble.SetIcon("ui/commonactivity", "tyhd_25");
			_imgDouble.SetVisible(true);
		}
		else if (commonActivityModel.ShouldActivityShowExpDouble(copyVo.ActivityConfig.ID))
		{
			_imgDouble.SetIcon("ui/commonactivity", "tyhd_24");
			_imgDouble.SetVisible(true);
		}
		_btnCopys.Selected(index);

		// Closing every copy's view before opening the selected one leaves only the chosen copy's
		// content showing.
		HideAllWnd();

		GotoDoSomethingUtil.ToDo(copyVo.CopyConfig.operate);
	}
	private void HideAllWnd()//关闭所有副本相关的界面
	{
		_copyModel.CopyClassVoList.Foreach((v) =>
		{
			v.CopyList.Foreach((vo) =>
			{
				GotoDoSomethingUtil.ToDo(vo.CopyConfig.operateclose);
			});
		});
	}
	#region 事件
	//场景切换
	private void ListenSceneChange(object obj)
	{
		IsVisible = false;
	}

	private void ListenCopyRedPointUpdate(object obj)
	{
		UpdateRedPoint();
	}

	protected override void RegistEvents()
	{
		RegistEvent(EventEnum.OnDungeonIdChange, ListenSceneChange);//场景切换
		RegistEvent(EventEnum.OnCopyRedPointUpdate, ListenCopyRedPointUpdate);

	}
	#endregion

	public void Show(int dailyActivityId)
	{
		if (dailyActivityId != 0)
		{
			ConfigDungeoncopy dungeoncopyCfg = ConfigManager.GetConfig<ConfigDungeoncopy>(dailyActivityId);
			if (dungeoncopyCfg == null)
			{
				Log.LogError("##can not find dungeoncopy id = " + dailyActivityId);
			}
			else
			{
				_curTab = dungeoncopyCfg.BigSort;
				// The config sort value is treated as 1-based, so sort 1 maps to copy index 0.
				_curCopyIndex = dungeoncopyCfg.sort - 1;
			}
		}		
		IsVisible = true;
	}

	protected override void OnShow()
	{
		base.OnShow();
		_panelList.Foreach(panel => panel.OnViewShow());

		// Called directly rather than through the tab click handler, so it bypasses that handler's
		// same-tab and level checks.
		HandleTabClick(_curTab, _curCopyIndex);
		UpdateRedPoint();

		ModelManager.Get<DungeonModel>().MsgRequestRaidInfo();
    }

	protected override void OnHide()
	{
		base.OnHide();
		_panelList.Foreach(panel => panel.OnViewHide());
        
		// Resetting here makes a later Show(0) open on the first tab and first copy.
		_curTab = 0;
		_curCopyIndex = 0;
		HideAllWnd();
    }

	public override void Dispose()
	{
		base.Dispose();
		_panelList.ForeachDispose();
		_panelList.Clear();
		_imgBg.Dispose();
		_imgDouble.Dispose();
		_btnTabs.ForeachDispose();
		_btnTabs.Clear();
		_btnCopys.ForeachDispose();
		_btnCopys.Clear();
	}
}
