/*
 * Queues level-up notices and shows them one at a time in WndOperateNotice. Each ConfigPayguide ID
 * is read as a role level that has a notice. On a level-change event, UpdateLv queues every such
 * level passed since _curRoleLevel. CheckPlay then shows the lowest queued level, unless the
 * notice window is already open. The end of a notice, a delayed scene-load check and
 * OnGuildChuangongEnd all call CheckPlay again, so each trigger shows at most one queued entry.
 */
using System.Collections.Generic;
public class OperateNoticeManager
{
    static private OperateNoticeManager _instance = null;
    private int _curRoleLevel;
    private bool _isSetStopRun;

    static public OperateNoticeManager Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = new OperateNoticeManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 所有升级操作通知的任务列表（升级提交按钮触发）
    /// </summary>
    private List<int> _noticeList = new List<int>();

    /// <summary>
    /// Pending notice levels. Entries are never duplicated, and the list is sorted ascending before
    /// each pick.
    /// </summary>
    private List<int> _cacheNoticeList = new List<int>();

    /// <summary>
    /// Levels already shown since the last relogin or user switch.
    /// </summary>
    private List<int> _hasNoticedIdList = new List<int>();

    public OperateNoticeManager()
    {
        initBaseData();
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLv);
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        EventManager.Regist(EventEnum.OnGuildChuangongEnd, OnChangeScene);
        EventManager.Regist(EventEnum.OnRelogin, ClearData);
        EventManager.Regist(EventEnum.OnSwitchUser, ClearData);
        EventManager.Regist(EventEnum.OnOneOperateNoticeEnd, CheckPlay);

        EventManager.Regist(EventEnum.selfPlayerCreated, OnRoleCreate);
        // Reads the level at once if role data exists; otherwise OnRoleCreate fills it. While
        // _curRoleLevel is 0, the first level event scans from level 1.
        if (RoleControl.MainRole.RoleBaseData != null && RoleControl.MainRole.RoleBaseData.SyncData != null)
        {
            _curRoleLevel = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        }
    }

    private void OnRoleCreate(object obj)
    {
        if (RoleControl.MainRole.RoleBaseData != null &&
            RoleControl.MainRole.RoleBaseData.SyncData != null)
        {
            _curRoleLevel = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        }
    }

    private void OnChangeScene(object data)
    {
        if (_cacheNoticeList.Count > 0)
        {
            StopDoTask();
        }
        // The delayed callback unregisters its own timer id and calls CheckPlay only when
        // something is still queued.
        TimerManager.Regist(3, (_id) =>
        {
            ChangeSceneDelayPlay(_id);
        }, 1);
    }

    private void ChangeSceneDelayPlay(int index)
    {
        TimerManager.UnRegist(index);
        if (_cacheNoticeList.Count > 0)
        {
            CheckPlay();
        }
    }

    private void UpdateLv(object data)
    {
        int level = (int)data;
        // Checks only the levels gained. Going from 10 to 13 checks 11, 12 and 13 and queues those
        // that have notices. If the new level is not higher, nothing is queued, but _curRoleLevel
        // still takes the new value.
        for (int i = _curRoleLevel + 1; i <= level; i++)
        {
            if (_noticeList.Contains(i) && !_cacheNoticeList.Contains(i))
            {
                _cacheNoticeList.Add(i);
            }
        }
        _curRoleLevel = level;
        CheckPlay();
    }

    public void initBaseData()
    {
        List<ConfigBase> configlist = ConfigManager.GetConfigs<ConfigPayguide>();
        for (int i = 0; i < configlist.Count; i++)
        {
            ConfigPayguide config = configlist[i] as ConfigPayguide;
            _noticeList.Add(config.ID);
        }
    }

    /// <summary>
    /// The ignored parameter lets this method serve as an event handler. Because of the sort, a
    /// queue holding 15 and 12 shows 12 and keeps 15.
    /// </summary>
    public void CheckPlay(object obj = null)
    {

        if (ViewManager.Get<WndOperateNotice>().IsVisible)
        {
            return;
        }
        if (_cacheNoticeList.Count > 0)
        {
            _cacheNoticeList.Sort();
            int Id = _cacheNoticeList[0];
            _cacheNoticeList.RemoveAt(0);
            HandleOperateNotice(Id);
        }
    }

    private void HandleOperateNotice(int level)
    {
        // During battle or a special activity, the level goes back into the queue and waits for
        // the next CheckPlay trigger.
        if (SceneControl.IsInBattleScene || RoleControl.MainRole.IsInSpecialActivityStatus)
        {
            if (!_cacheNoticeList.Contains(level))
            {
                _cacheNoticeList.Add(level);
            }
            return;
        }
        UIManager.Instance.ShowWnd<WndOperateNotice>(level);
        _hasNoticedIdList.Add(level);
        StopDoTask();
    }

    public void StopDoTask()
    {
    }

    public void ResumeDoTask()
    {
    }

    private void ClearData(object obj)
    {
        _hasNoticedIdList.Clear();
        // After this reset, the next level event scans from level 1 unless selfPlayerCreated sets
        // the level first.
        _curRoleLevel = 0;
        UIManager.Instance.HideWnd<WndOperateNotice>();
    }

}
