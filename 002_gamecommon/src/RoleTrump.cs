/*
 * A model that trails a player role at a configured offset. SetData resolves the followed role,
 * reads ConfigTrump and ConfigResmodel for the model, size, scale and offset, and places the
 * object at its follow point. LoadModels then attaches the configured effects, so SetData must run
 * first. Update refreshes the follow point every 0.1 s and smooth-damps position and yaw toward
 * it. An animation event handler, registered in Init and removed in Dispose, mirrors the followed
 * role's animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleTrump : RoleNpcBase
{
    private float _checkTime = 0.1f;
    private const float _moveSmoothing = 0.3f;
    private ConfigTrump _configTrump;
    private RoleBase _followTarget;
    private int _trumpId;
    private uint _followId;
    private float _checkDetailTime;
    private float _sqrCheckDistance = 9f;
    private float _curDistance;
    /// <summary>
    /// Configured offset: x is along the followed role's right, z along its forward, and y is added
    /// to height.
    /// </summary>
    private Vector3 _offsetPos = Vector3.zero;
    /// <summary>
    /// Smoothed position applied on each moving frame; Vector3.SmoothDamp carries it toward
    /// _targetPos using _systemVelocity, which must persist between frames.
    /// </summary>
    private Vector3 _tempOffsetPos = Vector3.zero;
    private Vector3 _targetPos = Vector3.zero;
    private static RoleControl _roleControl;
    protected float _angleSt = 0.05f;
    protected float _angleV;
    private Vector3 _systemVelocity = Vector3.zero;
    private static int _layer = LayerMask.NameToLayer("Ignore Raycast");
    public RoleNpcData RoleBaseData
    {
        get { return _roleBaseData as RoleNpcData; }
    }

    public override void Init()
    {
        base.Init();
        // Shared by all instances and fetched by the first Init.
        if (_roleControl == null)
        {
            _roleControl = ControlManager.Get<RoleControl>();
        }
        _followTarget = null;
        this._roleBaseData = new RoleNpcData();
        this.RoleBaseData.move_speed = 7.5f;
        this._showSelectStateEffect = false;
        this._autoAddShadow = false;
        this.SetMoveYOffset(2f);
        SetLayer(_layer, false);
        EventManager.Regist(EventEnum.OnPlayAnimation, OnPlayAnimation);
    }

    public override void OnClick() { }

    public void SetData(uint followId, int trumpId)
    {
        _trumpId = trumpId;
        _followId = followId;
        // This may be null; Update then returns early, and FixTargetPos, which OnPlayAnimation
        // also calls, retries the lookup.
        _followTarget = _roleControl.GetRole<RolePlayerBase>(_followId);
        _configTrump = ConfigManager.GetConfig<ConfigTrump>(_trumpId);
        _offsetPos = new Vector3(_configTrump.OffsetX, _configTrump.OffsetY, _configTrump.OffsetZ);
        RoleBaseData.ResId = _configTrump.ResModelId;
        var configResmodel = ConfigManager.GetConfig<ConfigResmodel>(_configTrump.ResModelId);
        var _url = "prefab/char/" + configResmodel.ResUrl;
        RoleBaseData._url = _url;
        RoleBaseData.ResHeight = configResmodel.ResHeight;
        RoleBaseData.ResWidth = configResmodel.ResWidth;
        var modelScale = _configTrump.ModelScale;
        // A scale of 0 is read as unset and becomes 1.
        if (0f == modelScale)
        {
            modelScale = 1f;
        }
        if (_followTarget != null)
        {
            // The smoothed position starts at the followed role itself, while the object is set
            // straight onto the offset point.
            this._tempOffsetPos = _followTarget.GetPos();
            this.SetPos(this.FixTargetPos());
        }
        SetScale(modelScale, 0f);
    }

    public override void LoadModels()
    {
        base.LoadModels();
        var effect = _configTrump.TrumpEffect;
        if (effect != null)
        {
            for (int i = 0; i < effect.Count; i++)
            {
                var list = effect[i];
                // Each TrumpEffect entry is read as [effect id, socket], and the id is passed for
                // both of the first two arguments.
                var effectId = list[0];
                var socket = list[1];
                AddSubModel(effectId, effectId, socket, default(Vector3), default(Vector3), 1f);
            }
        }
    }

    public void OnPlayAnimation(object obj)
    {
        // Payload layout: [0] is a UintPacker with the role id, [1] is the animation state name,
        // and [2] is a FloatPacker.
        var list = obj as List<object>;
        uint roleId = (list[0] as UintPacker)._ui;
        if (_followId != roleId) return;
        var animName = list[1].ToString();
        var force = (list[2] as FloatPacker)._f;
        // An idle or dazuo state on the followed role plays rest1 and refreshes the follow point
        // at once, run plays run, and any other state falls back to idle.
        if (animName == "Base Layer.idle" || animName == "Base Layer.dazuo")
        {
            this._targetPos = this.FixTargetPos();
            CrossFade("Base Layer.rest1");
            return;
        }
        else if (animName == "Base Layer.run")
        {
            CrossFade("Base Layer.run");
            return;
        }
        else
        {
            CrossFade("Base Layer.idle");
        }
    }

    private void OnArrived(uint id, MoveResult moveResult)
    {

    }

    private Vector3 FixTargetPos()
    {
        if (this._followTarget == null) {
            this._followTarget = _roleControl.GetRole<RolePlayerBase>(_followId);
        }
        if (this._followTarget == null) {
            return Vector3.zero;
        }
        
        // Example: a followed role at (10,0,5) facing +Z, with right +X and offset (1,2,-1), gives
        // (11,2,4). Without a followed role the method returns Vector3.zero.
        var position = _followTarget.GetPos() + _followTarget.GetRight() * _offsetPos.x + _followTarget.GetForward() * _offsetPos.z;
        position.y += _offsetPos.y;
        return position;
    }

    public override void Dispose()
    {
        base.Dispose();
        EventManager.UnRegist(EventEnum.OnPlayAnimation, OnPlayAnimation);
    }

    private void UpdateRotate(float dstAngle)
    {
        if (null == this.transform)
        {
            return;
        }
        // Only yaw is kept; SmoothDampAngle with a 0.05 s smoothing time takes the shortest way
        // round through 360.
        float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, dstAngle, ref this._angleV, _angleSt);
        transform.eulerAngles = new Vector3(0, angle, 0);
    }


    public override void Update()
    {
        base.Update();
        if (this._followTarget == null)
        {
            return;
        }
        this._checkDetailTime -= Time.deltaTime;
        if (this._checkDetailTime <= 0f)
        {
            this._checkDetailTime = _checkTime;
            this._targetPos = this.FixTargetPos();
        }
        // Squared XZ distance between this object and the target point; below 0.25 (0.5 units)
        // the object stays put so it does not jitter once it is there.
        this._curDistance = Vector3Extension.XZSqrMagnitude(this.GetPos(), this._targetPos);
        if (this._curDistance >= 0.25f)
        {
            this.UpdateRotate(this._followTarget.GetAngle());
            this._tempOffsetPos = Vector3.SmoothDamp(this._tempOffsetPos, this._targetPos, ref this._systemVelocity, 0.3f);
            this.SetPos(this._tempOffsetPos);
        }
    }
}
