/*
 * Hosts a tabbed container for the currently showing common or combine activities. It shows a row
 * of buttons, a time and description header, and one sub-window per activity, looked up by the
 * activity's window name. Show stores the mode and an optional forced type, and then becoming
 * visible leads to OnShow, which requests fresh activity info, and OnEndShow, which builds the
 * buttons and selects an activity. Most methods first call a Lua hook: a result of 1 skips the C#
 * body, and 2 runs it and then calls the matching follow-up hook. Sub-windows opened so far are
 * kept so that only one is visible at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using Object = UnityEngine.Object;

public class WndCommonActivity : WndBase
{
    private CommonActivityModel _commonActivityModel;
    /// <summary>
    /// Every sub-window opened during this window's life; all of them are hidden before a new one
    /// is configured, and again in OnHide.
    /// </summary>
    private List<WndBase> _wndList;

    private Text _txtTime;
    private Text _txtDes;
    private IconHelper _imgActivity;
    private IconHelper _imgActivityDes;

    private GameObject _imgBg;

    /// <summary>
    /// ID of the selected activity; a button click on this same ID is ignored so the panel is not
    /// reopened.
    /// </summary>
    private int _curCommonActivityId;

    private RectTransform _rtContent;
    private GridLayoutGroup _btnLayout;
    private GameObject _btnTemplate;
    private List<ButtonHelper> _btnList;

    private List<CommonActivityVo> _commonActivityList;

    /// <summary>
    /// Set by Show and reset in OnHide, so each Show call must pass the mode and type again; a type
    /// of 0 means no forced selection.
    /// </summary>
    private bool _isCombineService;
    private int _forceCommonActivityType;

    public override void Init()
    {
        base.Init();
        _wndList = new List<WndBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.SetClickFunc(go =>
        {
            // Closing is ignored while the new year effect plays; HandleBtnClick checks the same
            // flag.
            if (!CommonActivityModel.IsPlayingNewYearEffect)
                IsVisible = false;
        });
        InitBtnList();
        _txtTime = _go.Search<Text>("time");
        _txtDes = _go.Search<Text>("des");
        _imgActivity = new IconHelper(_go.Search<Image>("kanbanniang"));
        _imgActivityDes = new IconHelper(_go.Search<Image>("kanbanniangtip"));
        _imgBg = _go.Search("CommonWnd/bg/bg");
    }

    private void InitBtnList()
    {
        _btnList = new List<ButtonHelper>();
        _btnLayout = _go.Search<GridLayoutGroup>("btnLayout/grid");
        _rtContent = _btnLayout.Search<RectTransform>();
        // Template that is cloned whenever the list needs more buttons than already exist.
        _btnTemplate = _btnLayout.gameObject.Search("btn");
    }

    private void UpdateBtnList()
    {
		int luaResult = _uiTab.CheckLuaFunc("UpdateBtnList_0");
		if(luaResult == 1)
		{
			return;
		}
		
        // Buttons are reused: all are hidden first and then one is shown per activity, so extra
        // buttons left from a longer earlier list stay hidden.
        _btnList.Foreach(v =>
        {
            v.SetVisible(false);
        });

        for (int i = 0; i < _commonActivityList.Count; i++)
        {
            if (i >= _btnList.Count)
            {
                GameObject go = Object.Instantiate(_btnTemplate);
                ButtonHelper btn = new ButtonHelper(go);
                _btnList.Add(btn);
                _btnLayout.AddChild(go);
                _uiTab.AddTab(btn);
            }

            // Copied so that each click closure captures its own index rather than the shared loop
            // variable.
            int index = i;
            ButtonHelper curBtn = _btnList[index];
            curBtn.BasePanel.name = "btn" + index;
            curBtn.SetName(_commonActivityList[i].Info.Name);
            // The red point shows when any reward can be claimed or the activity asks for one.
            curBtn.SetRedPointVisible(_commonActivityList[i].AnyRewardGettable() || _commonActivityList[i].ShouldShowRedPoint(), 0.2f, 0.4f);
            curBtn.SetClickEvent(() =>
                {
                    // The list is read at click time, so the index points into whatever list is
                    // current when the button is pressed.
                    if (_curCommonActivityId != _commonActivityList[index].Info.ID)
                        HandleBtnClick(_commonActivityList[index].Info.ID);
                });
            curBtn.SetVisible(true);
        }

        // The content width fits all buttons but never goes below 980. For example, cell width
        // 200, spacing 10 and 4 buttons give 800 + 30 = 830, so 980 is used, while 6 buttons give
        // 1250. An empty list gives a negative value, which is also raised to 980.
        float tp = _btnLayout.cellSize.x*_commonActivityList.Count + _btnLayout.spacing.x*(_commonActivityList.Count - 1);
        Vector2 tv = _rtContent.sizeDelta;
        tv.x = Mathf.Max(980, tp);
        _rtContent.sizeDelta = tv;
		
		if(luaResult == 2)
		{
			_uiTab.CheckLuaFunc("UpdateBtnList_1");
		}
    }

    private void UpdateActivityInfo()
    {
		int luaResult = _uiTab.CheckLuaFunc("UpdateActivityInfo_0");
		if(luaResult == 1)
		{
			return;
		}
		
        // The selected ID must be present in the current list.
        var cacv = _commonActivityList.First(v => v.Info.ID == _curCommonActivityId);
        DateTime startTime = Util.ConvertDatetime(cacv.StartTime);
        DateTime endTime = Util.ConvertDatetime(cacv.EndTime);
        // Day, hour and minute are zero padded to two digits (5 becomes "05"), while the month is
        // passed as a plain number.
        _txtTime.text = string.Format(LanguageManager.GetWord(1000487), startTime.Month, startTime.Day.ToString("d2"), startTime.Hour.ToString("d2"), startTime.Minute.ToString("d2"), 
            endTime.Month, endTime.Day.ToString("d2"), endTime.Hour.ToString("d2"), endTime.Minute.ToString("d2"));
        _txtDes.text = string.Format(LanguageManager.GetWord(1000488), cacv.Info.ActivityDesc);
        // Both images change only when Pic is set; otherwise the previous activity's pictures
        // stay.
        if (!string.IsNullOrEmpty(cacv.Info.Pic))
        {
            _imgActivity.SetIcon("ui/singlesprite_" + cacv.Info.Pic);
            _imgActivityDes.SetIcon("ui/singlesprite_" + cacv.Info.Pic2);
        }
		
		if(luaResult == 2)
		{
			_uiTab.CheckLuaFunc("UpdateActivityInfo_1");
		}
    }

    private void HandleBtnClick(int commonActivityId)
    {
		int luaResult = _uiTab.CheckLuaFunc("HandleBtnClick_0", commonActivityId.ToString());
		if(luaResult == 1)
		{
			return;
		}
		
        if(CommonActivityModel.IsPlayingNewYearEffect)
            return;

        // Stored before UpdateActivityInfo so the header reads the new selection.
        _curCommonActivityId = commonActivityId;

        var cacv = _commonActivityList.First(v => v.Info.ID == commonActivityId);
        int index = _commonActivityList.IndexOf(cacv);
        _btnList.Selected(index);
        UpdateActivityInfo();
        
		if(luaResult == 2)
		{
			// This hook also receives the sub-window list and can return 1 to skip the window
			// switch below.
			luaResult = _uiTab.CheckLuaFunc("HandleBtnClick_1", commonActivityId.ToString(), _wndList);
			if(luaResult == 1)
			{
				return;
			}
		}

        // Sub-windows are shared instances from ViewManager. Each is added to the list once, and
        // all of them, this one included, are hidden before ConfigParams passes it the activity ID
        // and combine flag.
        WndBase curWnd = ViewManager.Get(cacv.WndName) as WndBase;
        if (!_wndList.Contains(curWnd))
            _wndList.Add(curWnd);
        _wndList.Foreach(v => { v.IsVisible = false; });
        curWnd.ConfigParams(commonActivityId, _isCombineService);
        // The shared background is hidden for the High and Gashapon windows and shown for every
        // other one.
        _imgBg.SetActive(!(curWnd is WndCommonActivityHigh) && !(curWnd is WndCommonActivityGashapon));
        
		if(luaResult == 2)
		{
			_uiTab.CheckLuaFunc("HandleBtnClick_2", commonActivityId.ToString());
		}
    }

    private void UpdateCommonActivityBtnList()
    {
		int luaResult = _uiTab.CheckLuaFunc("UpdateCommonActivityBtnList_0");
		if(luaResult == 1)
		{
			return;
		}
		
        // Picks combine activities in combine mode, otherwise common ones.
        _commonActivityList = _commonActivityModel.ActivityHelper.GetShowingCommonActivityVos(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity);
        // Defaults to the first entry, so the list is expected to hold at least one activity. A
        // forced type above 0 overrides this only when some activity has that type.
        _curCommonActivityId = _commonActivityList[0].Id;
        if (_forceCommonActivityType > 0)
        {
            var cacv = _commonActivityList.FirstOrDefault(v => v.Info.Type == _forceCommonActivityType);
            if (cacv != null) _curCommonActivityId = cacv.Id;
        }
        UpdateBtnList();
		
		if(luaResult == 2)
		{
			_uiTab.CheckLuaFunc("UpdateCommonActivityBtnList_1");
		}
    }

    private void ListenCommonActivityInfoUpdate(object obj)
    {
        // Rebuilds only the buttons and red points; the selection and the open sub-window are left
        // as they are, and no Lua hook is checked here.
        _commonActivityList = _commonActivityModel.ActivityHelper.GetShowingCommonActivityVos(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity);
        UpdateBtnList();
    }

    protected override void RegistEvents()
    {
        // Activity, detail and bag changes all refresh the buttons, since any of them can change
        // the red point state.
        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityInfoUpdate);
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityInfoUpdate);
        RegistEvent(EventEnum.bagUpdate, ListenCommonActivityInfoUpdate);
    }

    public void Show(bool isCombineService, int commonActivityType=0)
    {
		// Lua hooks receive the arguments as "combine-type"; for example, combine mode with type 3
		// gives "1-3".
		int luaResult = _uiTab.CheckLuaFunc("Show_0",string.Format("{0}-{1}",isCombineService?1:0,commonActivityType));
		if(luaResult == 1)
		{
			return;
		}
		
        _isCombineService = isCombineService;
        _forceCommonActivityType = commonActivityType;
        // Becoming visible runs the show sequence that builds the tabs and selects one.
        IsVisible = true;
		
		if(luaResult == 2)
		{
			_uiTab.CheckLuaFunc("Show_1",string.Format("{0}-{1}",isCombineService?1:0,commonActivityType));
		}
    }

    protected override void OnShow()
    {
        base.OnShow();
        ModelManager.Get<CommonActivityMsg>().ReqCommonActivitysInfo();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        UpdateCommonActivityBtnList();
        // Called directly rather than through a button, so the same-ID check on clicks does not
        // block opening the first sub-window.
        HandleBtnClick(_curCommonActivityId);
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Hides every sub-window and clears the mode so the next Show starts only from its own
        // arguments.
        _wndList.Foreach(v => { v.IsVisible = false; });
        _forceCommonActivityType = 0;
        _isCombineService = false;
    }
	
	public override void Dispose()
    {
        base.Dispose();
        _wndList.Clear();
        _btnList.ForeachDispose();
        _btnList.Clear();
        _imgActivity.Dispose();
        _imgActivityDes.Dispose();
    }
}
