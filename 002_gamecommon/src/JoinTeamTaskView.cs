/*
 * Specialises the activity list for the join panel by adding a leading entry with ID 0, named from
 * a language config, and by using JoinTeamTaskItem entries. _currentItem tracks a single selected
 * entry. It changes either when the parent sets activityId or when an entry is clicked, and both
 * paths deselect the old entry first. A click reports the new ID to parentView and, while visible,
 * asks the model for team and matching data. OnHide sets _activityId to -2, so the next assignment
 * of any real ID re-runs the selection even if it matches the earlier one.
 */
using System;
using System.Collections.Generic;
using game_common;
using UnityEngine;
using UnityEngine.UI;

public class JoinTeamTaskView : BaseTeamTaskView
{
    public JoinTeamView parentView;
    private int _activityId = 0;
    public int activityId
    {
        get {
            return _activityId;
        }
        // If no entry has the new ID, the field still changes but the selection stays where it
        // was.
        set
        {
            if(value == _activityId)
            {
                return;
            }
            
            _activityId = value;
            UpdateCurrentItem();
        }
    }

    private BaseTeamTaskItem _currentItem;
    public ConfigActivity currentInfo
    {
        get
        {
            if(_currentItem == null)
            {
                return null;
            }
            return _currentItem.activeInfo;
        }
    }

    /// <summary>
    /// Returns 0 when nothing is selected, which is the same as the leading entry's ID.
    /// </summary>
    public int currentTargetId
    {
        get
        {
            if(_currentItem == null || _currentItem.activeInfo == null)
            {
                return 0;
            }
            return _currentItem.activeInfo.ID;
        }
    }
    

    public JoinTeamTaskView(GameObject go = null) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        if(_currentItem == null)
        {
            // The base InitView has already filled the list, so index 0 is the ID-0 entry inserted
            // by GetActivityList. That entry is selected by default.
            _currentItem = _itemList[0];
            _currentItem.isSelect = true;
        }
    }

    protected override Type GetItemType()
    {
        return typeof(JoinTeamTaskItem);
    }

    protected override List<ConfigBase> GetActivityList()
    {
        // Copies the base result before inserting, and creates a new ID-0 entry on every rebuild.
        List<ConfigBase> list =  new List<ConfigBase>(base.GetActivityList());
        ConfigActivity a = new ConfigActivity
        {
            ID = 0,
            Name = ConfigManager.GetConfig<ConfigLanguage>(4013).Descript
        };
        
	
        list.Insert(0,a);
        return list;
    }

    public override void OnShow()
    {
        base.OnShow();
        // The base rebuild reassigns activity data by index, so the selected entry is looked up
        // again by activityId before the parent is told its ID.
        UpdateCurrentItem();

        parentView.UpdateTaskInfo(_currentItem.activeInfo.ID);
        UpdatePersonTeamState();

        if (_currentItem!=null)
        {
            _currentItem.isSelect = true;

        }


    }

    public override void OnHide()
    {
        base.OnHide();
        if(_currentItem != null)
        {
            _currentItem.isSelect = false;
        }
        _activityId = -2;
    }

    void UpdateCurrentItem()
    {
        BaseTeamTaskItem nextItem = _itemList.Find(item => item.activeInfo.ID == activityId);
        if(nextItem!=null)
        {
            if(_currentItem != null)
            {
                _currentItem.isSelect = false;
            }
            nextItem.isSelect = true;
            _currentItem = nextItem;
        }
    }

    /// <summary>
    /// Clears the waiting flag on every entry when the model reports no matching. While matching,
    /// nothing changes here. The cast relies on GetItemType creating JoinTeamTaskItem entries.
    /// </summary>
    public void UpdatePersonTeamState()
    {
        if(!_model.IsTeamMatching())
        {
            foreach(var v in _itemList)
            {
                (v as JoinTeamTaskItem).IsWaiting = false;
            }
            return;
        }
    }

    protected override void OnValueChangedCallBack(BaseTeamTaskItem item)
    {
        base.OnValueChangedCallBack(item);
        // Clicking the entry that is already selected sends no requests.
        if (item == _currentItem)
        {
            return;
        }
        // 请求招募信息
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
        }
        item.isSelect = true;
        _currentItem = item;

        if(parentView != null)
        {
            parentView.UpdateTaskInfo(_currentItem.activeInfo.ID);
        }
        // Team and matching data are requested only while this view is active and has a model.
        if (isActive && _model != null)
        {
            _model.ReqAllTeamList();
            _model.ReqMatchingInfo();
        }
      
    }

  
}
