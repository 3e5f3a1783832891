/*
 * Listens for game events and forwards each one to every unfinished guide held by
 * NewbieGuideModel, so that each guide can react to the change. Init has to run first: it caches
 * the guide and task models, sets the model's forbidden-guide id list and registers all handlers.
 * Besides plain forwarding, the controller resumes the last forced guide paragraph when the
 * function-icon window opens, when a popup closes, or after a scene load if a resume had to wait.
 * When the old scene of a newbie map is disposed, it sends the current progress to the server.
 * curGuideTaskId is shared with the task condition.
 */
using UnityEngine;
using System.Collections.Generic;
using NewBieGuide;
/// <summary>
/// 新手引导控制
/// </summary>
public class NewBieGuideControl : ControlBase
{
    /// <summary>
    /// Task id from the latest DoTask event; it is static so NewbieGuideConditionTask can read it
    /// without a controller instance.
    /// </summary>
    public static int curGuideTaskId = 0;
    private NewbieGuideModel _model;
    private TaskModel _taskModel;
    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<NewbieGuideModel>();
        // Replaces any previous list with these fixed ids each time Init runs.
        _model.GuideForbidList = new List<int>(){
            1,
            2,
            3,
            4,
            7
        };
        _taskModel = ModelManager.Get<TaskModel>();
        // Each event here matches the event that one condition type reports through eventEnum.
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChange);
        EventManager.Regist(EventEnum.OnDungeonIdChange, OnDungeonidChange);
        EventManager.Regist(EventEnum.onWndOpen, OnWndOpen);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onWndLoadingHide, OnWndLoadingHide);
        EventManager.Regist(EventEnum.OnOpenNewFunction, OnOpenNewFunction);
        EventManager.Regist(EventEnum.OnTaskItemInfoAdd, OnAcceptTask);
        EventManager.Regist(EventEnum.OnStoryEndEd, OnStoryEnded);
        EventManager.Regist(EventEnum.OnGuideInSkillMove, OnInSkillMove);
        EventManager.Regist(EventEnum.OnMonterCreated, OnMonsterCreate);
        EventManager.Regist(EventEnum.OnNewbieGuideStepFinish, OnNewBieGuideFinish);
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataUpdate);
        EventManager.Regist(EventEnum.OnNewbieGuideChooseState, OnNewbieStateChange);
        EventManager.Regist(EventEnum.onCharHpUpdate, OnCharHpUpdate);
        EventManager.Regist(EventEnum.onSceneDispose, OnBeginChangeScene);
        EventManager.Regist(EventEnum.DoTask, OnDoTask);
        EventManager.Regist(EventEnum.onAllOpenFunctionAnimationFinish, OnAllOpenFunctionAnimationFinish);
        EventManager.Regist(EventEnum.OnAddItemToDisplaySystem, OnAddItem);
        EventManager.Regist(EventEnum.OnTaskItemInfoRemove, OnFinishTask);
        EventManager.Regist(EventEnum.OnAddedTaskToPanelDone, OnAddedTaskToPanelDone);
        EventManager.Regist(EventEnum.onWndClose, OnWndClose);
        EventManager.Regist(EventEnum.OnSkillDataInit, OnSkillDataInit);
        EventManager.Regist(EventEnum.firstLoadedScene, OnFirstLoadedScene);
    }

    /// <summary>
    /// Like the other forwarding handlers, this ignores the event payload and calls the matching
    /// method on each entry of UnFinishGuide in list order.
    /// </summary>
    void OnAcceptTask(object obj)
    {

        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnAcceptTask();
        }
    }

    void OnNewbieStateChange(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].UpdateNewbieState();
        }
    }

    void OnSelfGuildDataUpdate(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnGuildInfoUpdate();
        }
    }

    void OnNewBieGuideFinish(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnNewBieGuideFinish();
        }
    }

    void OnFinishTask(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnFinishTask();
        }
    }
    void OnAddedTaskToPanelDone(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnAddedTaskToPanelDone();
        }
    }

    void OnStoryEnded(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnStoryEnd();
        }
    }

    void OnMonsterCreate(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnMonsterCreate();
        }
    }



    void OnCharHpUpdate(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnMonsterHpUpdate();
        }
    }
    void OnSkillDataInit(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnSkillDataInit();
        }
    }

    void OnDoTask(object obj)
    {
        // The payload must be a boxed int, or the cast throws; it is stored before the loop, so
        // any task condition checked during the loop already sees the new id.
        curGuideTaskId = (int)obj;
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnDoTask();
        }
    }

    void OnAllOpenFunctionAnimationFinish(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnAllOpenFunctionAnimationFinish();
        }
    }

    void OnAddItem( object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnAddItem();
        }
    }

    void OnFirstLoadedScene(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
        }
    }

    void OnInSkillMove(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnInSkillMove();
        }
    }

    void OnLevelChange(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].UpdateLevel();
        }
    }

    void OnDungeonidChange(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnDungeonidChange();
        }
    }

    /// <summary>
    /// Set when the function-icon window opens at a moment when a resume cannot run yet; cleared
    /// once a later scene load performs the resume.
    /// </summary>
    bool changeSceneNeedActiveForceGuide;
    void OnSceneLoaded(object obj)
    {
        // Waits for a scene outside battle; a battle scene keeps the flag set, so the next scene
        // load tries again.
        if (changeSceneNeedActiveForceGuide && !SceneControl.IsInBattleScene)
        {
            ExcuteLastForceGuide();
            changeSceneNeedActiveForceGuide = false;
        }
    }
    void OnWndLoadingHide(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnWndLoadingHide();
        }
    }
    void OnWndOpen(object obj)
    {
        // The payload must be the window that was opened.
        WndBase wnd = (WndBase)obj;
        WndLoading mWndLoading = UIManager.Instance.GetWndIntance<WndLoading>();
        if (wnd is WndFunctionIcon)
        {
            // Resumes at once only outside battle and with the loading window hidden; otherwise
            // the flag defers the resume to OnSceneLoaded.
            if (!SceneControl.IsInBattleScene && !mWndLoading.IsVisible)
            {
                ExcuteLastForceGuide();
            }
            else
            {
                changeSceneNeedActiveForceGuide = true;
            }
        }



        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnWndOpen();
        }
    }

    void OnWndClose(object obj)
    {
        WndBase wnd = (WndBase)obj;
        WndNewbieGuide mWnd = UIManager.Instance.GetWndIntance<WndNewbieGuide>();
        // Closing any popup-layer window other than the guide window triggers a resume, but only
        // while the guide window is not showing, so a guide already on screen is not restarted.
        if (!(wnd is WndNewbieGuide) && wnd.uiLayer == UIConfig.UILayer.popup && !mWnd.IsVisible)
        {
            ExcuteLastForceGuide();
        }
    }

    void OnOpenNewFunction(object obj)
    {
        for (int i = 0; i < _model.UnFinishGuide.Count; i++)
        {
            _model.UnFinishGuide[i].OnOpenNewFunction();
        }
    }

    void OnBeginChangeScene(object obj)
    {
        // The payload is the id of the scene being disposed.
        int sceneId = (int)obj;
        if (SceneControl.IsInNewbieScene(sceneId))
        {
            //没有走完就切场景，把进度传给服务器
            _model.ReqUpdateNewbieInfo(NewbieGuideModel.finishNewbieParagraph, NewbieGuideModel.finishNewbieStep);
        }
    }

    public void ExcuteLastForceGuide()
    {
        // Does nothing when there is no last paragraph or it is already finished; otherwise asks
        // that paragraph to check its conditions and run.
        if (_model.lastNewbieGuideParagraph != null && !_model.lastNewbieGuideParagraph.isFinish)
        {
            _model.lastNewbieGuideParagraph.CheckConditionMatchAndExcute();
        }
    }
    public override void Update()
    {
        base.Update();
    }
}
