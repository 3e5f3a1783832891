/*
 * Keeps the growth-guide entries for the current role and updates them from global task events.
 * OnAddNewGuideTaskInfo creates an entry for a growth-guide task that has a config row.
 * OnTaskItemInfoRemove only unlists an entry whose award is unclaimed, but drops a claimed entry
 * from the list entirely. GetGrowGuideInfoList builds the display order: finished entries first in
 * stored order, then unfinished entries sorted by task id. The award check walks that ordered
 * list.
 */
using System;
using System.Collections.Generic;

public class GrowGuideItemInfoList
{
    /// <summary>
    /// Stored in insertion order; the display order is built separately on each request.
    /// </summary>
    public List<GrowGuideItemInfo> growGudieInfoList = new List<GrowGuideItemInfo>();

    public GrowGuideItemInfoList()
    {
        EventManager.Regist(EventEnum.OnAddNewGuideTaskInfo, AddTask);
        EventManager.Regist(EventEnum.OnTaskItemInfoRemove, RemoveTask);
    }
    private void AddTask(object data)
    {
        int taskId = (int)data;
        if (TaskConst.IsGrowGuideTask(taskId))
        {
            ConfigGrowguide growGuideConfig = ConfigManager.GetConfig<ConfigGrowguide>(taskId);
            if (growGuideConfig != null)
            {
                // Find returns null when the guide task list has no record for this id, and the
                // GrowGuideItemInfo constructor reads that record straight away.
                TaskItemInfo taskInfo = ModelManager.Get<TaskModel>().taskItemInfoList.guideTaskList.Find(info => info.taskId == taskId);
                GrowGuideItemInfo itemInfo = new GrowGuideItemInfo(growGuideConfig, taskInfo);
                // Duplicates are matched by task id, and an id already present leaves the existing
                // entry as it is.
                int index=growGudieInfoList.FindIndex(info=>info.taskItemInfo.taskId==taskId);
                if (index == -1)
                {
                    growGudieInfoList.Add(itemInfo);
                }
            }
        }
    }

    private void RemoveTask(object data)
    {
        int taskId = (int)data;
        if (TaskConst.IsGrowGuideTask(taskId))
        {
            int index = growGudieInfoList.FindIndex(info => info.taskItemInfo.taskId == taskId);
            
            if (index == -1 || index>=growGudieInfoList.Count)
            {
                return;
            }
            // An entry with an unclaimed award stays in the guide list, marked as not tracked.
            // Only a claimed entry is removed here.
            if (!growGudieInfoList[index].isGetAward)
            {
                growGudieInfoList[index].isInTaskList = false;
            }
            else
            {
                growGudieInfoList.RemoveAt(index);
            }
        }
    }

    public void AddGrowGuideItemInfo(GrowGuideItemInfo itemInfo)
    {
        growGudieInfoList.Add(itemInfo);
    }

    public void RemoveGrowGuidItemInfo(GrowGuideItemInfo itemInfo)
    {
        growGudieInfoList.Remove(itemInfo);
    }

    public List<GrowGuideItemInfo> GetGrowGuideInfoList()
    {
        List<GrowGuideItemInfo> list = new List<GrowGuideItemInfo>();
        List<GrowGuideItemInfo> finishGrowList = new List<GrowGuideItemInfo>();
        List<GrowGuideItemInfo> noFinishGrowList = new List<GrowGuideItemInfo>();
        for (int i = 0; i < growGudieInfoList.Count; i++)
        {
            // Finished entries keep their stored relative order; only the unfinished group is
            // sorted.
            if (growGudieInfoList[i].Finish)
            {
                finishGrowList.Add(growGudieInfoList[i]);
            }
            else
            {
                noFinishGrowList.Add(growGudieInfoList[i]);
            }
        }

        // For example, stored [A id 30 unfinished, B id 10 finished, C id 20 unfinished] is
        // returned as [B, C, A].
        noFinishGrowList.Sort((a, b) => a.taskItemInfo.taskId.CompareTo(b.taskItemInfo.taskId));
        list.AddRange(finishGrowList);
        list.AddRange(noFinishGrowList);
        return list;
    }

    /// <summary>
    /// 检测是否有未领取的成长指引
    /// </summary>
    /// <returns></returns>
    public bool IsHasNotGetAwardGuide
    {
        get
        {
            List<GrowGuideItemInfo> infoList = GetGrowGuideInfoList();
            for (int i = 0; i < infoList.Count; i++)
            {
                // Returns true at the first entry that is finished but not yet rewarded. An empty
                // list gives false.
                if (infoList[i].Finish && infoList[i].isGetAward == false)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Comparing b's flag against a's puts finished entries ahead of unfinished ones.
    /// </summary>
    private int Compare(GrowGuideItemInfo a, GrowGuideItemInfo b)
    {
        return b.Finish.CompareTo(a.Finish);
    }
}
