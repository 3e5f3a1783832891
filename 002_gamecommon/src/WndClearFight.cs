/*
 * Runs the demon tower raid window, where each row is one raided floor with its dropped items.
 * OnShow starts a loop: SendClearFightReq asks the model to raid the floor after curRadioNum, and
 * the model's raid response updates curRadioNum and raises OnReceiveRaidResponse. The handler adds
 * a row, scrolls, updates progress and, while still clearing, schedules the next request through
 * TimerManager. The loop ends at historyMaxTowerNum, on the stop button, or when the window hides,
 * which also asks the model for fresh tower info.
 */
using game_common;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// One raid result row: the floor's config and the template ids of the items it dropped.
/// </summary>
public class ClearFightItemInfo
{
    public ConfigTowerdemon towerDemonsCfg;
    public List<int> itemTemplateIds = new List<int>();
}

/// <summary>
/// Fills one recycled scroller row; cells are cloned from a hidden template cell and reused across
/// SetInfo calls.
/// </summary>
public class ClearFightItemView
{
    private GameObject _gameObject;
    private Text _txtTitle;
    private GameObject _awardListGridGo;
    private GameObject _awardCellGameObject;
    private ClearFightItemInfo _info;
    private List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();

    public ClearFightItemView(GameObject go)
    {
        _gameObject = go;
        InitView();
    }

    void InitView()
    {
        _txtTitle = UGUITools.GetComponent<Text>(_gameObject, "txtTitle");
        _awardListGridGo = UGUITools.Find(_gameObject, "dropItemGrid");
        _awardCellGameObject = UGUITools.Find(_gameObject, "dropItemGrid/dropItemCell");
        // The template stays hidden and serves only as the source for AddChild clones.
        _awardCellGameObject.SetActive(false);
    }

    public void SetInfo(ClearFightItemInfo info)
    {
        _info = info;
        UpdateView();
    }

    void UpdateView()
    {
        if (_info != null)
        {
            _txtTitle.text = LanguageManager.GetWord(1000557) + _info.towerDemonsCfg.ChapterName + "-" + _info.towerDemonsCfg.MonsterName;
        }
        // Cells are reused by position: missing ones are cloned, existing ones reactivated, and
        // the loop below hides the rest. Example: 3 ids with 5 cells leaves cells 0 to 2 shown and
        // cells 3 and 4 hidden.
        for (int i = 0; i < _info.itemTemplateIds.Count; i++)
        {
            TemplateItemCell cell = null;
            if (_awardCells.Count <= i)
            {
                cell = new TemplateItemCell();
                cell.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
                _awardCells.Add(cell);
            }
            else
            {
                cell = _awardCells[i];
                cell.go.SetActive(true);
            }
            cell.templateId = _info.itemTemplateIds[i];
        }

        for (int i = _info.itemTemplateIds.Count; i < _awardCells.Count; i++)
        {
            _awardCells[i].go.SetActive(false);
        }
    }
}

public class WndClearFight : WndBase
{
    private Text _txtCurProgressName;
    private Text _txtLastName;
    private Text _txtProgress;
    private Text _txtClearFightBtn;
    private TweenSliderValue _tweenSlider;
    private Slider _progressSlider;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;
    private GameObject _templateGo;
    private GridScroller _gridScroller;
    private RectTransform _gridRT;
    /// <summary>
    /// Keyed by the scroller's row transform, so each recycled row keeps one view that
    /// OnScrollChange refills.
    /// </summary>
    private Dictionary<Transform, ClearFightItemView> _showItemDic = new Dictionary<Transform, ClearFightItemView>();
    private List<ClearFightItemInfo> _clearFightItemInfoList = new List<ClearFightItemInfo>();
    private int _timerId = 0;
    private TowerDemonModel _model;
    /// <summary>
    /// Goes from start to clearing on show; the stop button toggles between clearing and stop;
    /// reaching historyMaxTowerNum sets finish; hiding returns to start.
    /// </summary>
    private ClearFightState _clearFightState = ClearFightState.start;
    private TweenPosition _tweenPos;
    private float _gridOriHeight;
    private Vector3 _gridOriPos;
    private Vector3 _gridDesPos;
    private float _animationTime = 0.2f;
    private float _sendReqTime = 0.5f;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<TowerDemonModel>();

