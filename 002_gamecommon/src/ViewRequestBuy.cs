/*
 * Hosts the request-buy screen: two tabs, each bound to a sub-panel, with a red dot per tab and a
 * money display. InitView builds parallel collections in which sub-panel, tab button and red dot
 * share the same index, so tab 0 drives the list panel and tab 1 drives the operate panel. Showing
 * the view registers the money and red-dot events, selects tab 0 and refreshes both displays.
 * Hiding it unregisters those events, resets the tab index and deactivates every sub-panel.
 */
using System;
using System.Collections.Generic;
using Game;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class ViewRequestBuy : BaseStallNewView
{
	private int _tabIndex;

	private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();

	private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();

	private List<GameObject> _subGoList = new List<GameObject>();

	private List<BaseSubView> _subViewList = new List<BaseSubView>();

	private Text _moneyText;

	public ViewRequestBuy(GameObject go)
		: base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		string[] panelNames = new string[2] { "requestBuyListPanel", "requestBuyOperatePanel" };
		for (int i = 0; i < panelNames.Length; i++)
		{
			GameObject panelGo = UGUITools.Find(_gameObject, panelNames[i]);
			// Panels start hidden; HandleTabChange is what activates one.
			panelGo.SetActiveExt(false);
			_subGoList.Add(panelGo);
			BaseSubView baseSubView = null;
			if (panelNames[i].Equals("requestBuyListPanel"))
			{
				baseSubView = new RequestBuyListPanel(null);
			}
			else if (panelNames[i].Equals("requestBuyOperatePanel"))
			{
				baseSubView = new RequestBuyOperatePanel(null);
			}
			baseSubView.gameObject = panelGo;
			_subViewList.Add(baseSubView);
		}
		string[] tabNames = new string[2]
		{
			LanguageManager.GetWord(1002211),
			LanguageManager.GetWord(1002212)
		};
		for (int k = 0; k < tabNames.Length; k++)
		{
			// Copies the loop counter so each click delegate captures its own tab index instead of
			// the shared loop variable.
			int index = k;
			GameObject tabBtnGo = UGUITools.Find(_gameObject, "toggles/btn" + k);
			ButtonHelper buttonHelper = new ButtonHelper(tabBtnGo);
			buttonHelper.SetName(tabNames[k]);
			buttonHelper.SetClickEvent(delegate
			{
				// Clicks on the tab already shown are ignored. Otherwise the tab opens only when
				// the player's level reaches its limit, and a tip formatted with that limit is
				// shown instead.
				if (_tabIndex != index)
				{
					int tabLevelLimit = GetTabLevelLimit(index);
					if (tabLevelLimit <= RoleControl.SelfData._level)
					{
						HandleTabChange(index);
					}
					else
					{
						QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), tabLevelLimit));
					}
				}
			});
			_tabBtns.Add(buttonHelper);
			GameObject redDot = UGUITools.Find(tabBtnGo, "tip");
			redDot.SetActiveExt(false);
			_tabRedDotDic.Add(k, redDot);
		}
		_moneyText = UGUITools.GetComponent<Text>(_gameObject, "moneyPanel/txt/money");
		UIButton.Get(UGUITools.Find(_gameObject, "moneyPanel/btnGold"))._onClick = delegate
		{
			ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
		};
	}

	private int GetTabLevelLimit(int tabIndex)
	{
		int result = 0;
		return result;
	}

	private void HandleTabChange(int index)
	{
		// Negative indices are ignored. Otherwise only the sub-panel at the tab's index is made
		// active and every other one inactive.
		if (index >= 0)
		{
			_tabIndex = index;
			_tabBtns.Selected(_tabIndex);
			for (int i = 0; i < _subViewList.Count; i++)
			{
				if (i == _tabIndex)
				{
					_subViewList[i].isActive = true;
				}
				else
				{
					_subViewList[i].isActive = false;
				}
			}
		}
	}

	private void UpdateMoney(object obj)
	{
		_moneyText.text = ModelManager.Get<BagModel>().OwnMoney(1).ToString();
	}

	private void AddListener()
	{
		EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoney);
		EventManager.Regist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, UpdateRedDot);
		EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateRedDot);
	}

	private void RemoveListener()
	{
		EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoney);
		EventManager.UnRegist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, UpdateRedDot);
		EventManager.UnRegist(EventEnum.OnChangeMyLevel, UpdateRedDot);
	}

	private void UpdateRedDot(object obj = null)
	{
		bool showListTabDot = ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTip();
		// Red dot 0 belongs to the list tab and red dot 1 to the operate tab, matching the order
		// set up in InitView.
		_tabRedDotDic[0].SetActiveExt(showListTabDot);
		bool showOperateTabDot = ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTipEx();
		_tabRedDotDic[1].SetActiveExt(showOperateTabDot);
	}

	protected override void OnVisible()
	{
		// Listeners are added here and removed in OnInvisible, so they stay paired across show and
		// hide.
		AddListener();
		HandleTabChange(0);
		UpdateRedDot();
		UpdateMoney(null);
	}

	protected override void OnInvisible()
	{
		base.OnHide();
		RemoveListener();
		// Setting -1 means no tab counts as current while hidden, so the tab filter in the click
		// handler cannot block the next selection.
		_tabIndex = -1;
		for (int i = 0; i < _subViewList.Count; i++)
		{
			_subViewList[i].isActive = false;
		}
	}

	public override void OnDispose()
	{
		base.OnDispose();
		for (int i = 0; i < _subViewList.Count; i++)
		{
			_subViewList[i].OnDispose();
		}
		_subViewList.Clear();
		for (int j = 0; j < _tabBtns.Count; j++)
		{
			_tabBtns[j].Dispose();
		}
		_tabBtns.Clear();
		_tabRedDotDic.Clear();
	}
}
