/*
 * Runs the equipment window, which has three tabbed sub-views: ViewForge, ViewStone and ViewSuit.
 * InitUI binds each sub-view and its tab widgets by index, so one index means the same tab in
 * every list. Open stores a requested tab, a second-level index and a payload. OnShow registers
 * events and calls HandleTabChange, which checks the level gate, hands the pending values to the
 * chosen sub-view and restyles the tabs. The registered events only set a dirty flag, and Update
 * turns that flag into at most one red-dot refresh every 0.5 s. OnHide unregisters the events and
 * resets the pending state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndEquip : WndBase
{
	#region ATTRIBUT_FORMAT
	/// <summary>
	/// Built lazily on first read of ATTRIBUT_FORMAT and reused afterwards.
	/// </summary>
	private static string _attributeFmt;

	public static string ATTRIBUT_FORMAT
	{
		get
		{
			if (_attributeFmt == null)
			{
				// {0} takes an attribute name and {1} takes a bonus, which is wrapped in a
				// rich-text colour tag taken from a ColorUtil palette entry; string.Format(fmt,
				// "Atk", 50) yields "Atk  <color=#…>+50</color>".
				_attributeFmt = "{0}  <color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[14]) + ">+{1}</color>";
			}
			return _attributeFmt;
		}
	}
	#endregion

	private List<EquipSubView> _subViews;
	private List<ButtonHelper> _tabBtns;
	private List<GameObject> _tabSelectGoList;
	private List<Text> _tabTexList = new List<Text>();
	private List<Outline> _tabOutlineList = new List<Outline>();
	/// <summary>
	/// Holds one tip object per tab, in the same order as _subViews; OnUpdateTabTip toggles them.
	/// </summary>
	private List<GameObject> _tabTipGoList; // 红点
	private List<string> _titleStrList = new List<string>();
	private UnityEngine.UI.Button _btnClose;
	/// <summary>
	/// Tab shown by the next OnShow. Open sets it, and OnHide resets it to 0.
	/// </summary>
	private int _tabIndex = 0;
	/// <summary>
	/// Pending second-level index. HandleTabChange passes it to the selected sub-view once and then
	/// clears it; 0 means nothing is pending.
	/// </summary>
	private int _subIndex = 0;
	/// <summary>
	/// Pending payload from Open. Only the sub-view selected by the next successful HandleTabChange
	/// receives it, and it is then cleared.
	/// </summary>
	private System.Object _data;

	private UnityEngine.UI.Text _titleText;
	private UnityEngine.UI.Image _imgTitle;
	private List<string> _titleImgNameList; // 主tab列表
	private EquipControl _equipControl;
	private EquipModel _equipModel;
	/// <summary>
	/// Dirty flag set by the registered events and by OnShow, and consumed by Update.
	/// </summary>
	private bool _needUpdate = false;
	/// <summary>
	/// Countdown to the next tip check. Because it starts at 0, the first visible Update checks at
	/// once.
	/// </summary>
	private float _checkDetailTime = 0;
	/// <summary>
	/// Interval in seconds between tip checks.
	/// </summary>
	private float _checkTime = 0.5f;
	public override void Init()
	{
		base.Init();
		_disposeOnSceneDispose = false;
		wndType = WndType.NeedBg;
		_equipControl = ControlManager.Get<EquipControl>();
		_equipModel = ModelManager.Get<EquipModel>();
		// Registers "ui/arttitle" as a dependency; HandleTabChange loads the tab title sprites
		// from that bundle.
		DependentList.Add("ui/arttitle");
	}
	protected override void InitUI()
	{
		_subViews = new List<EquipSubView>();
		// The order of this list fixes the tab indices 0, 1 and 2. It must match uiPath,
		// _titleImgNameList, the "toggles/tab{i}" children, GetTabLevelLimit and the tip indices
		// in OnUpdateTabTip.
		_subViews.Add(new ViewForge(null));
		_subViews.Add(new ViewStone(null));
		_subViews.Add(new ViewSuit(null));

		_titleStrList.Add(LanguageManager.GetWord(1000710));
		_titleStrList.Add(LanguageManager.GetWord(1000711));
		_titleStrList.Add(LanguageManager.GetWord(1000712));

		_titleImgNameList = new List<string>() { "duanzao", "baoshi", "taozhuang" };
		string[] uiPath = new string[] { "ViewForge", "ViewStone", "ViewSuit" };
		for (int i = 0; i < _subViews.Count; i++)
		{
			GameObject go = GetGameObject(uiPath[i]);
			// Each sub-view root starts inactive; HandleTabChange then sets isActive so that one
			// view is selected.
			go.SetActive(false);
			_subViews[i].gameObject = go;
		}

		_tabBtns = new List<ButtonHelper>();
		_tabSelectGoList = new List<GameObject>();
		_tabTipGoList = new List<GameObject>();
		for (int i = 0; i < _subViews.Count; i++)
		{
			GameObject btn = GetGameObject("toggles/tab" + i);
			ButtonHelper helper = new ButtonHelper(btn);
			// Copies the loop variable so each click closure captures its own tab index instead of
			// the final value of i.
			int index = i;
			helper.SetClickEvent(delegate ()
			{
				HandleTabChange(index);
			});
			_tabBtns.Add(helper);
			_uiTab.AddTab(helper);

			GameObject selectGo = GetGameObject("toggles/tab" + i + "/Select");
			_tabSelectGoList.Add(selectGo);

			GameObject tipGo = GetGameObject("toggles/tab" + i + "/tip");
			_tabTipGoList.Add(tipGo);

			// The label Text and its Outline sit on the same child, and HandleTabChange recolours
			// both together.
			string path = $"toggles/tab{i}/Text";
			Text txt = UGUITools.GetComponent<UnityEngine.UI.Text>(_go, path);
			_tabTexList.Add(txt);
			var ol = UGUITools.GetComponent<UnityEngine.UI.Outline>(_go, path);
			_tabOutlineList.Add(ol);

		}

		_btnClose = GetComponent<UnityEngine.UI.Button>("CommonCloseBtn");
		_btnClose.onClick.AddListener(OnClickCloseBtn);

		_titleText = UGUITools.GetComponent<UnityEngine.UI.Text>(GetGameObject("CommonWnd"), "titleText");
		_imgTitle = UGUITools.GetComponent<UnityEngine.UI.Image>(GetGameObject("CommonWnd"), "imgTitle");
	}

	protected void UpdateNeedUpdateFlag(System.Object obj)
	{
		// Events only mark the window dirty. The expensive model checks wait for Update, so a
		// burst of events leads to one recompute per interval.
		_needUpdate = true;
	}

	protected void OnUpdateTabTip()
	{
		// Every check is stored in a local before it is ORed, so all model queries run on every
		// refresh. Tab 0 lights if any of the six forge checks pass, tab 1 if any of the five
		// stone checks pass, and tab 2 on the suit check.
		bool canStreng = _equipModel.IsCanStreng();
		bool canRefine = _equipModel.IsCanRefine();
		bool canAdvance = _equipModel.IsCanAdvance();
		bool canUpstar = _equipModel.IsCanUpStar();
		bool canBuildSoul = _equipModel.IsCanBuildSoul();
		bool canRefineSoul = _equipModel.IsCanRefineSoul();
		bool btn = canStreng || canRefine || canAdvance || canUpstar || canBuildSoul || canRefineSoul;
		Util.SetActiveExt(_tabTipGoList[0], btn);

		bool canInlayStone = _equipModel.IsCanInlayStone();
		bool canUpgradeStone = _equipModel.IsCanUpgradeStone();
		bool canRefineStone = _equipModel.IsCanRefineStone();
		bool canInlayTattooStone = _equipModel.IsCanInlayTattooStone();
		bool canUpgradeTattooStone = _equipModel.IsCanUpgradeTattooStone();
		bool stoneCheck = canInlayStone || canUpgradeStone || canRefineStone || canInlayTattooStone || canUpgradeTattooStone;
		Util.SetActiveExt(_tabTipGoList[1], stoneCheck);

		bool suitCheck = _equipModel.IsCanForgeSuit();
		Util.SetActiveExt(_tabTipGoList[2], suitCheck);
	}

	private void AddEvent()
	{
		// Each Regist here needs a matching UnRegist with the same handler in RemoveEvent,
		// otherwise the handler stays subscribed after the window hides.
		EventManager.Regist( EventEnum.bagUpdate, UpdateNeedUpdateFlag );
		EventManager.Regist( EventEnum.StoneInlayOrUpgrade, UpdateNeedUpdateFlag );
		EventManager.Regist( EventEnum.EquipInfoChange, UpdateNeedUpdateFlag );
		EventManager.Regist( EventEnum.MoneyUpdate, UpdateNeedUpdateFlag );
		EventManager.Regist( EventEnum.EquipGridUpdate, UpdateNeedUpdateFlag );
		EventManager.Regist( EventEnum.OnGetSoulTowerInfo, UpdateNeedUpdateFlag );
	}

	private void RemoveEvent()
	{
		EventManager.UnRegist( EventEnum.bagUpdate, UpdateNeedUpdateFlag );
		EventManager.UnRegist( EventEnum.StoneInlayOrUpgrade, UpdateNeedUpdateFlag );
		EventManager.UnRegist( EventEnum.EquipInfoChange, UpdateNeedUpdateFlag );
		EventManager.UnRegist( EventEnum.MoneyUpdate, UpdateNeedUpdateFlag );
		EventManager.UnRegist( EventEnum.EquipGridUpdate, UpdateNeedUpdateFlag );
		EventManager.UnRegist( EventEnum.OnGetSoulTowerInfo, UpdateNeedUpdateFlag );
	}

	public override void Update()
	{
		// A hidden window does no polling. A flag set while hidden stays set and is handled once
		// the window is visible again.
		if (!IsVisible)
		{
			return;
		}

		// With deltaTime near 0.016, the 0.5 s countdown reaches zero after about 32 frames, then
		// resets; tips therefore refresh at most twice a second.
		_checkDetailTime -= Time.deltaTime;
		if (_checkDetailTime <= 0)
		{
			_checkDetailTime = _checkTime;

			if (_needUpdate)
			{
				_needUpdate = false;
				OnUpdateTabTip();
			}
		}
	}

	protected override void OnShow()
	{
		AddEvent();
		EquipMaterialInfo.Start();
		// A negative stored index is clamped to the first tab.
		if (_tabIndex < 0)
		{
			_tabIndex = 0;
		}

		// OnShow passes _tabIndex to HandleTabChange, which consumes the _subIndex and _data
		// stored by Open.
		HandleTabChange(_tabIndex);

		// Forces a tip recompute on the first eligible Update after showing.
		_needUpdate = true;
	}

	protected override void OnHide()
	{
		RemoveEvent();
		EquipMaterialInfo.Clear();
		base.OnHide();
		// Deactivates every sub-view so none stays selected while the window is hidden.
		for (int i = 0; i < _subViews.Count; i++)
		{
			_subViews[i].isActive = false;
		}

		_tabIndex = 0;
		#region V2.20锻造界面bug 缓存数据可能切换界面
		// Drops any unconsumed payload so it cannot reach a different tab on a later show.
		_data = null;
		#endregion

		// Releases the role model held by the first forge panel.
		DisposeUIModel();
	}

	private void OnClickCloseBtn()
	{
		this.IsVisible = false;
	}

	/// <summary>
	/// Maps a tab index to its function's level requirement. Any other index leaves levelLimit at
	/// 0, which means no limit.
	/// </summary>
	private int GetTabLevelLimit(int index)
	{
		int levelLimit = 0;
		if (index == 0)
		{
			EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Streng, out levelLimit);
		}
		else if (index == 1)
		{
			EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_StoneInlay, out levelLimit);
		}
		else if (index == 2)
		{
			EquipUtil.GetEquipFuncLevelLimit(EquipUtil.Equip_Suit, out levelLimit);
		}

		return levelLimit;
	}

	private void HandleTabChange(int index)
	{
		// ScriptsLua开始
		int code = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
		// The Lua hook can take over. Code 1 cancels the switch, code 2 runs the
		// "HandleTabChangeed" hook after the switch, and any other code switches with no
		// post-hook.
		if (code == 1)
		{
			return;
		}
		// ScriptsLua结束

		int roleLevel = RoleControl.SelfData._level;
		int needLevel = GetTabLevelLimit(index);
		// Example: a level 30 role asking for a tab that needs 40 sees the message with 40. The
		// current tab is kept, and pending _data and _subIndex stay stored.
		if (roleLevel < needLevel)
		{
			QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), needLevel)); // 等级不够
			return;
		}

		_tabIndex = index;
		_tabBtns.Selected(_tabIndex);

		// The pending payload goes only to the newly selected sub-view.
		if (_data != null)
		{
			_subViews[_tabIndex]._data = _data;
			_data = null;
		}

		if (_subIndex != 0)
		{
			_subViews[_tabIndex]._subIndex = _subIndex;
			_subIndex = 0;
		}

		// One pass keeps the select mark, isActive, label colour and outline colour in step for
		// every tab.
		for (int i = 0; i < _subViews.Count; i++)
		{
			Util.SetActiveExt(_tabSelectGoList[i], i == _tabIndex);
			_subViews[i].isActive = i == _tabIndex;

			if (_tabIndex == i)
			{
				_tabTexList[i].color = GlobalDefine.Selected_Color;
				_tabOutlineList[i].effectColor = GlobalDefine.Selected_Border_Color;
			}
			else
			{
				_tabTexList[i].color = GlobalDefine.Normal_Color;
				_tabOutlineList[i].effectColor = GlobalDefine.Normal_Border_Color;
			}
		}

		// The title image is chosen by tab index from the names in _titleImgNameList.
		Sprite sprite = ResourceManager.GetAsset("ui/arttitle", _titleImgNameList[_tabIndex]) as Sprite;
		UGUITools.SetSprite(_imgTitle, sprite);

		// ScriptsLua开始
		if (code == 2)
		{
			code = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
		}
		// ScriptsLua结束
	}

	/// <summary>
	/// Open 方法会自动设置选中到指定的子面板。每个子面板有可能需要的数据是不相同的，同一时间只会有一个子panel收到有效数据
	/// </summary>
	/// <param name="tabIndex"></param>
	/// <param name="subIndex"></param>
	/// <param name="data"></param>
	public void Open(int tabIndex, int subIndex = 0, System.Object data = null)
	{
		// Open checks the level gate itself, so a locked tab never makes the window visible or
		// stores the request.
		int roleLevel = RoleControl.SelfData._level;
		int needLevel = GetTabLevelLimit(tabIndex);
		if (roleLevel < needLevel)
		{
			QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), needLevel)); // 等级不够
			return;
		}

		this._tabIndex = tabIndex;
		_subIndex = subIndex;
		this._data = data;
		this.IsVisible = true;
	}

	public override void ClearOnChangeRole()
	{
		base.ClearOnChangeRole();
	}

	#region 子界面数据GET方法
	public EquipSubView GetSubView(int firstTab, int secondTab)
	{
		// Returns null only when no sub-views exist. If the top-level view has no children, that
		// view is returned and secondTab is ignored; otherwise its child at secondTab is returned.
		EquipSubView target = null;
		if (_subViews.Count == 0)
		{
			return target;
		}

		var fitstSubView = _subViews[firstTab];
		if (fitstSubView._subViewList.Count == 0)
		{
			target = fitstSubView;
		}
		else
		{
			target = fitstSubView._subViewList[secondTab];
		}
		return target;
	}

	public bool IsPanelVisible(int firstTab, int secondTab)
	{
		var target = GetSubView(firstTab, secondTab);
		// A view counts as visible only if it exists and is marked active.
		return target != null && target.isActive;
	}
	#endregion

	#region 锻造界面对应角色模型(不是同个窗口只是依附窗口)
	private void DisposeUIModel()
	{
		// Tab 0, child 0 is taken to be the EquipStrengPanel that owns the model.
		var subView = GetSubView(0, 0);
		EquipStrengPanel forgeView = subView as EquipStrengPanel;
		forgeView.DisposeUIModel();
	}
	#endregion

	public override void Dispose()
	{
		// Each sub-view gets OnDispose before the lists are cleared, and base.Dispose runs last.
		for (int i = 0; i < _subViews.Count; i++)
		{
			_subViews[i].OnDispose();
		}
		_subViews.Clear();
		_tabTipGoList.Clear();
		_titleStrList.Clear();
		_tabOutlineList.Clear();
		_tabTexList.Clear();

		_tabBtns.ForeachDispose();
		_tabBtns.Clear();
		_tabSelectGoList.Clear();

		base.Dispose();
	}
}
