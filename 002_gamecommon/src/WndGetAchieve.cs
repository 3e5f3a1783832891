/*
 * A toast for a newly achieved task. OnShow takes the first ID in AchieveModel.listTipTaskId and
 * shows that task's title. After the first configured time it starts an alpha fade to 0, lasting
 * the second configured time, and a second timer hides the window when the fade ends. The button
 * opens WndAchieve on the task's subtype and type. OnHide clears the tip list, resets the fade and
 * unregisters both timers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class WndGetAchieve : WndBase
{

    private int _taskId;
    private int _timerId;
    private int _hideTimerId;
    private float _showTime;
    private float _hideTime;
    private TweenUIAlpha tweenAlpha;
    private List<int> configTime;

    private Button _btnOpenAchieve;
    private Text _achieveName;

    private AchieveModel _model;

    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<AchieveModel>();
        // The constant list must hold at least two values: the visible time at index 0 and the
        // fade time at index 1.
        configTime = StringUtil.FormatStr2ListInt(ConfigManager.GetConfig<ConfigConstconfig>(1501).ConstList);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _achieveName = this.GetComponent<Text>("root/_txtDesc");
        _btnOpenAchieve = this.GetComponent<Button>("root/_btnOpenAchieve");
        _btnOpenAchieve.onClick.AddListener(OpenAchieve);
    }

    private void OpenAchieve()
    {
        if( _taskId <=0)
        {
            return;
        }
        int subType = _model.GetAchieveIdByTask(_taskId);
        int type = _model.GetAchieveTypeByAchieve(subType);
        ViewManager.Get<WndAchieve>().Show(type, subType);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // An empty tip list hides the window straight away.
        if( _model.listTipTaskId.Count == 0)
        {
            IsVisible = false;
            return;
        }
        _taskId = _model.listTipTaskId[0];
        ConfigTaskconfig taskCfg = ConfigManager.GetConfig<ConfigTaskconfig>(_taskId);
        if( taskCfg == null)
        {
            Debug.LogError("Error Task Id : "+_taskId);
            IsVisible = false;
            return;
        }
        _achieveName.text = taskCfg.Title;

        _showTime = configTime[0];
        _hideTime = configTime[1];
        _timerId = TimerManager.Regist(
            _showTime , 
            (id)=> {
                if( tweenAlpha == null )
                {
                    // The fade tween is created on the first run and reused; ResetToBeginning
                    // restarts it from full opacity.
                    tweenAlpha = TweenUIAlpha.Begin(_go, _hideTime, 0);
                }
                tweenAlpha.ResetToBeginning();
                // Any earlier hide timer is removed before a new one is registered, so only one
                // hide timer is pending.
                TimerManager.UnRegist(_hideTimerId);
                _hideTimerId = TimerManager.Regist(_hideTime , (hideTimeid) =>{
                        TimerManager.UnRegist(hideTimeid);
                        IsVisible = false;
                    },1);
                tweenAlpha.enabled = true;
            },1);

    }

    protected override void OnHide()
    {
        base.OnHide();
        // Clears every queued ID, not just the one shown, so one showing displays only the first
        // queued task.
        _model.listTipTaskId.Clear();
        if (tweenAlpha != null)
        {
            tweenAlpha.ResetToBeginning();
        }
        TimerManager.UnRegist(_timerId);
        TimerManager.UnRegist(_hideTimerId);
    }
}
