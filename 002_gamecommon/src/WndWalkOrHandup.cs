/*
 * Shows on-screen indicator effects for auto walk, auto monster search and auto fight. Init
 * declares the three effect prefabs and subscribes to game events, and each event flips one of
 * three flags through a Change method that also toggles the matching effect object. Effects load
 * in InitUI and start hidden, so a flag set earlier reaches the screen only once its effect object
 * exists. Movement input, floor clicks, scene disposal, hiding and app resume clear some or all of
 * the indicators.
 */
using UnityEngine;

public class WndWalkOrHandup : WndBase 
{
    private WalkOrHandupState _state;
    private GameObject _xunluEffectGo;
    private GameObject _guajiEffectGo;
    private GameObject _autoBattleEffectGo;

    bool _autoWalk = false;
    bool _autoFindMonster = false;
    bool _autoFight = false;

    public override void Init()
    {
        base.Init();
        DependentList.Add("prefab/ui/ui_zidongxunluzhong");
        DependentList.Add("prefab/ui/ui_zidongguajizhong");
        DependentList.Add("prefab/ui/ui_zidongzhandouzhong");
        EventManager.Regist(EventEnum.OnAutoWalk, OnAutoWalk);
        EventManager.Regist(EventEnum.onServerAIControlStateChanged, OnAutoFight);
        EventManager.Regist(EventEnum.autoFindMonster, OnAutoFindMonster);
        EventManager.Regist(EventEnum.OnRemoveHandupOrAutoWalk, SetEffectInVisible);
        EventManager.Regist(EventEnum.onJoystickChange, OnJoyStickChange);
        EventManager.Regist(EventEnum.OnFloorClick, OnFloorClick);
        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
        SDK.Regist(SDKEnum.OnActivityResume, OnActivityResume);
    }

    void OnActivityResume(string msg)
    {
        RoleSelf role = RoleControl.MainRole;
        // Without a main role nothing is stopped and the indicators stay as they are.
        if (role == null)
        {
            return;
        }

        role.StopMove();
        SetEffectInVisible(null);
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Each loaded effect starts inactive. Until its callback runs, the Change methods only
        // update the flag, because the effect object is still null.
        AddEffect("prefab/ui/ui_zidongxunluzhong", "xunluEffect", new Vector2(0, -25f), (go) => 
        {
            _xunluEffectGo = go; 
            _xunluEffectGo.SetActive(false);
        });

		AddEffect("prefab/ui/ui_zidongguajizhong", "guajiEffect", new Vector2(0, -25f), (go) =>
        {
            _guajiEffectGo = go; 
            _guajiEffectGo.SetActive(false);
        });
        AddEffect("prefab/ui/ui_zidongzhandouzhong", "ui_zidongzhandouzhong", new Vector2(0, -25f), (go) =>
        {
            _autoBattleEffectGo = go;
            RectTransform rectTrans = _autoBattleEffectGo.GetComponent<RectTransform>();
            rectTrans.anchoredPosition = new Vector2(0,160);
            _autoBattleEffectGo.SetActive(false);
        });

        // Replays a flag that was set before the UI was built, forcing its effect on. Because of
        // the else-if order only one flag is replayed, with walk first, then monster search, then
        // fight.
        if(_autoWalk)
        {
            ChangeAutoWalkState(_autoWalk, true);
        }
        else if (_autoFindMonster)
        {
            ChangeAutoFindMonsterState(_autoFindMonster, true);
        }
        else if (_autoFight)
        {
            ChangeAutoFightState(_autoFight, true);
        }
    }

    void OnAutoWalk(object data)
    {
        ChangeAutoWalkState(true);
    }

    /// <summary>
    /// A repeat call with the same value returns early unless force is set, which InitUI uses to
    /// reapply the saved state.
    /// </summary>
    void ChangeAutoWalkState(bool autoWalk, bool force = false)
    {
        if(_autoWalk == autoWalk && !force)
        {
            return;
        }
        _autoWalk = autoWalk;
        if (null != _xunluEffectGo)
        {
            _xunluEffectGo.SetActive(autoWalk);
        }
    }

    void ChangeAutoFindMonsterState(bool auto, bool force = false)
    {
        if (_autoFindMonster == auto && !force)
        {
            return;
        }
        _autoFindMonster = auto;
        if (null != _guajiEffectGo)
        {
            _guajiEffectGo.SetActive(auto);
        }
    }

    void OnAutoFindMonster(object data)
    {
        ChangeAutoFindMonsterState((bool)data);
    }

    void ChangeAutoFightState(bool auto, bool force = false)
    {
        if (_autoFight == auto && !force)
        {
            return;
        }
        _autoFight = auto;
        if (null != _autoBattleEffectGo)
        {
            _autoBattleEffectGo.SetActive(auto);
        }
    }

    void OnAutoFight(object data)
    {
        // The event data is an int: 1 turns the fight indicator on and any other value turns it
        // off.
        ChangeAutoFightState( 1 == (int)data);
    }

    void SetEffectInVisible(object data)
    {
        ChangeAutoWalkState(false);
        ChangeAutoFindMonsterState(false);
        ChangeAutoFightState(false);
    }
    void OnSceneDispose(object obj)
    {
        ChangeAutoWalkState(false);
    }
    void OnFloorClick(object obj)
    {
        ChangeAutoWalkState(false);
        ChangeAutoFindMonsterState(false);
    }
    void OnJoyStickChange(object data)
    {        
        // Only a nonzero stick vector cancels walking and monster search; the fight indicator is
        // left unchanged.
        Vector2 v = (data as Vector2Packer)._v2;
        if (v != Vector2.zero)
        {
            ChangeAutoWalkState(false);
            ChangeAutoFindMonsterState(false);
		}
    }

    protected override void OnHide()
    {
        base.OnHide();
        SetEffectInVisible(null);
    }
}
