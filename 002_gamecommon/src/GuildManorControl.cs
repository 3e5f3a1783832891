/*
 * Drives the guild manor client side from scene and manor events. It shows or hides the manor
 * window with the battle scene, switches the camera once per scene, and requests status, sign-up
 * and temple data. It also places and clears blocking circles at two camp points and updates tower
 * blocks as towers change. _hasBlock and _isSetCamera carry that state across calls, and the
 * scene-init and scene-load handlers reset them. Init must run first, since it registers the
 * handlers and obtains the model the other methods use.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary>  
/// 默认Control类。  
/// </summary>  
public class GuildManorControl : ControlBase
{
    /// <summary>
    /// Each camp point is a comma-separated float list from constant config, read as x at index 0
    /// and y at index 1.
    /// </summary>
    readonly List<float> _pointCamp0 = StringUtil.FormatStr2ListFloat(ConfigManager.GetConfig<ConfigConstconfig>(202013).ConstList, ',');
    readonly List<float> _pointCamp1 = StringUtil.FormatStr2ListFloat(ConfigManager.GetConfig<ConfigConstconfig>(202012).ConstList, ',');
    /// <summary>
    /// The same radius is used for both camp circles.
    /// </summary>
    readonly float _radius = (float)ConfigManager.GetConfig<ConfigConstconfig>(202014).ConstValue;

    GuildManorModel _guildManorModel;
    BRIBETEC.Base.Utils.Timer _timer;
    bool _isSetCamera;
    /// <summary>
    /// This flag stops DoCreateBlock and DoDestoryBlock from acting twice. It is cleared on scene
    /// init so that a new battle scene can get its blocks again.
    /// </summary>
    bool _hasBlock;
    public override void Init()
    {
        base.Init();
        InitEvent();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _timer = new BRIBETEC.Base.Utils.Timer();
        _timer.Set(1f, TickingGuildManorReadyScenePlayerBattleCd, true);
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnDungeonIdChange, ListenDungeonIdChange);
        EventManager.Regist(EventEnum.onSceneInited, ListenSceneInit);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChange);
        EventManager.Regist(EventEnum.firstLoadedScene, ListenSelfPlayerCreated);
        EventManager.Regist(EventEnum.OnGuildManorFightInfoUpdate, ListenGuildManorFightInfoUpdate);
        EventManager.Regist(EventEnum.OnGuildManorTempleUpdate, ListenGuildManorTempleInfoUpdate);
    }

    /// <summary> 在比赛结束动效前播放效果 </summary>
    public void DoBattleOverEffectBeforeResult()
    {
        if (!SceneControl.IsInGuildManorBattleScene)
        {
            return;
        }
        // The delay comes from constant 202017. When it ends, the manor window is hidden and the
        // dungeon effect plays with the win flag. The result window opens only from that effect's
        // callback.
        Timer.StartTimeOut((int)ConfigManager.GetConfig<ConfigConstconfig>(202017).ConstValue, i =>
        {
            UIManager.Instance.HideWnd<WndGuildManor>();
            ModelManager.Get<DungeonModel>().PlayDungonEffect(SceneConst.Scene_GUildManor_Battle, _guildManorModel.MobaHelper.IsWin, () =>
            {
                UIManager.Instance.ShowWnd<WndGuildManorResult>();
            }, true);
        });
    }

    /// <summary> 定时检查 塔 建筑物阻挡状态的变化 </summary>
    public void DoCheckDynamicBlock()
    {
        if (SceneControl.IsInGuildManorBattleScene)
        {
            // Only towers flagged dirty are written, with block type 1 for a dead tower and 0
            // otherwise. The flag is cleared afterwards, so each change is applied once.
            _guildManorModel.MobaHelper.TowerList.Where(v => v.IsDirty).Foreach(v =>
            {
                byte type = (byte)(v.IsDead ? 1 : 0);
                ControlManager.Get<SceneControl>().SetBlockType(v.Pos.x, v.Pos.y, type, 1f);
                v.IsDirty = false;
            });
        }
    }

    public void DoCreateBlock()
    {
        if (!_hasBlock && SceneControl.IsInGuildManorBattleScene)
        {
            // Create writes type 0 and destroy writes type 1 over the same two circles with the
            // same radius and extra argument, so the two methods must stay in step.
            ControlManager.Get<SceneControl>().SetBlockType(_pointCamp0[0], _pointCamp0[1], 0, _radius, 3000);
            ControlManager.Get<SceneControl>().SetBlockType(_pointCamp1[0], _pointCamp1[1], 0, _radius, 3000);
            _hasBlock = true;
        }
    }
    public void DoDestoryBlock()
    {
        if (_hasBlock)
        {
            ControlManager.Get<SceneControl>().SetBlockType(_pointCamp0[0], _pointCamp0[1], 1, _radius, 3000);
            ControlManager.Get<SceneControl>().SetBlockType(_pointCamp1[0], _pointCamp1[1], 1, _radius, 3000);
            _hasBlock = false;
        }
    }

    byte _test;
    public void Test()
    {
        ControlManager.Get<SceneControl>().SetBlockType(_pointCamp0[0], _pointCamp0[1], _test, _radius, 3000);
        ControlManager.Get<SceneControl>().SetBlockType(_pointCamp1[0], _pointCamp1[1], _test, _radius, 3000);
        _test++;
    }

    void ListenGuildManorFightInfoUpdate(object obj)
    {
        // This runs once per scene, because ListenSceneChange clears _isSetCamera on every load.
        if (!_isSetCamera)
        {
            Main.Instance.MainCamCtrl.SetCameraType(CameraType.ThirdPerson);
            _isSetCamera = true;
        }
    }

    void ListenSelfPlayerCreated(object obj)
    {
        // Sent after the first scene load, so the manor status and sign-up state are known before
        // the player opens any manor view.
        ModelManager.Get<GuildManorMsg>().ReqGuildManorStatus();
        ModelManager.Get<GuildManorMsg>().ReqIsSignGuildManor();
    }

    void ListenSceneInit(object obj)
    {
        _hasBlock = false;
        if (!SceneControl.IsInGuildManorBattleScene)
        {
            ViewManager.Get<WndGuildManor>().IsVisible = false;
        }
    }

    void ListenDungeonIdChange(object obj)
    {
        // The window's visibility follows whether the new dungeon is the manor battle scene.
        ViewManager.Get<WndGuildManor>().IsVisible = SceneControl.IsInGuildManorBattleScene;
    }

    void ListenSceneChange(object obj)
    {
        _isSetCamera = false;

        if (SceneControl.IsInGuildManorBattleScene)
        {
            // Marking every tower dirty makes the next DoCheckDynamicBlock rewrite all tower
            // blocks in the freshly loaded scene.
            _guildManorModel.MobaHelper.TowerList.Foreach(v => v.IsDirty = true);

        }
        if (SceneControl.IsInGuildManorBattleScene)
        {
            ViewManager.Get<WndGuildManor>().IsVisible = true;
        }
        // The temple reward state is requested on every scene load, in any scene.
        ModelManager.Get<GuildManorMsg>().ReqGuildManorTempleRewardStateInfo();

    }
    void ListenGuildManorTempleInfoUpdate(object obj)
    {
        // RewardState 1 raises the state event; any other value raises the progress event. Both
        // carry the temple window's name as payload.
        EventManager.Send(_guildManorModel.TempleHelper.RewardState == 1 ? EventEnum.OnGuildManorTempleStateUpdate : EventEnum.OnGuildManorTempleProgressUpdate, "WndGuildManorTemple");
    }

    void TickingGuildManorReadyScenePlayerBattleCd(int tick)
    {
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
}
