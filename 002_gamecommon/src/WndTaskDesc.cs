/*
 * Popup showing one daily activity. SetParam stores the activity id, and OnShow loads its
 * ConfigDailyactivites row to fill the name, icon, four description rows, reward list and activity
 * value. InitView builds the controls once, including a reward scroll view set up with the
 * TaskRewardItem type name and fed with boxed item ids. Clicking the mask hides the window, and
 * Dispose releases the description rows and the scroll view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
/// <summary>
/// 任务详情弹窗
/// </summary>
public class WndTaskDesc : WndBase
{
    private Image _mask;
    private GameObject _core;
    protected IconHelper _taskIcon;
    protected Text _taskName;
    protected Text _activeValueText;
    //奖励
    private UIScrollView _scrollView;
    private GameObject _scrollRoot;
    private GameObject _scrollGrid;
    private GameObject _scrollItemTemplate;

    //activities表对应的taskID,日常活动表那里组装数据
    private int _dailyTaskId;

    private ConfigDailyactivites _dailyCfg;

    private List<TaskDescItem> _descItems = new List<TaskDescItem>();

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    public void InitView()
    {
        //遮罩
        _mask = this.Search<Image>(_go,"bg/mask");
        SetClickFunc(_mask.gameObject, (data) =>
        {
            IsVisible = false;
        });
        //核心内容
        _core = Search(_go,"content");

		_taskIcon = new IconHelper(this.Search<Image>(_core,"taskIcon","roleIcon"),true);

        //名称
        _taskName = this.Search<Text>(_core,"taskName");
        //描述
        for (int i = 0; i < 4; i++)
        {
            // Four rows are found as item1 to item4 under descItems; SetDesc fills only these.
            GameObject go = Search(_core, "descItems", "item" + (i + 1));
            TaskDescItem item = new TaskDescItem(go);
            _descItems.Add(item);
        }

        //奖励
        _scrollRoot = Search(_core, "scrollView");
        _scrollItemTemplate = Search(_scrollRoot, "item");
     

        _scrollView = new UIScrollView(_scrollRoot, _scrollItemTemplate, "TaskRewardItem", 530, 85);
        _scrollView.SetSpacing(10, 0);

        //活跃度
        _activeValueText = this.Search<Text>(_core, "act", "value");
    }

    private void AddListener()
    {

    }

    private void RemoveListener()
    {

    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // paramlist[0] must be a boxed int, and OnShow uses it to look up the config row.
        _dailyTaskId = (int)paramlist[0];
    }

    /// <summary>
    /// 设置描述
    /// </summary>
    protected void SetDesc()
    {
        // Lines beyond the fourth are dropped, and rows without a line are cleared. A two-line
        // Desc, for example, empties rows 3 and 4.
        string[] descs = _dailyCfg.Desc.Split(new char[1]{'\n'});
        for (int i = 0; i < _descItems.Count; i++)
        {
            _descItems[i].SetDate(i < descs.Length ? descs[i] : "");
        }
    }

    /// <summary>
    /// 设置奖励
    /// </summary>
    protected void SetReward()
    {
        // Rewards are chosen by DailyActivitesUtil from the reward field. Each id is boxed into a
        // List<object> because SetDatas takes objects and TaskRewardItem casts each back to int.
        List<int> rewardsModel = DailyActivitesUtil.GetRewardByLevel(this._dailyCfg.reward);
        List<object> rewards = new List<object>();
        for (int i = 0;i < rewardsModel.Count; i++)
        {
            rewards.Add(rewardsModel[i]);
        }
        _scrollView.SetDatas(rewards,false);
    }

    /// <summary>
    /// 设置图标
    /// </summary>
    protected void SetTaskIcon(string iconPath)
    {
        if (!string.IsNullOrEmpty(iconPath))
        {
            // "atlas.icon" becomes SetIcon("ui/atlas_icon", ""), and "atlas/icon" becomes
            // SetIcon("ui/atlas", "icon"). Anything else uses the guideii atlas with the whole
            // path as the icon name. A null or empty path leaves the current icon untouched.
            string[] temp = iconPath.Split(new char[1] { '.' });
            string atlasName = "guideii";
            string iconName = iconPath;
            if (temp.Length == 2)
            {
                atlasName = temp[0];
                iconName = temp[1];
                _taskIcon.SetIcon("ui/" + atlasName + "_" + iconName, "");
            }
            else
            {
                temp = iconPath.Split(new char[1] { '/' });
                if (temp.Length == 2)
                {
                    _taskIcon.SetIcon("ui/" + temp[0], temp[1]);
                }
                else
                {
                    _taskIcon.SetIcon("ui/" + atlasName, iconName);
                }
            }
        }
    }

    private string GetDailyNum(int actId)
    {
        List<ConfigBase> ls = ConfigManager.GetConfigs<ConfigVigorachieveconfig>();
        ConfigVigorachieveconfig config = null;
        for (int i = 0; i < ls.Count; i++)
        {
            config = ls[i] as ConfigVigorachieveconfig;
            if (config.IsShow == 1 && config.ActivityId == actId)
            {
                // Uses the first shown config for this activity, giving value times (Times plus
                // VIP buy times). For example, Times 3, 2 VIP buys and DailyActivityValue 10 give
                // "50". If no config matches, the result is "0".
                int maxTime = config.Times + ModelManager.Get<VIPModel>().GetAcitivityMaxVipBuyTime(actId);
                return (config.DailyActivityValue * maxTime).ToString();
            }
        }

        return "0";
    }

    
    protected override void OnShow()
    {
        base.OnShow();
        AddListener();
        _dailyCfg = ConfigManager.GetConfig<ConfigDailyactivites>(_dailyTaskId);
        if (_dailyCfg == null)
        {
            // A missing row logs an error and returns, leaving the previous contents on screen.
            Debug.LogError("Dailyactivites表中没有Id为" + _dailyTaskId + "的数据!!!");
            return;
        }
        //显示
        _taskName.text = _dailyCfg.Name;
        SetTaskIcon(_dailyCfg.Icon);
        SetDesc();
        SetReward();
        _activeValueText.text = GetDailyNum(_dailyTaskId);
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveListener();
        for (int i = 0; i < _descItems.Count; i++)
        {
            _descItems[i].Dispose();
        }
        _descItems.Clear();
        _scrollView.Dispose();
    }
}
