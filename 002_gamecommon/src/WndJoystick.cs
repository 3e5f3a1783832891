/*
 * Virtual joystick for the main UI that turns keyboard keys, or a touch in the lower-left area,
 * into a normalized move direction and broadcasts it. Each Update reads WASD or the arrow keys
 * while the stick is unlocked. UpdateJoyStick then locks the stick when a new touch begins inside
 * LOCKED_AREA, follows a left-half touch while it is locked, and unlocks once no fingers remain. A
 * non-zero direction turns off auto-fight and auto-rest at most once every half second.
 * onJoystickChange is sent only when the direction changes and the stick is enabled; team-follow
 * mode and the collect-task event can turn sending off.
 */
using System.Runtime.CompilerServices;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

/**
 * @brief 摇杆界面封装
 * @details
 * 内部封装的摇杆区域锁定机制的核心思想
 * 
 *1. 用户按下屏幕左下角区域
 *2. 锁定摇杆区域
 *3. 用户没有抬起手指直到摇杆（摇杆没有复位）
 *
 **/

public class WndJoystick : WndBase
{
	/// <summary>
	/// Locking and unlocking both put the stick here, so touch offsets are always measured from
	/// this fixed centre, not from where the finger landed.
	/// </summary>
	private readonly Vector2 ORIGIN_JOYSTICK_POSITION = new Vector3(205f, 185f);

	private Image _imgTouch;
	private Image _imgBg;
    private Vector2 _lockedJoystickPositoin;
    private RectTransform _tJoystick;
	private RectTransform _tTouch;
	/// <summary>
	/// Square in UI space, starting at the origin, inside which a newly begun touch locks the
	/// stick.
	/// </summary>
	private static readonly Vector2 LOCKED_AREA = new Vector2( 360f, 360f );

	/// <summary>
	/// Radius, in UI units, to which the knob's offset is clamped.
	/// </summary>
	private const float TOUCH_DISTANCE = 360f;

    private bool _isFollowCaptain; //是否处于队伍移动模式

	private bool _setEnable = true;
	private bool _enableJoyStick = true;

	private RoleModel _roleModel;
	private RestModel _restModel;
    private RoleControl _roleControl;

    private Vector2Packer _v2Packer = new Vector2Packer();

	public override void Init(){

		_uiLayerConfig = UIConfig.UILayer.mainui;

		wndType = WndType.NoBg;

		_roleModel = ModelManager.Get<RoleModel>();
		_restModel = ModelManager.Get<RestModel>();
	    _roleControl = ControlManager.Get<RoleControl>();
        
        EventManager.Regist(EventEnum.EnterTeamMove, OnTeamMoveStateUpdate);
        EventManager.Regist(EventEnum.OnBeginCollectTask, OnEnableJoyStick);
	}

	private void UpdateEnableJoyStick()
	{
	    // Sending needs both the external enable flag and not following a team captain.
	    _enableJoyStick = _setEnable && !_isFollowCaptain;
	}
	
    //状态改变时而打开 或者 close
	private void OnTeamMoveStateUpdate(object obj)
    {
        _isFollowCaptain = RoleControl.MainRole.IsInTeamMove();
        UpdateEnableJoyStick();
    }

    //状态改变时而打开 或者 close
	private void OnEnableJoyStick(object obj)
	{
		// The event payload must be a bool, or the cast throws.
		_setEnable = (bool)obj;
		UpdateEnableJoyStick();
	}

	//处理主界面状态发生变化更改Joystick状态
	private void OnMainUIStateChange(object obj)
	{
		if (CachedGo == null)
		{
			return;
		}

		// Hides and disables the stick when fight controls are hidden, and restores both for the
		// other handled state; any other state leaves the stick unchanged.
		Function2IconState state = (Function2IconState) obj;
		switch (state)
		{
			case Function2IconState.ShowIconAndHideFight:
                _setEnable = false;
                UpdateEnableJoyStick();
                IsVisible = false;
				break;
            case Function2IconState.ShowIconAndHideRight:
                _setEnable = true;
                UpdateEnableJoyStick();
                IsVisible = true;
				break;
		}
	}

    protected override void InitUI()
    {
		_tJoystick = GetChildTransform("goJoystick");

        _imgTouch = GetComponent<Image>("goJoystick/imgTouch");
        _imgTouch.color = new Color(1, 1, 1, 1);
        _tTouch = _imgTouch.rectTransform;

        // 锁定范围区域
        _imgBg = GetComponent<Image>("goJoystick/imgBg");
        _imgBg.color = new Color(1, 1, 1, 0.5f);
       
        TweenUIAlpha.Begin(_tJoystick.gameObject, 1f, 0.7f);
    }

    protected override void OnShow()
    {
        base.OnShow();
    }

	/**
	 * @brief 锁定摇杆
	 * @param isLocked true 锁定摇杆, false 摇杆位置解锁并且置为原始位置
	 **/
    private void LockJoystick(bool isLocked)
    {
        if (isLocked)
        {
            _isLocked = true;
			Vector2 v2 = ORIGIN_JOYSTICK_POSITION;
			_lockedJoystickPositoin = v2;
            _tJoystick.anchoredPosition   = v2;
			TweenUIAlpha.Begin( _tJoystick.gameObject, 0.5f, 1f ); // 淡入效果
        }
        else
        {
            _tJoystick.anchoredPosition = ORIGIN_JOYSTICK_POSITION;
			_tTouch.anchoredPosition  = Vector2.zero;
			_isLocked = false;
			_dir = Vector2.zero;
			TweenUIAlpha.Begin( _tJoystick.gameObject, 1f, 1f ); // 淡出效果

        }
    }

