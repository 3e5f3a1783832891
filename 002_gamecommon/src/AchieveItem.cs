/*
 * Binds one achievement task config to a row of widgets: name, description, achievement points, a
 * reward icon, an action button, and progress text or a slider. SetData stores the config, fills
 * the texts and builds the reward icon. It then runs UpdateBtnLogic, UpdateItem and, for info
 * rows, UpdateInfoItem, in that order; UpdateStatus reruns SetData with the stored config.
 * Progress and the finished flag come from TaskModel's task dictionary, captured in InitUI. A
 * reward counts as taken when TaskModel reports the task finished or AchieveModel's removeTaskId
 * equals it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class AchieveItem
{
    private ConfigItemBase _reward;
    private ConfigTaskconfig _data;
    private GameObject _go;
    private AchieveModel _model;

    private IconHelper icon;
    private Image imgHasGet;
    private Slider sliderRate;
    private ButtonHelper btnLogic;
    private Text txtName;
    private Text txtDesc;
    private Text txtRate;
    private Text txtAchieve;
    private Text txtProgress;
    private TaskModel taskModel;
    private Dictionary<int, TaskItemInfo> tasks;

    public AchieveItem(GameObject go)
    {
        _go = go;
        _model = ModelManager.Get<AchieveModel>();
        InitUI();
    }

    private void InitUI()
    {
        icon = new IconHelper(_go.Search("itemIcon"));
        imgHasGet = Util.GetComponent<Image>(_go, "imgGet");
        txtName = Util.GetComponent<Text>(_go, "name");
        txtDesc = Util.GetComponent<Text>(_go, "desc");
        txtRate = Util.GetComponent<Text>(_go, "rate");
        txtAchieve = Util.GetComponent<Text>(_go, "achieve");
        txtProgress = Util.GetComponent<Text>(_go, "progress");
        btnLogic = new ButtonHelper(_go.Search("btnHelper"));
        sliderRate = Util.GetComponent<Slider>(_go, "barProgress");

        taskModel = ModelManager.Get<TaskModel>();
        tasks = taskModel.taskItemInfoList.tasks;
    }

    public ConfigTaskconfig data
    {
        get { return _data; }
    }

    public void UpdateStatus(bool isInfoItem = false)
    {
        if( _data == null)
        {
            return;
        }
        SetData(_data, isInfoItem);
    }

    public void SetData(ConfigTaskconfig data, bool isInfoItem = false)
    {
        _data = data;

        txtName.text = data.SubTaskTitle;
        txtDesc.text = data.Title;

        // Indexing assumes every shown task ID has an entry in dicTaskAchieve; a missing ID throws
        // here.
        txtAchieve.text = string.Format("{0}", _model.dicTaskAchieve[data.ID]);
        // Hidden first; UpdateBtnLogic turns it back on when the reward is already taken.
        imgHasGet.SetActive(false);

        // The reward string is parsed into rows of integers, and only the first row is used:
        // element 1 is the item config ID and element 2 the count, so a row such as [x, 1001, 5]
        // shows item 1001 with a count of 5.
        System.Collections.Generic.List<System.Collections.Generic.List<int>> rewardList = StringUtil.FormatStr2Int2D(data.Reward);
        List<int> rewardItem = rewardList[0];
        _reward = ConfigManager.GetConfig<ConfigItemBase>(rewardItem[1]);
        icon.SetIcon(_reward.Icon);
        icon.SetNum(rewardItem[2], 20, "fefefe");
        icon.SetQuality(_reward.Quality);
        // The handler reads the _reward field when clicked, so after a rebind it shows the reward
        // of the current config.
        icon.SetClickEvent(
            (go) =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(_reward, ItemMenuType.None);
            });
        UpdateBtnLogic();
        UpdateItem();
        if (isInfoItem)
        {
            UpdateInfoItem();
        }
    }

    private void UpdateBtnLogic()
    {
        bool isFinish = false;
        bool isRewardTook = false;

        if (!tasks.ContainsKey(_data.ID))
        {
            isFinish = false;
        }
        else
        {
            isFinish = tasks[_data.ID].IsFinish;
        }   
        // A task counts as claimed either when TaskModel marks it finished or while it is
        // AchieveModel's removeTaskId.
        isRewardTook = taskModel.IsFinishTask(_data.ID) || _model.removeTaskId == _data.ID;
        // Visible only before the reward is taken, and then only if the task is finished or has a
        // defaultOprate to jump to.
        btnLogic.SetVisible((!isRewardTook) && (isFinish || (_data.defaultOprate != "")));
        btnLogic.SetName(isFinish ? LanguageManager.GetWord(1000077):LanguageManager.GetWord(1000076));
        // The handler captures this call's isFinish and isRewardTook. Unfinished tasks run their
        // defaultOprate and close the achievement window; finished, unclaimed tasks send the claim
        // request.
        btnLogic.SetClickEvent(() =>
        {
            if( !isFinish )
            {
                GotoDoSomethingUtil.ToDo(_data.defaultOprate);
                ViewManager.Get<WndAchieve>().IsVisible = false;
            }
            else if(isFinish && !isRewardTook )
            {
                ModelManager.Get<TaskModel>().RequestFinishTask(_data.ID);
            }
        });
        imgHasGet.SetActive(isRewardTook);

        // Only a finished, unclaimed task is highlighted; a claimed one keeps whatever selection
        // state it had, but the button is hidden then.
        if (!isFinish)
        {
            btnLogic.UnSelected();
        }
        else
        {
            if(!isRewardTook)
            {
                btnLogic.Selected();
            }
        }
    }

    private void UpdateItem()
    {
        if( txtProgress == null)
        {
            return;
        }

        int iProgress = 0;
        TaskItemInfo taskInfo;
        bool isFinish = taskModel.IsFinishTask(_data.ID);

        // ShortDescript holds the target count; with no target, the progress text stays hidden.
        txtProgress.SetActive(_data.ShortDescript != "");

        if (_data.ShortDescript != null && _data.ShortDescript != "")
        {
            if (tasks.TryGetValue(_data.ID, out taskInfo))
            {
                iProgress = taskInfo.progress;
            }
            // Overrides the visibility set above, hiding the text once TaskModel reports the task
            // finished.
            txtProgress.SetActive(!isFinish);
            // Current progress goes through BagModel's count formatting, while the target is
            // printed as the raw config string.
            txtProgress.text = string.Format("{0}/{1}", ModelManager.Get<BagModel>().ConvertCountToStringDesc(iProgress), data.ShortDescript);
        }
        // Also hidden as soon as the task info flags it finished, even before the reward is
        // claimed.
        if( tasks.ContainsKey(_data.ID) && tasks[_data.ID].IsFinish)
        {
            txtProgress.SetActive(false);
        }
    }

    private void UpdateInfoItem()
    {
        if(txtRate == null || sliderRate == null )
        {
            return;
        }

        int iProgress = 0;
        TaskItemInfo taskInfo;
        bool isFinish = taskModel.IsFinishTask(_data.ID);
        // The target is parsed from ShortDescript: with progress 3 and "10", the rate reads "3/10"
        // and the slider sits at 0.3.
        int maxProgress = Convert.ToInt32(_data.ShortDescript);

        if (tasks.TryGetValue(_data.ID, out taskInfo))
        {
            iProgress = taskInfo.progress;
        }
        // Info rows show only the rate and slider, so the plain progress text that UpdateItem may
        // have shown is hidden here.
        txtProgress.SetActive(false);

        txtRate.SetActive(!isFinish);
        txtRate.text = string.Format("{0}/{1}", iProgress, maxProgress);

        sliderRate.SetActive(!isFinish);
        sliderRate.value = iProgress / (float)maxProgress;
    }

    public void Dispose()
    {
        this.icon.Dispose();
        this.btnLogic.Dispose();
    }
}
