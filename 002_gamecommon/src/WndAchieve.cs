/*
 * The achievement window, with a type button list on the left and two right-hand sub-views: the
 * info view at index 0 and the item list at index 1. Show records a type and subtype and makes the
 * window visible. OnShow then runs UpdateView, which requests the subtype list and, when both are
 * 0, falls back to the subtype of the first recently achieved task. UpdateView also preopens the
 * list view and activates the item view if the type is positive, otherwise the info view. Task
 * updates refresh both views and may jump to another subtype through CheckNextAchieve. Hiding the
 * window disposes it and resets its state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class WndAchieve : WndBase
{
    private int _type;
    private int _subType;

    private AchieveModel _model;

    private AchieveInfoView _infoView;
    private AchieveItemView _itemView;
    private AchieveBtnListView _listView;


    private List<BaseSubView> _viewList = new List<BaseSubView>();
        
    private Button _closeBtn;
    private Image _titleImg;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // InitUI loads the title sprite from this asset group.
        DependentList.Add("ui/arttitle");
    }

    protected override void InitUI()
    {
        base.InitUI();
        _model = ModelManager.Get<AchieveModel>();

        _listView = new AchieveBtnListView(GetGameObject("leftPanel/typeScroll"));
        _infoView = new AchieveInfoView();
        // The list view keeps references to both sub-views so its buttons can drive them.
        _listView.infoView = _infoView;
        _infoView.gameObject = GetGameObject("rightPanel/infoView");
        // The order of adds matters: UpdateView picks the active view by index, with 0 for info
        // and 1 for items.
        _viewList.Add(_infoView);

        _itemView = new AchieveItemView();
        _listView.itemView = _itemView;
        _itemView.gameObject = GetGameObject("rightPanel/itemView");
        _viewList.Add(_itemView);

        _titleImg = this.GetComponent<Image>("CommonWnd/TitleImg");
        var s = ResourceManager.GetAsset("ui/arttitle", "chengjiu") as Sprite;
        _titleImg.sprite = s;

        _closeBtn = this.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnCloseClickHnadler);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
        EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, UpdateTaskStatus);
    }

    public void Show(int type = 0)
    {
        Show(type, 0);
    }

    public void Show(int type = 0, int subType = 0)
    {
        _type = type;
        _subType = subType;
        IsVisible = true;
    }

    private void CheckNextAchieve()
    {
        TaskModel taskModel = ModelManager.Get<TaskModel>();

        if (_model.listAchievedTask.Count <= 0)
        {
            return;
        }

        int achieveId = _listView.subType;
        int taskId = 0;
        // Scans from the last achieved task to the first. If any of them belongs to the selected
        // subtype, the view stays. Otherwise the loop ends with taskId holding entry 0, so a list
        // [7, 9] that matches nothing switches to task 7's subtype.
        for (int i = _model.listAchievedTask.Count - 1; i >= 0; i-=1)
        {
            taskId = _model.listAchievedTask[i];
            if (_model.GetAchieveIdByTask(taskId) == achieveId)
            {
                return;
            }
        }

        _subType = _model.GetAchieveIdByTask(taskId);
        _type = _model.GetAchieveTypeByAchieve(_subType);

        UpdateView();
    }

    private void CheckAchieveType()
    {
        // A type or subtype passed to Show takes precedence over the achieved-task fallback.
        if (_type != 0 || _subType != 0)
        {
            return;
        }


        List<int> taskIdList = _model.listAchievedTask;
        if (taskIdList.Count > 0)
        {
            _subType = _model.GetAchieveIdByTask(taskIdList[0]);
            _type = _model.GetAchieveTypeByAchieve(_subType);
        }
    }

    private void UpdateView()
    {
        SendNetRequest();
        CheckAchieveType();
        _listView.SetPreOpen(_type, _subType);
        _listView.OnShow();
        int visibleIdx = 0;
        for (int i = 0, _count = this._viewList.Count; i < _count; i++)
        {
            // The choice depends only on _type, so exactly one view is active: the item view for a
            // positive type.
            visibleIdx = _type > 0 ? 1 : 0;
            _viewList[i].isActive = visibleIdx == i;
        }
        UpdateShowTipStatus();
    }

    public void UpdateTaskStatus(object obj)
    {
        // The event payload is a task ID; updates for tasks that are not achievement tasks are
        // ignored.
        int taskId = (int)obj;
        if( !TaskConst.IsAchieveTask(taskId) )
        {
            return;
        }
        _infoView.UpdateTask();
        _itemView.UpdateTask();
        CheckNextAchieve();
    }

    public void UpdateShowTipStatus()
    {
        _listView.UpdateShowTipStatus();
        _infoView.UpdateTask();
        _itemView.UpdateTask();
    }

    private void SendNetRequest()
    {
        //发送求请
        _model.MsgAchievementSubTypeListRequest();
    }
    private void OnCloseClickHnadler()
    {
        UIManager.Instance.HideWnd<WndAchieve>();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _listView.OnHide();
        for (int i = 0, _count = this._viewList.Count; i < _count; i++)
        {
            _viewList[i].isActive = false;
        }
        // Every hide also disposes the window, clearing the type, the subtype and the sub-view
        // list.
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
        _type = 0;
        _subType = 0;
        _listView.OnDispose();
        for (int i = 0, _count = this._viewList.Count; i < _count; i++)
        {
            _viewList[i].OnDispose();
        }
        _viewList.Clear();
        // Removes the handler that OnShow registers.
        EventManager.UnRegist(EventEnum.OnTaskItemInfoUpdate, UpdateTaskStatus);
    }
}