    /// <summary>
    /// Same reset as unlocking, but fades to a different alpha.
    /// </summary>
    private void OnImageAreaUp(GameObject go)
    {
        _tJoystick.anchoredPosition = ORIGIN_JOYSTICK_POSITION;
        _tTouch.anchoredPosition = Vector2.zero;
        _isLocked = false;
        _dir = Vector2.zero;
        TweenUIAlpha.Begin(_tJoystick.gameObject, 1f, 0.4f); // 淡出效果
    }

    public override void Update()
    {
        base.Update();
        if (null == CachedGo || !IsVisible)
        {
            return;
        }



        // The direction restarts at zero every frame. Keys are read only while no touch holds the
        // stick, and UpdateJoyStick overwrites the direction while it is locked.
        _dir = Vector2.zero;

        if(!_isLocked) {
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                _dir += Vector2.up;
            }
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                _dir += -Vector2.up;
            }
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                _dir += -Vector2.right;
            }
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                _dir += Vector2.right;
            }

            // Diagonals are normalized, so W plus D gives (1,1), which becomes about (0.707,
            // 0.707).
            _dir.Normalize();
        }
        

        UpdateJoyStick();

        //使用摇杆的时候取消暂停自动AI
        if (_dir != Vector2.zero && !TimerManager.HasTimer(_stopServerAiControlTimerId))
        {
            if (1 == _roleControl.AutoFightType)
            {
                _roleControl.SetAutoFight(2, false);
            }
            else
            {
                _roleControl.SetAutoFight(_roleControl.AutoFightType, false);
            }

            _stopServerAiControlTimerId = TimerManager.Regist(0.5f);
	        _restModel.SetAutoRest(false);
        }

        if (_enableJoyStick)
        {
            // Only changes are sent, and the same packer object is reused for every send.
            if (_v2Packer._v2 != _dir)
            {
                _v2Packer._v2 = _dir;
                EventManager.Send(EventEnum.onJoystickChange, _v2Packer);
            }
        }
    }

	private int _stopServerAiControlTimerId;
	private Vector2 _dir;//移动方向向量

	protected override void OnHide()
    {
        base.OnHide();
        LockJoystick(false);

        _dir = Vector2.zero;
        _v2Packer._v2 = _dir;
        // A zero direction is sent on hide so listeners do not keep the last movement.
        EventManager.Send(EventEnum.onJoystickChange,_v2Packer);
    }

    private bool _isLocked = false;
    public bool IsLocked { get { return _isLocked; } }

    public bool _ignorePointerOverGoOnce = false;
    private bool _hasTiped = false;

	private void UpdateJoyStick()
	{
        if(!_isLocked) {
            for (int i = 0; i < Input.touchCount;i++){
                var touch = Input.touches[i];
				// Touches that begin over a UI element are ignored, so pressing a button does not
				// grab the stick.
				if ( touch.phase == TouchPhase.Began && false == EventSystem.current.IsPointerOverGameObject(touch.fingerId) )
				{
				   
				    // 把基于左下角为基点的坐标转换到以摇杆中心为基点的坐标
                    Vector2 screenPosition = PositionUtil.ScreenPos2UIPos(touch.position);
				
                    // 触点落在摇杆区，把摇杆标记为锁定状态
                    if (screenPosition.x >= 0 && screenPosition.y >= 0 &&
                        screenPosition.x <= LOCKED_AREA.x && screenPosition.y <= LOCKED_AREA.y) {
                        LockJoystick(true);
                        break;
                    }
				}
            }
        }
        else if (Input.touchCount == 0) {
            LockJoystick(false);
        }
      
        // 尝试遍历手指数量多个键
        if (_isLocked)
        {
            // Defaults to the locked centre, which gives a zero offset when no touch lies in the
            // left half of the UI width.
            var touch = _lockedJoystickPositoin;
            for (int i = 0; i < Input.touchCount; i++) {
               Touch t  = Input.GetTouch(i);
               Vector2 pos = PositionUtil.ScreenPos2UIPos(t.position);

               // 必须只有落在摇杆区的时候我们才需要接受手指偏移的事件
               if (pos.x <= GlobalDefine.UI_WIDTH / 2f)
               {
                   touch = pos;
                   break;
               }
            }

            Vector2 v2 = new Vector2(touch.x - _lockedJoystickPositoin.x, touch.y - _lockedJoystickPositoin.y);

            // 过场乘以TOUCH_DISTANCE
            if (v2.x * v2.x + v2.y * v2.y > TOUCH_DISTANCE * TOUCH_DISTANCE)
		    {
				v2 = v2.normalized * TOUCH_DISTANCE;
		    }

		    _tTouch.anchoredPosition = v2;
		    // Any drag distance gives a unit direction, so movement does not depend on how far the
		    // finger goes; a zero offset leaves _dir at zero.
		    _dir = v2.normalized;
		}
	}

	/// <summary>
	/// Re-enables the stick after a role change; _isFollowCaptain keeps its current value.
	/// </summary>
	public override void ClearOnChangeRole ()
	{
		base.ClearOnChangeRole ();

		_setEnable = true;
		_enableJoyStick = true;
	}
}
