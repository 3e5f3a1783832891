/*
 * Lists the tasks of one Legend Road stage in a recycling vertical grid. The grid calls
 * OnScrollChange with a reused row transform and a data index; a TaskItem view is created once per
 * transform and refilled from the stage's sorted task list. Changing the stage re-sorts the list
 * and resets the item count, while a task-update event only re-sorts the list and redraws the
 * visible rows. Row buttons either run the task's operation or request its completion through
 * LegendRoadMsg.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class LegendRoadTaskPanel : PanelBase
{
    private int _stage;

    private GridScroller _gridScroller;

    /// <summary>
    /// Keyed by the grid's row transform, so each recycled row keeps a single view across scrolls.
    /// </summary>
    private Dictionary<Transform, TaskItem> _showItemDic;

    private LegendRoadModel _legendRoadModel;

    public LegendRoadTaskPanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _legendRoadModel = ModelManager.Get<LegendRoadModel>();
        _showItemDic = new Dictionary<Transform, TaskItem>();

        GameObject goScrollView = _basePanel.Search("scrollView");
        _gridScroller = goScrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = goScrollView.SearchIncludeChildren("item");
        _gridScroller._grid = goScrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            TaskItem taskItem = new TaskItem(trans.gameObject);
            _showItemDic.Add(trans, taskItem);
        }

        LegendRoadStageVo vo = _legendRoadModel.StageHelper.GetLegendRoadStageVo(_stage);
        // index counts into the stage list as ordered by SortTaskList, so the list must be sorted
        // before the grid asks for rows.
        LegendRoadTaskVo taskVo = vo.TaskList[index];
        TaskItem item = _showItemDic[trans];
        item.SetData(taskVo);
    }

    public void UpdateLegendRoadStage(int stage)
    {
        _stage = stage;
        LegendRoadStageVo vo = _legendRoadModel.StageHelper.GetLegendRoadStageVo(_stage);
        vo.SortTaskList();
        // Re-sorting before resetting the count keeps the indices handed to OnScrollChange in step
        // with the new order.
        _gridScroller.UpdateItemCount(vo.TaskList.Count, false, false);
    }

    private void ListenLegendRoadStageTaskUpdate(object obj)
    {
        LegendRoadStageVo vo = _legendRoadModel.StageHelper.GetLegendRoadStageVo(_stage);
        vo.SortTaskList();
        // Status changes can move tasks in the sort order, so the list is re-sorted and the
        // visible rows are redrawn without changing the count.
        _gridScroller.RefreshCurrent();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnLegendRoadStageTaskUpdate, ListenLegendRoadStageTaskUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // _stage is 0 until a stage is chosen, so the first show opens stage 1 and later shows
        // reopen the last stage.
        UpdateLegendRoadStage(_stage > 0 ? _stage : 1);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Views are disposed from the dictionary because they are created there, not by the grid.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    private class TaskItem : BaseItemView, IDisposable
    {

        private IconHelper _icon;
        private ButtonHelper _btnLogic;
        private Text _txtTitle;
        private Text _txtDes;
        private Text _txtReward;
        private Image _imgHasGet;
        private LegendRoadTaskVo _vo;

        public TaskItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();

            bxm.RaycastEnabled("imgBg");

            _icon = new IconHelper(bxm.Search("iconHelper"), true);
            _btnLogic = new ButtonHelper(bxm.Search("btnHelper"));
            _txtTitle = bxm.Search<Text>("txtName");
            _txtDes = bxm.Search<Text>("txtProgress");
            _txtDes.alignment = TextAnchor.MiddleRight;
            _txtDes.horizontalOverflow = HorizontalWrapMode.Overflow;
            _txtReward = bxm.Search<Text>("txtReward");
            _imgHasGet = bxm.Search<Image>("imgGet");

            _icon.SetClickEvent(go =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(_vo.ItemConfig, ItemMenuType.None, TipCloseOptions.Out);
            });
            _btnLogic.SetClickEvent(() =>
            {
                if (_vo == null)
                    return;

                if (!_vo.IsFinish)
                {
                    // An unfinished task runs its configured operation; an operation containing
                    // "WalkNpc" also closes the Legend Road window.
                    GotoDoSomethingUtil.ToDo(_vo.Operation);
                    if (_vo.Operation.Contains("WalkNpc"))
                        UIManager.Instance.HideWnd<WndLegendRoad>();
                    return;
                }
                else if (_vo.IsFinish && !_vo.IsRewardTook)
                {
                    // A finished task whose reward has not been taken is passed to TaskModel as a
                    // finish request.
                    ModelManager.Get<LegendRoadMsg>().ReqFinishTask(_vo.TaskId);
                }
            });
        }

        public void SetData(LegendRoadTaskVo vo)
        {
            _vo = vo;
            _icon.SetIcon(vo.Icon, "");
            _icon.SetNum(vo.RewardNum, 20, "fefefe", "000000", TextAnchor.MiddleRight);
            _icon.SetQuality(vo.ItemConfig.Quality);
            _txtTitle.text = vo.Title;
            _txtDes.text = vo.Des;
            _txtReward.text = vo.Reward;

            bool isFinish = vo.IsFinish;
            bool isRewardTook = vo.IsRewardTook;

            _txtDes.SetActive(!isFinish);

            // The button shows for an unfinished task that has an operation, or for a finished
            // task that is still to be claimed; a claimed task shows only the "get" image.
            _btnLogic.SetVisible((!string.IsNullOrEmpty(vo.Operation) && !isFinish) || (isFinish && !isRewardTook));
            _btnLogic.SetName(!isFinish ? LanguageManager.GetWord(1000076) : LanguageManager.GetWord(1000077));

            _imgHasGet.SetActive(isFinish && isRewardTook);

            // Unfinished rows are unselected and claimable rows are selected; a claimed row leaves
            // the selection state as it was.
            if (!isFinish)
            {
                _btnLogic.UnSelected();
                return;
            }

            if (!isRewardTook)
                _btnLogic.Selected();
        }

        public void Dispose()
        {
            _icon.Dispose();
            _btnLogic.Dispose();
        }
    }
}
