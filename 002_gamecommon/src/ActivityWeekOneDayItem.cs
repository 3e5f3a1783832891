/*
 * Shows one day cell of a weekly activity grid. SetData writes the names of up to two activities
 * from their config entries. A click opens the task description for the first activity when one is
 * set, and ShowCurData highlights the cell when its index matches the current day.
 */
using UnityEngine;
using game_common;
using UnityEngine.UI;
using System.Collections.Generic;

public class ActivityWeekOneDayItem : DailyActivityItemBase
{
    UnityEngine.UI.Image bgCur;
    UnityEngine.UI.Text txtContent;
    UnityEngine.UI.Text txtContent1;
    private List<int> actIds;
    private int actId;
    public ActivityWeekOneDayItem(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        Init();
    }

    void Init()
    {
        bgCur = GetComponent<Image>("bg");
        txtContent = GetComponent<Text>("txt");
        txtContent1 = GetComponent<Text>("txt1");
        txtContent.text = string.Empty;
        // Clicks go through OnClickHandler, which uses the actId kept by the last SetData call.
        UIEventListener.Get(this.gameObject)._onClick = OnClickHandler;
    }

    public void SetOneTime(string key)
    {
        txtContent.text = key;
    }

    public void SetData(List<int> _actIds)
    {
        // actId is cleared first, so a null list leaves the texts untouched but still makes clicks
        // do nothing.
        actId = 0;
        actIds = _actIds;
        if (_actIds == null)
        {
            return;
        }
        if (actIds.Count <= 0)
        {
            txtContent.text = string.Empty;
            return;
        }
        actId = actIds[0];
        ConfigDailyactivites cfg = ConfigManager.GetConfig<ConfigDailyactivites>(actId);
        string name = cfg.Name;
        txtContent.text = name;
        // txtContent1 is only written when a second id exists; with a single id it keeps whatever
        // it showed before.
        if (actIds.Count > 1)
        {
            txtContent1.text = ConfigManager.GetConfig<ConfigDailyactivites>(actIds[1]).Name;
        }
    }

    void OnClickHandler(GameObject go)
    {
        if (actId <= 0)
        {
            return;
        }
        ConfigDailyactivites cfg = ConfigManager.GetConfig<ConfigDailyactivites>(actId);
        UIManager.Instance.ShowWnd<WndTaskDesc>(cfg.ID);
    }

    public override void ShowCurData(int curDay)
    {
        bgCur.gameObject.SetActive(_index == curDay);
    }
}
