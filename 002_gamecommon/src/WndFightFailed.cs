/*
 * Shows the defeat window for a tower floor with a countdown, and the player leaves the dungeon
 * when it runs out. Show stores the floor config and either opens the window at once or, when
 * isSelfEnterTower is false, waits for the next loading-finished event and opens only if the new
 * scene is the tower fight scene. Retrying asks for the same floor again and needs confirmation
 * when the player's combat is below its StandardNumber. Hiding cancels the countdown, closes any
 * confirm dialog and drops a pending scene-loaded wait.
 */
using System;
using UnityEngine.UI;

public class WndFightFailed : WndBase
{

    private Text _txtCopyName;
    private Text _txtCD;

    private ConfigTowerdemon _towerCfg;
    private TowerDemonModel _towerDemonModel;
    private RoleModel _roleModel;
    /// <summary>
    /// Handle of the running countdown, kept so that the confirm handlers and OnHide can cancel it.
    /// </summary>
    private int _timerId;

    public override void Init()
    {
        base.Init();
        _towerDemonModel = ModelManager.Get<TowerDemonModel>();
        _roleModel = ModelManager.Get<RoleModel>();
        // Registered once here, so any later scene asset load closes the window if it is open.
        EventManager.Regist(EventEnum.onLoadingSceneAsset, OnChangeScene);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtCopyName = GetComponent<Text>("txtCopyName");
        _txtCD = GetComponent<Text>("txtCD");

        UIButton.Get(GetGameObject("leaveBtn"))._onClick = LeaveBtnClickHandler;
        UIButton.Get(GetGameObject("continueFightBtn"))._onClick = ContinueFightBtnClickHandler;
        UIButton.Get(GetGameObject("imgUpgrade"))._onClick = UpgradeBtnClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateView();
    }

    /// <summary>
    /// 显示面板，国家杀退出副本，需要等待副本回城才显示
    /// </summary>
    public void Show(int copyId, bool isSelfEnterTower = true)
    {
        _towerCfg = ConfigManager.GetConfig<ConfigTowerdemon>(copyId);
        if (isSelfEnterTower)
        {
            IsVisible = true;
            return;
        }
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnSceneLoaded);
    }

    private void OnSceneLoaded(object obj)
    {
        // Unregistering first makes this a one-shot wait, so later loads cannot reopen the window.
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnSceneLoaded);
        //回到镇妖塔场景才显示面板
        if (SceneControl.IsInDemonTowerFightScene)
        {
            IsVisible = true;
        }
    }

    private void UpdateView()
    {
        _txtCopyName.text = LanguageManager.GetWord(716, _towerCfg.ChapterName, _towerCfg.MonsterName);
        var powerCfg = ConfigManager.GetConfig<ConfigConstconfig>(51005);
        // The timer callback captures time and counts it down from the configured value: with 10
        // the text shows 10, then 9 down to 0, and at 0 the timer stops, leave is requested and
        // the window closes.
        int time = (int) powerCfg.ConstValue;
        _txtCD.text = LanguageManager.GetWord(714, time);
        _timerId = TimerManager.Regist(1, id => {
            time--;
            _txtCD.text = LanguageManager.GetWord(714, time);
            if (time <= 0)
            {
                TimerManager.UnRegist(id);
                ModelManager.Get<DungeonModel>().RequestLeaveCopy();
                IsVisible = false;
            }
        }, time);
    }

    /// <summary>
    /// 监听场景切换
    /// </summary>
    private void OnChangeScene(object obj)
    {
        if (IsVisible)
        {
            IsVisible = false;
        }
    }

    private void UpgradeBtnClickHandler(UnityEngine.GameObject go)
    {
        UIManager.Instance.ShowWnd<WndGuideII>();
    }

    private void LeaveBtnClickHandler(UnityEngine.GameObject go)
    {
        ModelManager.Get<DungeonModel>().RequestLeaveCopy();
        IsVisible = false;
    }

    private void ContinueFightBtnClickHandler(UnityEngine.GameObject go)
    {
        // Continuing after a defeat retries the same floor, so this is the failed floor's ID
        // rather than the next one.
        var nextTowerNum = _towerCfg.ID;
        var nextTowerCfg = ConfigManager.GetConfig<ConfigTowerdemon>(nextTowerNum);
        if (nextTowerCfg != null)
        {
            // When combat is below the floor's standard, the confirm dialog decides what happens.
            // Its right button fights and its left button leaves, and both stop the countdown and
            // close this window.
            if (nextTowerCfg.StandardNumber > _roleModel.SelfScenePlayer.player.combat)
            {
                var wndConform = UIManager.Instance.ShowWnd<WndCommonConfirm>();
                var title = LanguageManager.GetWord(1000042);
                var content = LanguageManager.GetWord(711, nextTowerCfg.StandardNumber);
                Action onRightHandler = () =>
                {
                    _towerDemonModel.MsgTowerDemonFight(nextTowerNum);
                    TimerManager.UnRegist(_timerId);
                    IsVisible = false;
                };
                Action onLeftHandler = () =>
                {
                    ModelManager.Get<DungeonModel>().RequestLeaveCopy();
                    UIManager.Instance.HideWnd<WndCommonConfirm>();
                    TimerManager.UnRegist(_timerId);
                    IsVisible = false;
                };
                wndConform.SetInfo(title, content, onRightHandler, onLeftHandler);
            }
            else
            {
                _towerDemonModel.MsgTowerDemonFight(nextTowerNum);
                IsVisible = false;
            }
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
        UIManager.Instance.HideWnd<WndCommonConfirm>();
        EventManager.UnRegist(EventEnum.onLoadedHideWndLoading, OnSceneLoaded);
    }
}
