/*
 * Builds one row of a weekly activity table out of eight cells cloned from a hidden template. Cell
 * 0 shows a time key and cells 1 to 7 show per-day lists. Callers fill the row with SetData and
 * pass the current day to every cell through ShowCurData.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class ActivityWeekItem : DailyActivityItemBase
{
    private GameObject contentGrid;
    private GameObject contentItem;
    private GameObject hightLight;
    /// <summary>
    /// The loops run up to WeekDays inclusive, so weekList holds 8 cells: index 0 plus one cell per
    /// day.
    /// </summary>
    private int WeekDays = 7;
    List<ActivityWeekOneDayItem> weekList = new List<ActivityWeekOneDayItem>();

    public ActivityWeekItem(GameObject _gameObject, int index)
        : base(_gameObject, index)
    {
        contentGrid = this.GetGameObject("GridContent");
        contentItem = this.GetGameObject("GridContent/item");
        contentItem.SetActive(false);
        hightLight = this.GetGameObject("hightLight");
        Init();
    }

    private void Init()
    {
        // Odd row indexes turn the highlight on, so rows 1, 3 and 5 are highlighted and even rows
        // are not.
        hightLight.SetActive(_index % 2 == 1);
        for (int i = 0; i <= WeekDays; i++)
        {
            GameObject item = UGUITools.AddChild(contentGrid, contentItem);
            ActivityWeekOneDayItem OneDayItem = new ActivityWeekOneDayItem(item,i);
            weekList.Add(OneDayItem);
        }
    }

    public void SetData(string key,Dictionary<int,List<int>> dic)
    {
        weekList[0].SetOneTime(key);
        for (int i = 1; i <= WeekDays;i++ )
        {
            ActivityWeekOneDayItem item = weekList[i];
            if(dic.ContainsKey(i))
            {
                item.SetData(dic[i]);
            }
            else {
                // Days with no entry in the dictionary get null instead of being skipped.
                item.SetData(null);
            }
        }
    }

    public override void ShowCurData(int curDay)
    {
        for (int i = 0; i <= WeekDays; i++)
        {
            weekList[i].ShowCurData(curDay);
        }
    }
}
