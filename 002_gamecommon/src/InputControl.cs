/*
 * Polls Unity input every frame, turns key and mouse presses into EventManager events, and handles
 * left clicks on characters and on the terrain floor. Init caches models, controls and the
 * joystick window, and registers OnChangeScene, which clears the click state and restarts the idle
 * timers. Update then handles exit keys, broadcasts input events, restarts the idle timers on any
 * input, and tracks a held left button so that click-to-run repeats while it is held. At the end
 * of each frame, RaycastHitChar picks a role under the cursor. If no role is picked, it falls back
 * to CheckRunClickFloor. clickPlayerIds and _clickDelayrecordTime are shared between OnChangeScene
 * and RaycastHitChar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.UI;

public class InputControl : ControlBase
{

    /// <summary>
    /// Layer mask passed to Physics.RaycastAll in RaycastHitChar; it limits which colliders a click
    /// can return.
    /// </summary>
    int _roleLayerMask = 12800;
    /// <summary>
    /// The three timer ids are kept so that each restart can unregister the pending timer before
    /// registering a new one, leaving at most one pending timer of each kind.
    /// </summary>
    int _checkGiveTaskGuideTimerId;
    int _checkTimerID;
    int _check120sTimerID;
    /// <summary>
    /// True from a left press that is not over UI (with the joystick unlocked) until the button is
    /// released.
    /// </summary>
    bool _isDown;
    const float ConstDelyeClickTime = 0.3f;
    /// <summary>
    /// Countdown that runs while the button is held; once it reaches zero, Update calls
    /// CheckRunClickFloor, which sets it back to 0.3 s on a terrain hit, so a held press re-targets
    /// movement about every 0.3 s.
    /// </summary>
    float _deleyFloorClickTime = ConstDelyeClickTime;
    /// <summary>
    /// Seconds since the last accepted role click; when it reaches 10, RaycastHitChar empties
    /// clickPlayerIds.
    /// </summary>
    float _clickDelayrecordTime = 0f;
    int _screenBrightness;
    ScreenState _screenState = ScreenState.Normal;
    WndJoystick wndJoystick;
    private Vector2 _touchBegin;
    private Vector2 _touchEnd;
    private float _touchDelta;
    private RoleModel _roleModel;
    private RestModel _restModel;
    private RoleControl _roleControl;
    private Vector3 upLittleV3 = new Vector3(0f, 0.1f, 0f);
    /// <summary>
    /// When not None, SendKeyDownEvent forwards only this key as a skill key-down.
    /// </summary>
    public static KeyCode canCheckCode = KeyCode.None;
    private uint roleId;
    private int timerNoticeDrag;
    /// <summary>
    /// Reused buffer that is cleared on each click in guild-battle or hunt scenes; this same list
    /// instance is sent with SelectMultiPlayer.
    /// </summary>
    List<RolePlayerBase> playerList = new List<RolePlayerBase>();
    /// <summary>
    /// Ids of the roles clicked in the current click cycle; RaycastHitChar uses it to step through
    /// overlapping roles.
    /// </summary>
    private List<uint> clickPlayerIds = new List<uint>();

    public override void Init()
    {
        // The models, the control and the joystick window must be resolved here, because Update
        // and CheckRunClickFloor dereference them without null checks.
        base.Init();
        RefreshBrightness();
        _roleModel = ModelManager.Get<RoleModel>();
        _restModel = ModelManager.Get<RestModel>();
        _roleControl = ControlManager.Get<RoleControl>();
        // Both scene-loaded and scene-loading events reset the click state, so the idle timers
        // restart at each point of a scene change.
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        EventManager.Regist(EventEnum.onLoadingSceneAsset, OnChangeScene);
        EventManager.Regist(EventEnum.OnAnyKeyDown, OnAnyKeyDown);
        EventManager.Regist(EventEnum.OnCheck120SecondNoAnyOpreation, OnCheck120SecondNoAnyOpreation);
        wndJoystick = ViewManager.Get<WndJoystick>();
    }

    private void RefreshBrightness()
    {
    }

    void OnAnyKeyDown(object data)
    {
        
    }

    void OnCheck120SecondNoAnyOpreation(object data)
    {

    }

    void OnChangeScene(object data)
    {
        _clickDelayrecordTime = 0;
        clickPlayerIds.Clear();
        // Each timer callback unregisters its own index before sending its event, so every timer
        // fires once per restart.
        TimerManager.UnRegist(_checkTimerID);
        _checkTimerID = TimerManager.Regist(GlobalDefine.AutoMainLineTaskTimeDelta, (index) => 
        {
            TimerManager.UnRegist(index);
            EventManager.Send(EventEnum.OnCheckTenSecondNoAnyOpreation);
        });
        TimerManager.UnRegist(_checkGiveTaskGuideTimerId);
        _checkGiveTaskGuideTimerId = TimerManager.Regist(GlobalDefine.GiveTaskGuideTimeDelta, (index) =>
        {
            TimerManager.UnRegist(index);
            EventManager.Send(EventEnum.OnCheckGiveTaskGuideNoAnyOpreation);
        });
    }

    public override void Update()
    {
        base.Update();
        // Escape or back-quote shows the platform exit dialog when the SDK supports it; otherwise
        // it shows a confirm window whose confirm callback quits the application.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.BackQuote))
        {
            if (SDK.IsSupport("showPlatformExitDialog"))
            {
                SDK.ShowExitDialog();
            }
            else
            {
                var comfirmPopup = UIManager.Instance.ShowWnd<WndCommonConfirm>();
                comfirmPopup.SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000043), () => {
                    Application.Quit();
                });
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            EventManager.Send(EventEnum.OnMouseClickDown);
        }
        // Input.anyKey stays true every frame a key or mouse button is held, so OnAnyKeyDown is
        // sent repeatedly during a hold.
        if (Input.anyKey)
        {
            EventManager.Send(EventEnum.OnAnyKeyDown);
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            EventManager.Send(EventEnum.OnDownArrow);
        }
        if(Input.GetKeyDown(KeyCode.UpArrow))
        {
            EventManager.Send(EventEnum.OnUpArrow);
        }
        if(Input.GetKeyDown(KeyCode.Return))
        {
            EventManager.Send(EventEnum.OnEnter);
        }
		
        // Each frame with input restarts all three idle timers, so their events fire only after
        // that many seconds pass with no input; the 120-second timer is started only here.
        if (Input.GetMouseButtonDown(0) || Input.anyKey)
        {
            TimerManager.UnRegist(_checkTimerID);
            _checkTimerID = TimerManager.Regist(GlobalDefine.AutoMainLineTaskTimeDelta, (index) =>
            {
                TimerManager.UnRegist(index);
                EventManager.Send(EventEnum.OnCheckTenSecondNoAnyOpreation);
            });
            TimerManager.UnRegist(_check120sTimerID);
            _check120sTimerID = TimerManager.Regist(120, (index) =>
            {
                TimerManager.UnRegist(index);
                EventManager.Send(EventEnum.OnCheck120SecondNoAnyOpreation);
            });
            TimerManager.UnRegist(_checkGiveTaskGuideTimerId);
            _checkGiveTaskGuideTimerId = TimerManager.Regist(GlobalDefine.GiveTaskGuideTimeDelta, (index) =>
            {
                TimerManager.UnRegist(index);
                EventManager.Send(EventEnum.OnCheckGiveTaskGuideNoAnyOpreation);
            });
        }
		if (Input.GetMouseButtonDown(0))
        {
            // A new hold starts only if the joystick is unlocked, no hold is active and the
            // pointer is not over a UI object.
            if (!wndJoystick.IsLocked && !_isDown)
            {
                if(!Util.IsPointerOverEventSystemObject())
                {
                    _isDown = true;
                }
            }
        }

        if (_isDown)
        {
            // At 60 fps (about 0.0167 s per frame), the 0.3 s delay means roughly 18 held frames
            // pass before the first CheckRunClickFloor.
            _deleyFloorClickTime -= Time.deltaTime;
            if (_deleyFloorClickTime <= 0f && SettingModel.IsClickRun && !wndJoystick.IsLocked)
            {
                CheckRunClickFloor();
            }
        }
		if(Input.GetMouseButtonUp(0))
		{
			EventManager.Send(EventEnum.OnMouseUp);
			// Release restores the full delay, so the next press waits 0.3 s again before
			// repeating floor clicks.
			_deleyFloorClickTime = ConstDelyeClickTime;
			_isDown = false;
		}

        // Called every frame, not only on clicks, because it also advances the 10-second
        // click-cycle timer.
        RaycastHitChar();
    }


    void SendKeyDownEvent(KeyCode keyCode)
    {
        // Key-down is filtered by canCheckCode, but key-up is always forwarded.
        if (canCheckCode == KeyCode.None || canCheckCode == keyCode)
            EventManager.Send(EventEnum.OnSkillKeyDown, keyCode);
    }

    void SendKeyUpEvent(KeyCode keyCode)
    {
        EventManager.Send(EventEnum.OnSkillKeyUp, keyCode);
    }

    void RaycastHitChar()
    {
        _clickDelayrecordTime += Time.deltaTime;
        //超过10s，操作归0，不能连续攻击
        if(_clickDelayrecordTime >= 10)
        {
            _clickDelayrecordTime = 0;
            clickPlayerIds.Clear();
        }
        //主角还没创建之前，返回
        if (null == RoleControl.MainRole)
        {
            return;
        }
        // Picking happens only on the frame of a left press that is not over a UI object.
        if (Input.GetMouseButtonDown(0) && false == Util.IsPointerOverEventSystemObject())
        {
            Ray ray = Main.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);

            // Casts up to 100 units from the camera through the cursor and keeps only colliders on
            // _roleLayerMask.
            RaycastHit[] hits = Physics.RaycastAll(ray, 100, _roleLayerMask);
            RoleBase hrb = null;
			bool isClickAnother = false;
            // In guild-battle and hunt scenes, an interactable role is clicked and ends the scan
            // at once, clearing the player flag so that no multi-select is sent. Country monsters
            // and NPCs are clicked for every hit. Players and player bodies are collected into
            // playerList and sent together.
            if(SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
            {
                playerList.Clear();
				bool isClickPlayer = false;
                for (int i = 0, len = hits.Length; i < len; ++i)
                {
                    RaycastHit hr = hits[i];
                    Collider col = hr.collider;
                    var helper = col.GetComponent<CharMonoHelper>();
                    if (null != helper)
                    {
                        uint uid = helper.uid;
                        RoleBase rb = _roleControl.GetRole<RoleBase>(uid);
						//点击到了阵营角色
                        if(rb is RoleInters)
                        {
							isClickPlayer = false;
                            hrb = rb;
                            rb.OnClick();
                            break;
                        }
                        else if (rb is RoleCountryMonster)
                        {
                            hrb = rb;
                            rb.OnClick();
                        }
                        else if (rb is RoleNpc)
                        {
                            hrb = rb;
                            rb.OnClick();
                        }
                        else if (rb is RolePlayer || rb is RolePlayerBody)
                        {
							isClickPlayer = true;
                            hrb = rb;
                            playerList.Add(rb as RolePlayerBase);
                        }
					}
                }
				if(isClickPlayer)
					EventManager.Send(EventEnum.SelectMultiPlayer, playerList);
            }
            else
            {
                // hrb takes each recognised role in turn, and pendant NPCs are skipped. The scan
                // stops at the first chosen role whose id is not yet in clickPlayerIds.
                for (int i = 0, len = hits.Length; i < len; ++i)
                {
                    RaycastHit hr = hits[i];
                    Collider col = hr.collider;
                    var helper = col.GetComponent<CharMonoHelper>();
                    if (null != helper)
                    {
                        uint uid = helper.uid;
                        RoleBase rb = _roleControl.GetRole<RoleBase>(uid);
                        if (rb is RoleSelf)
                        {
                            hrb = rb;
                        }
                        else if (rb is RoleNpc)
                        {
                            if (!(rb as RoleNpc).IsPendAnt)
                            {
                                hrb = rb;
                            }
                        }
                        else if (rb is RolePlayerBase)
                        {
                            hrb = rb;
                        }
                        else if (rb is RoleMonster)
                        {
                            hrb = rb;
                        }
                        else if (rb is RoleInters)
                        {
                            hrb = rb;
                        }
                        else if (rb is RolePet)
                        {
                            hrb = rb;
                        }
                    }
                    if (hrb != null)
                    {
                        if (!clickPlayerIds.Contains(hrb._id))//如果点击的不包含此对象
                        {
                            isClickAnother = true;
                            break;
                        }
                    }
                }
                // Example: if the list is {A} and the hits are A then B, B is new, so B is clicked
                // and the list becomes {A,B}. The next click scans A and B without finding a new
                // role, so hrb ends as B, the list resets to {B} and B is clicked. The following
                // click then picks A, so repeated clicks cycle through the stacked roles.
                if (hrb != null)
                {
                    //点击发生变化，清除原本点击
                    if (!isClickAnother)
                    {
                        clickPlayerIds.Clear();
                    }
                    _clickDelayrecordTime = 0;
                    if (!clickPlayerIds.Contains(hrb._id))
                    {
                        clickPlayerIds.Add(hrb._id);
                    }
                    hrb.OnClick();
                }
            }
			
            // A click that picks no role falls through to a floor move when click-run is on and
            // the joystick is unlocked.
            if (hrb == null && SettingModel.IsClickRun && !wndJoystick.IsLocked)
            {
                CheckRunClickFloor();
            }
        }
    }

    void CheckRunClickFloor()
    {

        // No floor movement in an async scene, without a main role, or while the role moves with
        // its team.
        if(SceneControl.IsAsyncScene)
        {
            return;
        }

        RoleSelf self = RoleControl.MainRole;
        if (self == null)
        {
            return;
        }

        if(self.IsInTeamMove())
        {
            return;
        }

        //自动战斗点击地板后变成普通挂机状态
        if (1 == _roleControl.AutoFightType)
        {
            // The auto-fight change and the auto-rest shutdown run before the terrain raycast, so
            // they apply even when the click misses the terrain or the scene forbids control.
            _roleControl.SetAutoFight(2, false);
        }
        else
        {
            _roleControl.SetAutoFight(_roleControl.AutoFightType, false);//点击改变移动目标，但保持自动战斗状态
        }
        _restModel.SetAutoRest(false);//点击后关闭自动寻找草药和矿物，保留采集状态
        RaycastHit hit;
        Ray ray = Main.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);
        // Only the Terrain layer is tested, within 100 units along the ray through the current
        // mouse position.
        bool re = Physics.Raycast(ray, out hit, 100, 1 << LayerMask.NameToLayer("Terrain"));
        if (re)
        {
            if (!SceneControl.CanControlInCurScene)
            {
                return;
            }
            // Resetting the delay here paces repeated floor moves while the button is held.
            _deleyFloorClickTime = ConstDelyeClickTime;

            // The click effect is placed 0.1 units above the hit point, and OnFloorClick is sent
            // even when the role cannot move.
            int effectId = self.CreateConfigEffect((int)EffectType.RunClickFloor);
            EffectManager.Instance.SetPos(effectId, hit.point + upLittleV3);
            EventManager.Send(EventEnum.OnFloorClick);
            //如果玩家可以移动，才处理移动。
            if (self.CanMove())
            {
                self.Path2DstPos(hit.point);
            }
        }       
    }   
   
}
