/*
 * Two windows live here. WndDionysia is a festival window with one tab button per entry of the
 * model's DionysiaList, each showing the matching sub-view and that entry's pictures, tips and
 * time range. Several model and bag events all lead to UpdateRedPoint, which reads a flag from
 * each sub-view. WndDungonFail is a dungeon-failure dialog whose OnShow picks one of two layouts.
 * In an Asgard scene it counts down from a configured value and then requests leaving the dungeon.
 * In other scenes it lists function icons and hides when the mask is clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 狂欢节
/// </summary>
public class WndDionysia : WndBase
{
    /// <summary>
    /// 子页面按钮
    /// </summary>
    private List<ButtonHelper> _btnList = new List<ButtonHelper>();

    /// <summary>
    /// 子页面脚本
    /// </summary>
    private List<DionysiaBaseSubView> _subviewList = new List<DionysiaBaseSubView>();

    /// <summary>
    /// 当前选择的下标
    /// </summary>
    private int _curIndex;

    /// <summary>
    /// 当前数据
    /// </summary>
    private DionysiaVo _curVo;

    /// <summary>
    /// 数据
    /// </summary>
    private DionysiaModel _model;

    /// <summary>
    /// 公会战
    /// </summary>
    private GameObject _guildGo;

    /// <summary>
    /// 情侣争霸
    /// </summary>
    private GameObject _loverGo;

    /// <summary>
    /// 公会领地
    /// </summary>
    private GameObject _guildManorGo;

    /// <summary>
    /// 词汇收集
    /// </summary>
    private GameObject _wordCollectGo;

    /// <summary>
    /// 精英活动
    /// </summary>
    private GameObject _highPanel;

    /// <summary>
    /// A second elite panel, driven by a second DionysiaHightView built with id 6.
    /// </summary>
    private GameObject _highPanel2;

    /// <summary>
    /// 左边图片
    /// </summary>
    private IconHelper _leftImage;

    /// <summary>
    /// 时间
    /// </summary>
    private Text _tips;

    /// <summary>
    /// 活动背景
    /// </summary>
    private IconHelper _activityBg;

    /// <summary>
    /// 活动时间
    /// </summary>
    private Text _activityStartTime;

    /// <summary>
    /// 活动描述
    /// </summary>
    private Text _activityDesc;

    /// <summary>
    /// 剩余时间
    /// </summary>
    private int _remind_time = 0;
    /// <summary>
    /// Holds the id from TimerManager.Regist for the tips countdown; RemoveTimer sets it to -1
    /// after unregistering.
    /// </summary>
    private int _timerId;

    public override void Init()
    {
        base.Init();
        // The model supplies DionysiaList, which every tab index in this class points into.
        _model = ModelManager.Get<DionysiaModel>();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _go.RaycastEnabled("CommonWnd","mask");

        var closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();

        closeBtn.SetClickFunc(_ =>
        {
            IsVisible = false;
        });
      
        // _curIndex is 0 on the first call, so this reads the first entry; an empty DionysiaList
        // makes this index out of range.
        _curVo = _model.Helper.DionysiaList[_curIndex];

        // Keep this order: UpdateRedPoint reads _subviewList[i] for each button i, so the
        // sub-views must exist before buttons are built and red points are read.
        InitView();
        InitBtnList();
        UpdateRedPoint();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnDionysiaGuildRewardChanged, OnGuildRewardChangedHandler);
        RegistEvent(EventEnum.OnDionysiaGuildRewardUpdated, OnOnGuildRewardUpdatedHandler);
        RegistEvent(EventEnum.OnDionysiaGuildManroRewardUpdate, ListenGuildManorRewardUpdate);
        RegistEvent(EventEnum.OnDionysiaHighInfoUpdate, ListenHighInfoUpdate);
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
    }


    /// <summary>
    /// 监听精英活动更新
    /// </summary>
    /// <param name="obj"></param>
    void ListenHighInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }
    /// <summary>
    /// 监听背包变化
    /// </summary>
    /// <param name="obj"></param>
    void ListenBagUpdate(object obj)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// 监听公会领地更新
    /// </summary>
    /// <param name="obj"></param>
    void ListenGuildManorRewardUpdate(object obj)
    {
        UpdateRedPoint();
    }


    /// <summary>
    /// 监听奖励改变
    /// </summary>
    /// <param name="obj"></param>
    private void OnGuildRewardChangedHandler(object obj)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// 监听奖励领取
    /// </summary>
    /// <param name="obj"></param>
    void OnOnGuildRewardUpdatedHandler(object obj)
    {
        UpdateRedPoint();
    }

    /// <summary>
    /// 初始化按钮
    /// </summary>
    void InitBtnList()
    {
        _btnList.Clear();
        _uiTab.Clear();
        // Each button is a clone of the "btn" template under btnLayout, activated and added to the
        // layout; button i maps to DionysiaList[i] and _subviewList[i].
        var layout = _go.Search<GridLayoutGroup>("btnLayout");
        var btnGo = layout.gameObject.Search("btn");
        List<DionysiaVo> voList = _model.Helper.DionysiaList;

        for (int i = 0; i < voList.Count; i++)
        {
            var go = GameObject.Instantiate<GameObject>(btnGo);
            go.name = "btn" + i;
            go.SetActive(true);
            layout.AddChild(go, true);
            // A per-iteration copy, so each click closure keeps its own tab number rather than the
            // loop's final value.
            int index = i;
            var btn = new ButtonHelper(go);
            btn.SetName(voList[i].Info.Name);
            btn.SetClickEvent(() =>
            {
                // Clicking the tab that is already selected does nothing.
                if (_curIndex != index)
                {
                    // The tab switches only when the value from Util.GetUtcTimeByHourAndMin(0, 0,
                    // 0) is at or past the entry's StartTime; an earlier click shows a message
                    // instead.
                    if (Util.GetUtcTimeByHourAndMin(0, 0, 0) >= voList[index].StartTime)
                    {
                        HandleBtnClick(index);
                    }
                    else
                    {
                        // The message gets the first comma-separated number of Info.StartTime plus
                        // one, e.g. "3,20" yields 4.
                        QuickTips.ShowMsg(LanguageManager.GetWord(390001, StringUtil.FormatStr2IntList(voList[index].Info.StartTime, ',')[0] + 1));
                    }
                }
            });
            _btnList.Add(btn);
            _uiTab.AddTab(btn);
        }
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    public void UpdateRedPoint()
    {
        bool isRed = false;
        for (int i = 0; i < _btnList.Count; i++)
        {
            // 设置子页面的红点
            bool bb = _subviewList[i].RedPointChecker();
            isRed = bb ? true : isRed;
            _btnList[i].SetRedPointVisible(bb, 0.2f, 0.4f);
        }
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    void InitView()
    {
        _subviewList.Clear();

        _leftImage = new IconHelper(GetComponent<Image>("kanbanniang"));
        _tips = GetComponent<Text>("btnHelp/tips");
        _activityBg = new IconHelper(GetComponent<Image>("activity/actBg"));
        _activityStartTime = GetComponent<Text>("activity/time");
        _activityDesc = GetComponent<Text>("activity/desc");

        _guildGo = GetGameObject("guildPanel");
        _loverGo = GetGameObject("loverPanel");
        _guildManorGo = GetGameObject("guildManorPanel");
        _wordCollectGo = GetGameObject("wordCollectPanel");
        _highPanel = GetGameObject("highPanel");
        _highPanel2 = GetGameObject("highPanel2");

        _guildGo.SetActive(false);

        // List order defines the tab mapping: position 0 is the guild view with id 1, through
        // position 5, the second elite view with id 6.
        _subviewList.Add(new DionysiaGuildView(1, _guildGo));
        _subviewList.Add(new DionysiaLoverView(2, _loverGo));
        _subviewList.Add(new DionysiaGuildManorView(3, _guildManorGo));
        _subviewList.Add(new DionysiaWordCollectView(4, _wordCollectGo));
        _subviewList.Add(new DionysiaHightView(5, _highPanel));
        _subviewList.Add(new DionysiaHightView(6, _highPanel2));
    }

    //显示
    protected override void OnShow()
    {
        base.OnShow();
        ActiveSubView();
    }

    //隐藏
    protected override void OnHide()
    {
        base.OnHide();
        // Hiding resets the selection to the first entry, so the next show starts there, and every
        // sub-view is flagged inactive.
        _curIndex = 0;
        _curVo = _model.Helper.DionysiaList[_curIndex];
        _subviewList.Foreach(v =>
        {
            v.isActive = false;
        });
    }

    //显示当前子界面
    void ActiveSubView()
    {
        // A result of 1 from CheckLuaFunc skips all of the C# work below; a result of 2 runs it
        // and then makes the follow-up call "ActiveSubView_1".
        var ret = _uiTab.CheckLuaFunc("ActiveSubView_0", _curIndex.ToString(), _subviewList);
        if (ret == 1)
        {
            return;
        }

        // Exactly one sub-view, the one at _curIndex, is left active; the rest are set inactive.
        _subviewList[_curIndex].isActive = true;
        _btnList.Selected(_curIndex);
        for (int i = 0; i < _subviewList.Count; i++)
        {
            if (i != _curIndex)
            {
                _subviewList[i].isActive = false;
            }
        }

        UpdateRedPoint();

        _leftImage.SetIcon("ui/singlesprite_" + _curVo.Info.Pic);
        _activityBg.SetIcon("ui/singlesprite_" + _curVo.Info.TextPic);
        _tips.text = _curVo.Info.Tips;
        // Only entries with ID 2 or 4 treat Tips as a format string that takes the remaining time
        // until EndTime, and they start the per-second countdown; other entries show Tips as-is.
        if (_curVo.Info.ID == 2 || _curVo.Info.ID == 4)
        {
            _remind_time =(int)Util.GetLeftTime(_curVo.EndTime);
            _tips.text = string.Format(_curVo.Info.Tips,Util.FormatTime(_remind_time, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
            CreateTimer();
        }
        DateTime sDate = Util.ConvertDatetime(_curVo.StartTime);
        DateTime eDate = Util.ConvertDatetime(_curVo.EndTime);
        // Text 1000567 receives six arguments: start month, start day, start HH:mm, then the same
        // three for the end time.
        _activityStartTime.text = string.Format(LanguageManager.GetWord(1000567),sDate.Month, sDate.Day, sDate.ToString("HH:mm"), eDate.Month, eDate.Day, eDate.ToString("HH:mm"));
        _activityDesc.text = LanguageManager.GetWord(1000568) + _curVo.Info.Desc;

        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("ActiveSubView_1");
        }


    }

    //处理按钮行为
    void HandleBtnClick(int index)
    {
        var ret = _uiTab.CheckLuaFunc("HandleBtnClick_0", index.ToString());
        if (ret == 1)
        {
            return;
        }

        // The index and entry are updated first because ActiveSubView reads both.
        _curIndex = index;
        _curVo = _model.Helper.DionysiaList[_curIndex];
        ActiveSubView();

        if (ret == 2)
        {
            _uiTab.CheckLuaFunc("HandleBtnClick_1");
        }

    }

    private void CreateTimer()
    {
        // Only one countdown runs at a time; the running tick reads _remind_time and _curVo on
        // each pass, so values set by a later ActiveSubView take effect without a new timer.
        if (TimerManager.HasTimer(_timerId))
        {
            return;
        }

        // Each tick decrements first. From 2 it shows 1, then 0; on the next tick the value
        // becomes -1, and the timer is removed and the count reset to 0.
        _timerId = TimerManager.Regist(1, (timerId) =>
        {
            _remind_time--;
            if (_remind_time >= 0)
            {
                _tips.text = string.Format(_curVo.Info.Tips, Util.FormatTime(_remind_time, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
            }
            else
            {
                RemoveTimer();
            }
        }, int.MaxValue);
    }

    private void RemoveTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
        // Clearing the count also makes any later tick of an unremoved timer take the removal
        // branch at once.
        _remind_time = 0;
    }

    public override void Dispose()
    {
        base.Dispose();
        // The countdown is stopped before the sub-views get OnDispose; null entries are skipped,
        // and the buttons are disposed and their list cleared.
        _remind_time = 0;
        if (_timerId != -1)
        {
            RemoveTimer();
        }
        foreach (var item in _subviewList)
        {
            if (item != null)
            {
                item.OnDispose();
            }
        }
     
        _subviewList.Clear();

        _btnList.ForeachDispose();
        _btnList.Clear();
    }
}
//副本失败
public class WndDungonFail : WndBase
{
    private GameObject _layerOut2Go;
    private GameObject _itemGo;
    private Text desText;
    private Text desText3;
    private int _timerId = -1;
    private Button _btnLeave;
    private Image _mask;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // Any scene initialisation hides this dialog, which closes it after a scene load.
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
    }

    private void OnSceneInited(object obj)
    {
        IsVisible = false;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _mask = GetComponent<Image>("mask");
        // A mask click hides the window; the Asgard layout turns off the mask's raycastTarget, so
        // this works only in the normal layout.
        UIEventListener.Get(_mask.gameObject)._onClick = OnMouseClickDown;

        desText = GetComponent<Text>("desText");
        desText3 = GetComponent<Text>("desText3");
        _itemGo = GetGameObject("WndFunction2Icon/grid/item");
        _itemGo.SetActive(false);
        _layerOut2Go = GetGameObject("WndFunction2Icon/grid");

        GridLayoutGroup _grid = _layerOut2Go.GetComponent<GridLayoutGroup>();
        // The icon grid's cell size is fixed in code at 152 by 85, whatever the prefab sets.
        _grid.cellSize = new Vector2(152, 85);

        _btnLeave = GetComponent<Button>("btnLeave");
        _btnLeave.onClick.AddListener(() =>
        {
            // This button is shown only in the Asgard layout and sends the same leave request that
            // the countdown sends when it ends.
            ModelManager.Get<AsgardModel>().RequestLeaveDungeon();
        });
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The scene at show time picks the layout; each branch sets button, grid and mask
        // visibility itself, since the window is reused across shows.
        if (SceneControl.IsInAsgardScene)
        {
            ShowAsgardFailUI();
        }
        else
        {
            ShowNormalUI();
        }
    }


    /// <summary>
    /// Adds a copy of the item template for each ConfigMainui entry with ID 24 or 25, under the
    /// grid. Copies from an earlier show are removed first.
    /// </summary>
    private void ShowNormalUI()
    {
        _btnLeave.gameObject.SetActive(false);
        _layerOut2Go.SetActive(true);
        _mask.raycastTarget = true;
        var configs = ConfigManager.GetConfigs<ConfigMainui>();
        GameObject heroParent = null;
        heroParent = _layerOut2Go;
        ConfigMainui cfgForShow = null;
        foreach (Transform child in heroParent.transform)
        {
            if (child.gameObject != _itemGo)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        for (int i = 0; i < configs.Count; i++)
        {
            if (configs[i].ID == 24 || configs[i].ID == 25)
            {
                cfgForShow = configs[i] as ConfigMainui;
                string _name = cfgForShow.moduleName;
                GameObject _heroGo = UGUITools.AddChild(heroParent, _itemGo);
                _heroGo.name = _name;
                DungeonFailFunctionIcon icon = new DungeonFailFunctionIcon(_heroGo);
                icon.SetInfo(cfgForShow);
            }
        }
        desText.text = LanguageManager.GetWord(105);
        desText3.text = LanguageManager.GetWord(109);
    }

    private void ShowAsgardFailUI()
    {
        _layerOut2Go.SetActive(false);
        _btnLeave.gameObject.SetActive(true);
        _mask.raycastTarget = false;
        // The countdown length comes from the ConstValue of constant config 26311, truncated to an
        // int.
        int clock = (int)ConfigManager.GetConfig<ConfigConstconfig>(26311).ConstValue;
        desText.text = LanguageManager.GetWord(320309);
        desText3.text = string.Format(LanguageManager.GetWord(320310), clock);
        // With clock 3 the text first shows 3, the ticks show 2 and 1, and on the tick that
        // reaches 0 the leave request is sent and the interval removed.
        _timerId = TimerManager.SetInterval(1f, t =>
        {
            clock--;
            if (clock > 0)
            {
                desText3.text = string.Format(LanguageManager.GetWord(320310), clock);
            }
            else
            {
                ModelManager.Get<AsgardModel>().RequestLeaveDungeon();
                TimerManager.RemoveTimer(_timerId);
            }
        });
    }
    protected override void OnHide()
    {
        base.OnHide();
        // The timer started by ShowAsgardFailUI is removed whenever the window hides, in any scene.
        if(_timerId != -1)
        {
            TimerManager.RemoveTimer(_timerId);
            _timerId = -1;
        }
    }

    /// <summary>
    /// Handler for clicks on the mask, set in InitUI.
    /// </summary>
    private void OnMouseClickDown(GameObject go)
    {
        IsVisible = false;
    }
}
