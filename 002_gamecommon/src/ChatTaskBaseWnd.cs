/*
 * Lays tasks out as horizontal pages of 9, each page a SecondGridView cloned from the smallGrid
 * template, with the base class paging between them. Subclasses override TaskInfoList to choose
 * which tasks appear and GetType to choose the send type that each page view gets.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public class ChatTaskBaseWnd : BaseExtentionWnd
{
    public const int Display_Task = 0;
    public const int Help_Task = 1;
    // How a clicked task is sent, read from the grid's type: a help request goes to the team, a
    // shown task to the selected friend.
    public const int SEND_TEAM = Help_Task;
    public const int SEND_FRIEND = Display_Task;
    protected const int PAGE_COUNT = 9;

    protected GameObject _smallGridGoTemplate;
    protected List<SecondGridView> _itemViewList = new List<SecondGridView>();
    protected float _oriGridWidth;
    protected List<TaskItemInfo> _taskInfoList = new List<TaskItemInfo>();

	public override void InitView (GameObject go)
	{
		base.InitView (go);
        _smallGridGoTemplate = UGUITools.Find(_go, "scrollrect/grid/smallGrid");
        _oriGridWidth = _smallGridGoTemplate.GetComponent<RectTransform>().rect.width;
        // UpdateView builds the pages before _totalPage is set here, so the tags match the task
        // count at that moment.
        this.UpdateView();
        _totalPage = Mathf.CeilToInt(TaskInfoList.Count/(float)PAGE_COUNT);
        CreatePageTag(_totalPage);
		
	}

    public override void UpdateView ()
	{
		base.UpdateView ();
		int pageCount = Mathf.CeilToInt(TaskInfoList.Count/(float)PAGE_COUNT);
        // Each page is one template width wide, so 20 tasks give 3 pages and a grid three
        // templates wide.
        UIUtil.SetWidth(_gridRectTransform, _oriGridWidth * pageCount);
        for (int i = 0; i < pageCount; i ++){
            // The last page takes what is left: with 20 tasks, page 2 gets 20 - 18 = 2, which is
            // GetRange(18, 2). GetRange copies the slice, so each page keeps its tasks when the
            // shared list is refilled.
            int count = TaskInfoList.Count - i *PAGE_COUNT;
            List<TaskItemInfo> taskInfoList = TaskInfoList.GetRange(i * PAGE_COUNT, count > PAGE_COUNT ? PAGE_COUNT : count);
            SecondGridView itemView;
            if(i >= _itemViewList.Count){
                itemView = CreateItemView(taskInfoList,GetType());
            }else{
                itemView = _itemViewList[i];
                itemView.Active = true;
                itemView.SetInfo(taskInfoList);
            }
        }
        // Page views are never removed; views past the current page count are only hidden.
        if (_itemViewList.Count > pageCount) {
            for (int i = pageCount; i < _itemViewList.Count; i ++) {
                _itemViewList[i].Active = false;
            }
        }
	}

    /// <summary>
    /// Declared as GetType() with no parameters, so calls to GetType() in this hierarchy return the
    /// task type, not a System.Type.
    /// </summary>
    protected virtual int GetType(){
        return Display_Task;
    }

    protected virtual List<TaskItemInfo> TaskInfoList
    {
        get{
            _taskInfoList.Clear();
            foreach (KeyValuePair<int, TaskItemInfo> pair in ModelManager.Get<TaskModel>().taskItemInfoList.tasks){
                _taskInfoList.Add(pair.Value);
            }
            return _taskInfoList;
        }
    }



    protected SecondGridView CreateItemView(List<TaskItemInfo> taskInfoList, int type)
    {
        GameObject itemView = UGUITools.AddChild(_gridContentGo, _smallGridGoTemplate);
        SecondGridView baseItemView = new SecondGridView(itemView,type);
        baseItemView.SetInfo(taskInfoList);
        _itemViewList.Add(baseItemView);
        return baseItemView;
    }
}