        // Without constant 51002 the defaults of 0.2 and 0.5 stay; otherwise ConstValue sets the
        // tween time and ConstValueEx the timing of the next raid request.
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(51002);
        if (constCfg != null)
        {
            _animationTime = (float)constCfg.ConstValue;
            _sendReqTime = (float)constCfg.ConstValueEx;
        }

        EventManager.Regist(EventEnum.OnReceiveRaidResponse, OnReceiveRaidResponse);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtCurProgressName = GetComponent<Text>("txtCurProgressName");
        _txtLastName = GetComponent<Text>("txtLastName");
        _txtProgress = GetComponent<Text>("progress/txtProgress");
        _txtClearFightBtn = GetComponent<Text>("stopClearBtn/Text");
        _progressSlider = GetComponent<Slider>("progressSlider");

        GameObject closeBtn = GetGameObject("CommonCloseBtn");
        UIButton.Get(closeBtn)._onClick = this.CloseBtnClickHandler;

        GameObject stopClearBtn = GetGameObject("stopClearBtn");
        UIButton.Get(stopClearBtn)._onClick = this.StopClearFightBtnClickHandler;

        _templateGo = GetGameObject("scrollRect/grid/itemTemplate");
        _templateGo.SetActive(false);
        _gridGo = GetGameObject("scrollRect/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        // Height and position before any rows are added; a row tween starts only once the grid
        // grows past this height.
        _gridOriHeight = _gridRT.rect.height;
        _gridOriPos = _gridRT.anchoredPosition3D;
        _gridDesPos = _gridRT.anchoredPosition3D;
        _scrowRectGo = GetGameObject("scrollRect");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, 0);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _clearFightItemInfoList.Clear();
        _clearFightState = ClearFightState.clearing;
        // The list is emptied and the state set to clearing before the first request, so the first
        // response appends to a fresh list and schedules the next request.
        SendClearFightReq(0);
        // The float cast avoids integer division: today 5 of max 20 gives 0.25 instead of 0.
        float progress = (_model.curDayTowerNum / (float)_model.historyMaxTowerNum);
        UpdateProgress(progress);
        UpdateDesTextView();
    }

    void UpdateDesTextView()
    {
        ConfigTowerdemon getlCfg = ConfigManager.GetConfig<ConfigTowerdemon>(_model.curRadioNum);
        if (getlCfg == null)
        {
            // With no config for curRadioNum, the first tower's chapter name with floor 1 is
            // shown.
            _txtCurProgressName.text = _model.firstTowerCfg.ChapterName + "-1";
        }
        else
        {
            // The floor within the chapter assumes ten floors per chapter: ID 23 in chapter 3
            // gives 23 - 20 = 3, shown as the chapter name followed by -3.
            _txtCurProgressName.text = getlCfg.ChapterName + "-" + (getlCfg.ID - (getlCfg.Chapter - 1) * 10);
        }
        if (_model.curHistoryMaxTowerCfg != null)
        {
            _txtLastName.text = _model.curHistoryMaxTowerCfg.ChapterName + "-" + (_model.curHistoryMaxTowerCfg.ID - (_model.curHistoryMaxTowerCfg.Chapter - 1) * 10);
        }
        else
        {
            _txtLastName.text = _model.firstTowerCfg.ChapterName + "-1";
        }
        // Counts raided floors against the floors left to raid from today's floor: today 10, max
        // 20 and curRadioNum 13 show 3/10.
        int totalNum = _model.historyMaxTowerNum - _model.curDayTowerNum;
        int curNum = _model.curRadioNum - _model.curDayTowerNum;
        _txtProgress.text = curNum + "/" + totalNum;
    }

    void OnReceiveRaidResponse(object obj)
    {
        MsgTowerDemonRaidResponse msg = obj as MsgTowerDemonRaidResponse;
        int towerNum = msg.tower_num;
        List<int> items = msg.items;
        ConfigTowerdemon towerDemonCfg = ConfigManager.GetConfig<ConfigTowerdemon>(towerNum);
        if (towerDemonCfg == null)
        {
            Debug.LogError("扫荡协议服务器发的妖塔层数就不存在：" + towerNum);
            return;
        }
        ClearFightItemInfo info = new ClearFightItemInfo();
        info.towerDemonsCfg = towerDemonCfg;
        info.itemTemplateIds = items;
        _clearFightItemInfoList.Add(info);
        // The position is read before UpdateItemCount grows the grid, and the tween moves the grid
        // up 170 units from there once its height exceeds the original.
        Vector3 oriPos = this._gridRT.localPosition;
        _gridScroller.UpdateItemCount(_clearFightItemInfoList.Count);
        _gridDesPos.y = _gridOriPos.y + (_gridRT.rect.height - _gridOriHeight);
        if (_gridRT.rect.height > _gridOriHeight)
        {
            _tweenPos = UGUITools.GetTweenPosition(_gridGo, _animationTime);
            _tweenPos.from = oriPos;
            _tweenPos.to = oriPos + new Vector3(0, 170, 0);
            _tweenPos.ResetToBeginning();
            _tweenPos.enabled = true;
        }
        // Only clearing schedules the next request; in stop or finish the loop ends after this
        // row.
        if (_clearFightState == ClearFightState.clearing)
        {
            _timerId = TimerManager.Regist(_sendReqTime, SendClearFightReq);
        }
        float progress = (towerNum / (float)_model.historyMaxTowerNum);
        UpdateProgress(progress);
        UpdateDesTextView();
        // Reaching the highest floor ever cleared ends the raid and switches the button text to
        // the finish entry.
        if (towerNum == _model.historyMaxTowerNum)
        {
            _clearFightState = ClearFightState.finish;
            UpdateClearBtnText();
        }
    }

    void UpdateProgress(float percent)
    {
        TweenSliderValue.Begin(_progressSlider.gameObject, this._animationTime, percent);
    }

    void UpdateClearBtnText()
    {
        if (_clearFightState == ClearFightState.start || _clearFightState == ClearFightState.clearing)
        {
            _txtClearFightBtn.text = LanguageManager.GetWord(1000558);
        }
        else if (_clearFightState == ClearFightState.stop)
        {
            _txtClearFightBtn.text = LanguageManager.GetWord(1000559);
        }
        else if (_clearFightState == ClearFightState.finish)
        {
            _txtClearFightBtn.text = LanguageManager.GetWord(1000560);
        }
    }

    void SendClearFightReq(int id)
    {
        // Raids the next floor while it does not exceed historyMaxTowerNum; once past it, the
        // pending timer is dropped instead. Example: curRadioNum 19 with max 20 requests floor 20,
        // then 20 with 20 stops.
        if (_model.curRadioNum + 1 <= _model.historyMaxTowerNum)
        {
            _model.MsgTowerDemonRaid(_model.curRadioNum + 1);
        }
        else
        {
            TimerManager.UnRegist(_timerId);
        }
    }

    void OnScrollChange(Transform trans, int index)
    {
        ClearFightItemView towerItemView;
        if (!_showItemDic.ContainsKey(trans))
        {
            towerItemView = new ClearFightItemView(trans.gameObject);
            _showItemDic.Add(trans, towerItemView);
        }
        ClearFightItemView towerDemonItemView = _showItemDic[trans];
        ClearFightItemInfo towerItemData = _clearFightItemInfoList[index];
        towerDemonItemView.SetInfo(towerItemData);
    }

    void CloseBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    void StopClearFightBtnClickHandler(GameObject go)
    {
        // Clearing goes to stop and drops the pending timer; stop goes back to clearing and sends
        // the next request at once, dropping any old timer first; finish closes the window. In
        // start the state stays as it is and only the text refreshes.
        if (_clearFightState == ClearFightState.clearing)
        {
            TimerManager.UnRegist(_timerId);
            _clearFightState = ClearFightState.stop;
        }
        else if (_clearFightState == ClearFightState.stop)
        {
            _clearFightState = ClearFightState.clearing;
            TimerManager.UnRegist(_timerId);
            SendClearFightReq(0);
        }
        else if (_clearFightState == ClearFightState.finish)
        {
            IsVisible = false;
        }
        UpdateClearBtnText();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Hiding stops the loop and requests tower info, whose response resets curRadioNum to
        // today's floor and refreshes the other values.
        _gridDesPos = _gridRT.anchoredPosition3D;
        _clearFightState = ClearFightState.start;
        TimerManager.UnRegist(_timerId);
        _model.MsgTowerDemonIfoRequest();
    }
}
