/*
 * Drives a companion model that trails one player role at a configured offset. SetData, called
 * after Init, resolves the followed player and the appearance and model configs, then places the
 * companion at its target point. Update recomputes that target every 0.1 seconds and eases a
 * stored position toward it with SmoothDamp. It also turns a ball child of the loaded model so its
 * forward axis points opposite the camera's. Animation events for the followed player are mirrored
 * into a few companion animations; Init registers that listener and Dispose removes it.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class RoleImmortal : RoleNpcBase
{
    /// <summary>
    /// Unity's built-in layer; Init puts the companion on it, so raycasts using default masks pass
    /// through it.
    /// </summary>
    static int _layer = LayerMask. NameToLayer("Ignore Raycast");
    /// <summary>
    /// Seconds between target-point recomputations in Update.
    /// </summary>
    const float  _checkTime = 0.1f;
    /// <summary>
    /// Smooth time given to Vector3.SmoothDamp; larger values make the companion lag further
    /// behind.
    /// </summary>
    const float _moveSmoothing = 0.3f;
    ConfigImmortalappearance _configImmortal;
    /// <summary>
    /// Looked up from _followId; Update does nothing while it is null.
    /// </summary>
    RoleBase _followTarget = null;
    int _immortalId = 0;  //仙女id
    uint _followId = 0;
    float _sqrCheckDistance = 9f; //3.0*3.0
    /// <summary>
    /// Offset in the followed player's local frame: x along its right, z along its forward, and y
    /// added straight to world height.
    /// </summary>
    Vector3 _offsetPos = Vector3.zero;
    /// <summary>
    /// The position actually eased toward _targetPos, written back with SetPos on each frame that
    /// moves.
    /// </summary>
    Vector3 _tempOffsetPos = Vector3.zero;
    Vector3 _targetPos = Vector3.zero;
    protected  float _angleSt = 0.05f;
    protected float _angleV = 0;
    /// <summary>
    /// SmoothDamp's velocity state; it has to persist across frames or the easing restarts on every
    /// call.
    /// </summary>
    Vector3 _systemVelocity = Vector3.zero;
    /// <summary>
    /// Countdown to the next target refresh; starting at 0 makes the first Update refresh at once.
    /// </summary>
    float _checkDetailTime = 0;
    float _curDistance = 0;
    /// <summary>
    /// Shared by all instances and fetched once, in the first Init.
    /// </summary>
    static RoleControl _roleControl;
    /// <summary>
    /// Ball child found once the model loads; while it is null, Update skips the ball step.
    /// </summary>
    Transform _tranBall;
    Transform _tranMainCamera;
    public new

     RoleNpcData RoleBaseData
    {
         get
         {
           return _roleBaseData as RoleNpcData;
         }
    }
    public override void Init()
    {
        // Fixes a movement speed of 7.5, turns off the selection effect and auto shadow, and
        // subscribes to player animation events; every Init needs a matching Dispose to
        // unsubscribe.
        base.Init();
        if (_roleControl == null)
        {
            _roleControl = ControlManager.Get<RoleControl>();
        }
        _followTarget = null;
        _roleBaseData = new RoleNpcData();
        RoleBaseData.move_speed = 7.5f;
        _showSelectStateEffect = false;
        _autoAddShadow = false;
        SetMoveYOffset(2.0f);
        SetLayer(_layer, false);
        EventManager.Regist(EventEnum.OnPlayAnimation, OnPlayAnimation);
    }

    public override void OnClick()
    {
    }
    public void SetData(uint followId, int immortalId)
    {
        // Must follow Init, because it writes into the RoleNpcData created there. The prefab path
        // is the resource model's ResUrl under sfx/prefabs/.
        _immortalId = immortalId;
        _followId = followId;
        _followTarget = _roleControl.GetRole<RolePlayerBase>(_followId);
        _configImmortal = ConfigManager.GetConfig<ConfigImmortalappearance>(_immortalId);
        {
            _offsetPos = new Vector3(_configImmortal.OffsetX, _configImmortal.OffsetY, _configImmortal.OffsetZ);
        }
        RoleBaseData.ResId = _configImmortal.ResModelId;
        ConfigResmodel configRes = ConfigManager.GetConfig<ConfigResmodel>(_configImmortal.ResModelId);
        string url = "sfx/prefabs/" + configRes.ResUrl;
        RoleBaseData._url = url;
        RoleBaseData.ResHeight = configRes.ResHeight;
        RoleBaseData.ResWidth = configRes.ResWidth;
        float scale = _configImmortal.SceneModelScale;
        // A SceneModelScale of 0 counts as unset and becomes 1.
        if (0 == scale)
        {
            scale = 1.0f;
        }
        if (_followTarget != null)
        {
            // Seeds the eased position with the player's own position, then the companion is
            // placed directly on its target point.
            _tempOffsetPos = _followTarget.GetPos();
            SetPos(FixTargetPos());
        }
        SetScale(scale, 0);
    }
    //主模型加载完成
    protected override void OnMainModelLoaded(object obj)
    {
        base.OnMainModelLoaded(obj);
        // Yields null if the loaded model lacks this child path, which leaves Update's ball step
        // off.
        _tranBall = transform.FindChild("FB02/qiu01/qiu");
        _tranMainCamera = Main.Instance.MainCamera.transform;
    }
    public void OnPlayAnimation(object obj)
    {
        // Payload list is [player id as UintPacker, animation name, cross-fade as FloatPacker].
        // Events for any other player are ignored. Idle or dazuo refreshes the target at once and
        // plays rest1, run plays run, and every other state falls back to idle.
        List<object> listParams = obj as List<object>;
        uint playerId = (listParams[0] as UintPacker)._ui;
        if (_followId != playerId)
        {
            return;
        }
        string animName = listParams[1].ToString();
        float animCrossFade = (listParams[2] as FloatPacker)._f;
        if (animName == "Base Layer.idle" || animName == "Base Layer.dazuo")
        {
            _targetPos = FixTargetPos();
            CrossFade("Base Layer.rest1", 1, 0.1f);
        }
        else if (animName == "Base Layer.run")
        {
            CrossFade("Base Layer.run", 1, 0.1f);
        }
        else
        {
            CrossFade("Base Layer.idle", 1, 0.1f);
        }
    }
    void OnArrived(uint id, MoveResult moveResult)
    {
    }

    Vector3 FixTargetPos()
    {
        // Retries the lookup, since the player may not have existed when SetData ran. Returns zero
        // if it still cannot be found. Example: player at (10,0,5) facing +Z with right +X and
        // offset (1,2,-1) gives (10,0,5)+(1,0,0)+(0,0,-1) = (11,0,4), then y + 2 gives (11,2,4).
        if (_followTarget == null)
        {
             _followTarget = _roleControl.GetRole<RolePlayerBase>(_followId);
        }
        if (_followTarget == null)
        {
            return Vector3.zero;
        }
        Vector3 target = _followTarget.GetPos() + _followTarget.GetRight() * _offsetPos.x + _followTarget.GetForward() * _offsetPos.z;
        target.y += _offsetPos.y;
        return target;
    }

    //夫类重写
    public override void Dispose()
    {
        base.Dispose();
        EventManager.UnRegist(EventEnum.OnPlayAnimation, OnPlayAnimation);
    }
    void UpdateRotate(float dstAngle)
    {
        if (null == transform)
            return;
    }
    public override void Update()
    {
        base.Update();
        if (_followTarget == null)
        {
            return;
        }

        // Limits target recomputation to once per _checkTime, while the easing itself runs every
        // frame.
        _checkDetailTime -= Time.deltaTime;
        if (_checkDetailTime <= 0)
        {
            _checkDetailTime = _checkTime;
            _targetPos = FixTargetPos();
        }

        // Measures the companion's squared XZ distance to the target point; when it is within 0.5
        // units of the target the companion stops moving.
        _curDistance = Vector3Extension.XZSqrMagnitude(GetPos(), _targetPos);
        if (_curDistance >= 0.25f)
        {
            UpdateRotate(_followTarget.GetAngle());
            // Eases from the stored position rather than the transform, so the curve stays
            // continuous between target refreshes.
            _tempOffsetPos = Vector3.SmoothDamp(_tempOffsetPos, _targetPos, ref _systemVelocity, _moveSmoothing);
            SetPos(_tempOffsetPos);
        }
        if(_tranBall!=null)
        {
            if(_tranMainCamera==null)
            {
                // The camera may be missing when the model loads, so it is fetched again here.
                _tranMainCamera = Main.Instance.MainCamera.transform;
            }
            if(_tranMainCamera!=null)
            {
                // The aim point lies 10 units from the ball against the camera's view axis, so
                // after LookAt the ball's forward is the reverse of the camera's forward and faces
                // the viewer.
                Vector3 forward = -_tranMainCamera.forward;
                Vector3 targetForward = _tranBall.position+forward * 10;
                _tranBall.LookAt(targetForward);
            }
        }
    }
}
