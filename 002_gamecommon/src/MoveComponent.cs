/*
 * Simulates one entity's position and facing on the XZ plane every frame and publishes each change
 * as inside events for other components to consume. A Move* call sets a destination, a unit
 * direction and a remaining distance; Update then steps along a straight line (pos mode,
 * optionally chained through a way-point list) or chases another IMoveComponent whose position is
 * re-sampled on an interval (target mode). While moving, height follows the Terrain layer through
 * a downward raycast plus _yOffset. Facing turns gradually toward a target direction, and every
 * angle change goes through InternalSetAngle. The packer payloads are static, shared by all
 * instances and overwritten on each send.
 */
using UnityEngine;
using System.Collections.Generic;

public sealed class MoveComponent : BehaviourComponent,IMoveComponent
{
	/// <summary>
	/// pos steps straight toward _dstPos, way points included; target chases _target.
	/// </summary>
	private enum MoveType
	{
		pos,
		target,
	}

	private MoveType _moveType;

	private float _speed;
	/// <summary>
	/// Remaining XZ distance to the current destination; target mode starts it at float.MaxValue
	/// until the first sample.
	/// </summary>
	private float _distance;
	private float _stopDistance;

	private Vector3 _moveDir = Vector3.forward;
	private Vector3 _pos = Vector3.zero;
	private Vector3 _dstPos = Vector3.zero;
	private Vector3 _lastDstPos = Vector3.zero;
	private List<Vector3> _wayPointList;
	private bool _isMoving;

	private float _angleSpeed;
	private float _angleOffset;
	private bool _isRotating;

	/// <summary>
	/// Position Y轴补偿
	/// </summary>
	private float _yOffset;
	public float GetYOffset()
	{
		return _yOffset;
	}

	public void SetYOffset(float yOffset)
	{
		_yOffset = yOffset;
	}

	/// <summary>
	/// Bit mask selecting only the Terrain layer for the height raycasts.
	/// </summary>
	private static int TERRAIN_LAYER_MASK = 1 << LayerMask.NameToLayer("Terrain");

	private static Vector3 _v3Forward = Vector3.forward;
	private static Vector3 _v3Down = Vector3.down;
	private Vector3 _forward = Vector3.forward;
	private Vector3 _right = Vector3.right;
	/// <summary>
	/// Quarter turn about Y, applied to a forward direction to derive _right.
	/// </summary>
	private static Quaternion _rightQuaternion = QuaternionExtension.EulerY(90f);
	/// <summary>
	/// Direction of the remaining turn; _angleOffset itself is always kept non-negative.
	/// </summary>
	private int _angleOffsetSymbol = 1;
	private Vector3 _eulerAngles = Vector3.zero;
	private Vector3 _dstDir = Vector3.forward;

	private static Vector3Packer _v3Packer = new Vector3Packer();
	private static FloatPacker _floatPacker = new FloatPacker();

	/// <summary>
	/// Arrival radius in target mode; MoveByTargetAndSpeed raises anything below 0.1 to 0.1.
	/// </summary>
	private float _minTargetDistance = 0.1f;
	private float _updateTargetPosInterval = 0.2f;

	private static SceneControl _sceneControl = null;
	private static BoolPacker _boolPacker = new BoolPacker();
	private static IntPacker _intPacker = new IntPacker();

	private IMoveComponent _target;
	private float _updateTargetPosDeltaTime;
	private bool _checkDstPosCanWalk;
	/// <summary>
	/// While above zero, UpdatePosXZ does nothing; height and turning still update. Callers pair
	/// AddPauseMoveTimes with RemovePauseMoveTimes.
	/// </summary>
	private int _pauseMoveTimes;
	/// <summary>
	/// Overshoot carried past a reached way point into the next step. Example: speed 5 and
	/// deltaTime 0.1 give 0.5 with 0.2 left, so the entity lands on the point and 0.3 is added to
	/// the next frame's step.
	/// </summary>
	private float _moveDistanceLeft;
	/// <summary>
	/// Subtracted from _speed each pos-mode frame as deltaTime times this value; each new pos-mode
	/// move resets it to 0.
	/// </summary>
	private float _speedDecay;

	public override bool NeedUpdate
	{
		get
		{
			return true;
		}
	}

	public override void Init(InsideEventManager manager)
	{
		base.Init(manager);

		if (_sceneControl == null)
		{
			_sceneControl = ControlManager.Get<SceneControl>();
		}
		// Resets movement and facing state; _eulerAngles, _wayPointList and _pauseMoveTimes keep
		// their values.
		this._moveType = MoveType.pos;
		this._speedDecay = 0;
		this._moveDir = Vector3.forward;
		this._pos = Vector3.zero;
		this._dstPos = Vector3.zero;
		this._lastDstPos = Vector3.zero;
		this._forward = Vector3.forward;
		this._right = Vector3.right;
		this._speed = 0;
		this._distance = 0;
		this._stopDistance = 0;
		this._isRotating = false;
		this._isMoving = false;
		this._yOffset = 0;
	}

	private void SetMoving(bool isMoving)
	{
		// movingStateChanged is sent only on an actual change.
		if (this._isMoving == isMoving)
		{
			return;
		}
		this._isMoving = isMoving;
		_boolPacker._b = isMoving;
		this.SendInsideEvent(InsideEventType.movingStateChanged, _boolPacker);
	}

	public bool MoveByWayPoints(List<Vector3> points, float speed, float stopDistance)
	{
		this._speed = speed;
		this._stopDistance = stopDistance;

		// With no points, any current move is stopped; if the list is then empty,
		// CheckNextWayPoint immediately sends onMoveEnd and false is returned.
		if (points.Count == 0)
		{
			this.StopMove();
		}

		if (this._wayPointList == null)
		{
			this._wayPointList = new List<Vector3>(points.Count);
		}
		// Points are appended to the existing list, not substituted for it.
		for (int i = 0; i < points.Count; i++)
		{
			this._wayPointList.Add(points[i]);
		}

		this.SetMoving(true);

		this.CheckNextWayPoint(false);

		// True when a way point remains after points already at the current position were skipped.
		return !(0 == this._wayPointList.Count);
	}

	public bool MoveByWayPoint(Vector3 point, float speed, float stopDistance)
	{
		this._speed = speed;
		this._stopDistance = stopDistance;

		if (this._wayPointList == null)
		{
			this._wayPointList = new List<Vector3>();
		}
		this._wayPointList.Add(point);
		this.SetMoving(true);

		this.CheckNextWayPoint(false);

		return !(0 == this._wayPointList.Count);
	}

	private void CheckNextWayPoint(bool removeFirstPoint)
	{
		// Called with true when the first point has been reached; the event carries how many
		// points remain.
		if (removeFirstPoint)
		{
			this._wayPointList.RemoveAt(0);
			_intPacker._i = this._wayPointList.Count;
			this.SendInsideEvent(InsideEventType.wayPointFinished, _intPacker);
		}

		if (this._wayPointList.Count == 0)
		{
			this._moveDistanceLeft = 0;
			this.SetMoving(false);
			this.SendInsideEvent(InsideEventType.onMoveEnd);
			return;
		}

		Vector3 v3Dst = this._wayPointList[0];
		float dstX = v3Dst.x;
		float dstZ = v3Dst.z;

		float distance = Vector3Extension.XZSqrMagnitude(this._pos.x, this._pos.z, dstX, dstZ);

		// Squared distance under 0.0001 means within 0.01 units, so the point counts as reached
		// and the next one is checked recursively.
		if (distance < 0.0001f)
		{
			this.CheckNextWayPoint(true);
			return;
		}

		this._lastDstPos.x = this._dstPos.x;
		this._lastDstPos.z = this._dstPos.z;

		this._dstPos.x = dstX;
		this._dstPos.z = dstZ;

		this._moveDir.x = dstX - this._pos.x;
		this._moveDir.z = dstZ - this._pos.z;

		this._distance = Vector3Extension.XZMagnitude(this._moveDir);

		// _distance is at least 0.01 here, so normalizing never divides by zero.
		this._moveDir.x /= this._distance;
		this._moveDir.z /= this._distance;

		// The entity turns to face each new segment within 0.1 seconds.
		this.RotateByDirAndTime(this._moveDir.x, this._moveDir.z, 0.1f);

		this._moveType = MoveType.pos;
		this._speedDecay = 0;

		this.SendInsideEvent(InsideEventType.onWayPointBegin);
	}

	public void RotateByDirAndSpeed(float dirX, float dirZ, float angleSpeed)
	{
		// A request matching both the current angle speed and target direction is ignored, so an
		// ongoing turn is not restarted.
		if (Mathf.Abs(this._angleSpeed - angleSpeed) < 0.01f && Vector3Extension.XZSqrMagnitude(this._dstDir.x, this._dstDir.z, dirX, dirZ) < 0.0001f)
		{
			return;
		}

		this._dstDir.x = dirX;
		this._dstDir.z = dirZ;

		// Heading in degrees from +Z: acos of dirZ gives 0 to 180 and dirX supplies the sign.
		// Example: (1,0) gives 90, (-1,0) gives -90, (0,-1) gives 180. The clamp keeps acos inside
		// its domain.
		float dstAngle = Mathf.Acos(Mathf.Clamp(dirZ, -1f, 1f)) * Mathf.Rad2Deg;
		if (dirX < 0)
		{
			dstAngle = -dstAngle;
		}

		// DeltaAngle gives the shortest signed turn in -180..180, split here into a magnitude and
		// _angleOffsetSymbol.
		this._angleOffset = Mathf.DeltaAngle(this._eulerAngles.y, dstAngle);
		if (this._angleOffset > 0)
		{
			this._angleOffsetSymbol = 1;
		}
		else
		{
			this._angleOffsetSymbol = -1;
			this._angleOffset = -this._angleOffset;
		}
		this._angleSpeed = angleSpeed;
		this._isRotating = true;
	}

	public void RotateByDirAndTime(float dirX, float dirZ, float time)
	{
		// Unlike RotateByDirAndSpeed, only the direction is compared, so a new time alone does not
		// restart the turn.
		if (Vector3Extension.XZSqrMagnitude(this._dstDir.x, this._dstDir.z, dirX, dirZ) < 0.0001f)
		{
			return;
		}
		if (time < 0)
		{
			return;
		}

		this._dstDir.x = dirX;
		this._dstDir.z = dirZ;

		float dstAngle = Mathf.Acos(Mathf.Clamp(dirZ, -1f, 1f)) * Mathf.Rad2Deg;
		if (dirX < 0)
		{
			dstAngle = -dstAngle;
		}

		this._angleOffset = Mathf.DeltaAngle(this._eulerAngles.y, dstAngle);
		if (this._angleOffset > 0)
		{
			this._angleOffsetSymbol = 1;
		}
		else
		{
			this._angleOffsetSymbol = -1;
			this._angleOffset = -this._angleOffset;
		}
		// Speed is chosen so the turn ends after time seconds: 90 degrees left over 0.1 seconds
		// gives 900 degrees per second.
		this._angleSpeed = this._angleOffset / time;
		this._isRotating = true;
	}

	public void SetAngleByDir(float dirX, float dirZ)
	{
		// Snaps instantly and cancels any turn in progress, even when the direction is unchanged.
		this._isRotating = false;

		if (Mathf.Abs(this._forward.x - dirX) < 0.01f && Mathf.Abs(this._forward.z - dirZ) < 0.01f)
		{
			return;
		}

		this._dstDir.x = dirX;
		this._dstDir.z = dirZ;

		this._moveDir.x = dirX;
		this._moveDir.z = dirZ;

		this._forward.x = dirX;
		this._forward.z = dirZ;

		Vector3 right = _rightQuaternion.MulVec3XZ(this._dstDir);
		this._right.x = right.x;
		this._right.z = right.z;

		// Vector3.Angle returns 0 to 180, so the sign is taken from x to match the convention of
		// the Rotate methods.
		float angle = Vector3.Angle(_v3Forward, this._dstDir);
		if (this._dstDir.x < 0)
		{
			angle = -angle;
		}
		InternalSetAngle(angle);
	}

	public Vector3 GetDstDir()
	{
		return this._dstDir;
	}

	public Vector3 GetMoveDir()
	{
		return this._moveDir;
	}

	public void SetAngleInfo(Vector3 dstDir, Vector3 moveDir, Vector3 forward, Vector3 right, float angle)
	{
		// Copies the XZ parts without the change checks the other setters make, then notifies via
		// InternalSetAngle.
		this._dstDir.x = dstDir.x;
		this._dstDir.z = dstDir.z;

		this._moveDir.x = moveDir.x;
		this._moveDir.z = moveDir.z;

		this._forward.x = forward.x;
		this._forward.z = forward.z;

		this._right.x = right.x;
		this._right.z = right.z;

		InternalSetAngle(angle);
	}

	public void SetAngle(float angle)
	{
		this._isRotating = false;

		if (Mathf.Abs(this._eulerAngles.y - angle) < 0.01f)
		{
			return;
		}

		// The direction is derived by rotating +Z by the angle, so all four direction vectors
		// agree with it.
		Vector3 dir = QuaternionExtension.EulerY(angle).MulVec3XZ(_v3Forward);

		this._dstDir.x = dir.x;
		this._dstDir.z = dir.z;

		this._moveDir.x = dir.x;
		this._moveDir.z = dir.z;

		this._forward.x = dir.x;
		this._forward.z = dir.z;

		Vector3 right = _rightQuaternion.MulVec3XZ(dir);
		this._right.x = right.x;
		this._right.z = right.z;

		InternalSetAngle(angle);
	}

	public Vector3 GetEulerAngles()
	{
		return this._eulerAngles;
	}

	public float GetAngle()
	{
		return this._eulerAngles.y;
	}

	private void UpdateAngle()
	{
		if (!this._isRotating)
		{
			return;
		}

		// A frame's turn is capped at what remains, so the last step lands exactly on the target.
		// Example: 900 degrees per second at deltaTime 0.016 turns 14.4 degrees.
		float fixedOffset = this._angleSpeed * Time.deltaTime;
		if (fixedOffset > this._angleOffset)
		{
			fixedOffset = this._angleOffset;
		}
		this._angleOffset -= fixedOffset;
		float offsetAngle = fixedOffset * this._angleOffsetSymbol;
		float angle = this._eulerAngles.y + offsetAngle;

		Vector3 forward = QuaternionExtension.EulerY(angle).MulVec3XZ(_v3Forward);
		this._forward.x = forward.x;
		this._forward.z = forward.z;

		Vector3 right = _rightQuaternion.MulVec3XZ(this._forward);
		this._right.x = right.x;
		this._right.z = right.z;

		if (this._angleOffset <= 0f)
		{
			this._isRotating = false;
		}

		InternalSetAngle(angle);
	}

	private void InternalSetAngle(float angle)
	{
		// Every angle change passes through here so listeners always get updateAngle.
		this._eulerAngles.y = angle;
		_floatPacker._f = angle;

		this.SendInsideEvent(InsideEventType.updateAngle, _floatPacker);
	}

	public void SetPosXZ(float x, float z)
	{
		this._pos.x = x;
		this._pos.z = z;

		// Stops any move first, clearing way points and sending onMoveBreaked if one was active.
		this.StopMove();

		_v3Packer._v3.x = x;
		_v3Packer._v3.z = z;
		this.SendInsideEvent(InsideEventType.updatePosXZ, _v3Packer);
	}

	public void SetPosY(float y)
	{
		// While moving, UpdatePosY overwrites this on the next frame.
		this._pos.y = y;

		_v3Packer._v3.y = y;
		this.SendInsideEvent(InsideEventType.updatePosY, _v3Packer);
	}

	public Vector3 GetPos()
	{
		return this._pos;
	}

	public Vector3 GetForward()
	{
		return this._forward;
	}

	public Vector3 GetRight()
	{
		return this._right;
	}

	public float GetPosY()
	{
		return this._pos.y;
	}

	public void MoveByPosAndTime(float x, float z, float time, float stopDistance = 0.01f)
	{
		this.StopMove();

		float dstX = x - this._pos.x;
		float dstZ = z - this._pos.z;

		float distance = Vector3Extension.XZSqrMagnitude(dstX, dstZ);

		// Unlike MoveByPosAndSpeed this checks squared distance against 0.01, so targets under 0.1
		// away are ignored.
		if (distance < 0.01f)
		{
			return;
		}

		this._stopDistance = stopDistance;

		this._lastDstPos.x = this._dstPos.x;
		this._lastDstPos.z = this._dstPos.z;

		this._dstPos.x = x;
		this._dstPos.z = z;

		this._distance = Mathf.Sqrt(distance);

		this._moveDir.x = dstX / this._distance;
		this._moveDir.z = dstZ / this._distance;

		// Speed derived from time: distance 5 over time 2 gives speed 2.5. Facing is not changed.
		this._speed = this._distance / time;
		this._moveType = MoveType.pos;
		this._speedDecay = 0;

		this.SetMoving(true);
	}

	public void MoveByPosAndSpeed(float x, float z, float speed, float stopDistance = 0.01f)
	{
		this.StopMove();

		float dstX = x - this._pos.x;
		float dstZ = z - this._pos.z;

		float distance = Vector3Extension.XZSqrMagnitude(dstX, dstZ);

		if (distance < 0.0001f)
		{
			return;
		}

		this._stopDistance = stopDistance;

		this._lastDstPos.x = this._dstPos.x;
		this._lastDstPos.z = this._dstPos.z;

		this._dstPos.x = x;
		this._dstPos.z = z;

		this._distance = Mathf.Sqrt(distance);

		this._moveDir.x = dstX / this._distance;
		this._moveDir.z = dstZ / this._distance;

		this._speed = speed;
		this._moveType = MoveType.pos;
		this._speedDecay = 0;


		this.SetMoving(true);
	}

	public void MoveByTargetAndSpeed(IMoveComponent target, float speed, float targetDistance = 0.1f, bool checkDstPosCanWalk = false, float updateTargetPosInterval = 0.2f)
	{
		if (targetDistance < 0.1f)
		{
			targetDistance = 0.1f;
		}
		this.StopMove();

		this._moveType = MoveType.target;

		this._speed = speed;
		this._minTargetDistance = targetDistance;
		this._target = target;
		this._updateTargetPosInterval = updateTargetPosInterval;

		// The timer at 0 makes the first Update sample the target immediately.
		this._updateTargetPosDeltaTime = 0f;
		this._distance = float.MaxValue;
		this._checkDstPosCanWalk = checkDstPosCanWalk;

		this.SetMoving(true);
	}

	public void ClearWayPoints()
	{
		if (this._wayPointList != null)
			this._wayPointList.Clear();
	}

	public void StopMove()
	{
		// Only an active move is broken; onMoveBreaked distinguishes this from onMoveEnd.
		if (this._isMoving)
		{
			this.SetMoving(false);
			if (this._wayPointList != null)
			{
				this._moveDistanceLeft = 0;
				this._wayPointList.Clear();
			}

			this.SendInsideEvent(InsideEventType.onMoveBreaked);
		}
	}

	public int AddPauseMoveTimes()
	{
		return ++this._pauseMoveTimes;
	}

	public int RemovePauseMoveTimes()
	{
		return --this._pauseMoveTimes;
	}

	public override void Update()
	{
		// XZ first, so the height raycast samples the new position, then facing.
		this.UpdatePosXZ();
		this.UpdatePosY();
		this.UpdateAngle();
	}

	private void UpdatePosXZ()
	{
		if (!this._isMoving || this._pauseMoveTimes > 0)
		{
			return;
		}

		switch (this._moveType)
		{
			case MoveType.pos:
				this.UpdatePosByDir();
				break;
			case MoveType.target:
				this.UpdatePosByTarget();
				break;
		}
	}

	private void UpdatePosByTarget()
	{
		// The target position is sampled only every _updateTargetPosInterval seconds; between
		// samples the entity keeps the last direction.
		this._updateTargetPosDeltaTime -= Time.deltaTime;
		if (this._updateTargetPosDeltaTime <= 0f)
		{
			this._updateTargetPosDeltaTime = this._updateTargetPosInterval;

			this._lastDstPos.x = this._dstPos.x;
			this._lastDstPos.z = this._dstPos.z;

			Vector3 vec = this._target.GetPos();
			this._dstPos.x = vec.x;
			this._dstPos.z = vec.z;

			this._moveDir.x = this._dstPos.x - this._pos.x;
			this._moveDir.z = this._dstPos.z - this._pos.z;

			float magnitude = Vector3Extension.XZMagnitude(this._moveDir);
			// A target at the same spot leaves the direction un-normalized rather than dividing by
			// near zero.
			if (magnitude > 0.0001f)
			{
				this._moveDir.x /= magnitude;
				this._moveDir.z /= magnitude;
			}

			if (magnitude <= this._minTargetDistance)
			{
				// Arrival also needs a walkable spot when _checkDstPosCanWalk is set; otherwise
				// stepping continues along the new direction with the previous _distance.
				if (!this._checkDstPosCanWalk || MoveComponent._sceneControl.CanWalk(this._pos.x, this._pos.z))
				{
					this.SetMoving(false);

					this.SendInsideEvent(InsideEventType.onMoveEnd);

					return;
				}
			}
			else
			{
				this._distance = magnitude;

				// The turn is timed to finish by the next sample.
				this.RotateByDirAndTime(this._moveDir.x, this._moveDir.z, this._updateTargetPosInterval);
			}
		}

		float moveDistance = this._speed * Time.deltaTime;

		// A step never goes past the last sampled distance.
		if (moveDistance > this._distance)
		{
			moveDistance = this._distance;
		}
		this._distance -= moveDistance;

		this._pos.x += this._moveDir.x * moveDistance;
		this._pos.z += this._moveDir.z * moveDistance;

		_v3Packer._v3.x = this._pos.x;
		_v3Packer._v3.z = this._pos.z;
		this.SendInsideEvent(InsideEventType.updatePosXZ, _v3Packer);

		if (this._distance <= this._minTargetDistance && (!this._checkDstPosCanWalk || MoveComponent._sceneControl.CanWalk(this._pos.x, this._pos.z)))
		{
			this.SetMoving(false);

			this.SendInsideEvent(InsideEventType.onMoveEnd);
		}
	}

	private void UpdatePosY()
	{
		if (!this._isMoving)
		{
			return;
		}
		float posY = this._pos.y;
		// The ray starts 10 above the current height and reaches 20, so terrain from y+10 down to
		// y-10 is found; otherwise the height is kept.
		this._pos.y += 10f;
		RaycastHit hit;

		if (Physics.Raycast(this._pos, _v3Down, out hit, 20f, MoveComponent.TERRAIN_LAYER_MASK))
		{
			this._pos.y = hit.point.y + this._yOffset;
		}
		else
		{
			this._pos.y = posY;
		}

		_v3Packer._v3.y = this._pos.y;
		this.SendInsideEvent(InsideEventType.updatePosY, _v3Packer);
	}

	private void UpdatePosByDir()
	{
		// The overshoot carried from the previous point is added to this frame's step.
		float moveDistance = this._speed * Time.deltaTime + this._moveDistanceLeft;
		this._moveDistanceLeft = 0;
		if (moveDistance > this._distance)
		{
			this._pos.x = this._dstPos.x;
			this._pos.z = this._dstPos.z;
			this._moveDistanceLeft = moveDistance - this._distance;
			this._distance = 0;
		}
		else
		{
			this._distance -= moveDistance;
			this._pos.x += this._moveDir.x * moveDistance;
			this._pos.z += this._moveDir.z * moveDistance;
		}
		_v3Packer._v3.x = this._pos.x;
		_v3Packer._v3.z = this._pos.z;
		this.SendInsideEvent(InsideEventType.updatePosXZ, _v3Packer);
		this._speed -= Time.deltaTime * this._speedDecay;
		// A move ends within _stopDistance or once decay has brought speed to zero.
		if (this._distance <= this._stopDistance || this._speed <= 0.0f)
		{
			// Way-point moves keep the current point at index 0, so a non-empty list means that
			// point was reached and must be removed; plain position moves leave the list empty and
			// end here.
			if (this.GetWayPointCount() > 0)
			{
				this.CheckNextWayPoint(true);
			}
			else
			{
				this._moveDistanceLeft = 0;
				this.SetMoving(false);
				this.SendInsideEvent(InsideEventType.onMoveEnd);
			}
		}
	}

	public bool IsMoving()
	{
		return this._isMoving;
	}

	public void SetSpeed(float speed)
	{
		this._speed = speed;
	}

	public float GetSpeed()
	{
		return this._speed;
	}

	public void SetSpeedDecay(float decay)
	{
		this._speedDecay = decay;
	}

	public float GetSpeedDecay()
	{
		return this._speedDecay;
	}

	public List<Vector3> GetWayPointList()
	{
		return this._wayPointList;
	}

	public int GetWayPointCount()
	{
		if (this._wayPointList != null)
		{
			return this._wayPointList.Count;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// 按照方向和速度移动
	/// </summary>
	/// <param name="dirX">方向X</param>
	/// <param name="dirZ">方向Z</param>
	/// <param name="speed">速度</param>
	public void MoveByDirAndSpeedOnce(float dirX, float dirZ, float speed)
	{
		// Performs one frame's step and stays stopped, so Update does not continue it. Blocked
		// full steps slide along one axis: x alone is tried, then z alone, and otherwise the
		// position is kept.
		this.StopMove();
		this._moveDir.x = dirX;
		this._moveDir.z = dirZ;
		this._speed = speed;
		float moveDistance = speed * Time.deltaTime;
		float x = this._pos.x;
		float z = this._pos.z;
		x += moveDistance * dirX;
		z += moveDistance * dirZ;

		if (SceneControl.IsWalkable(x, z))
		{
			this._pos.x = x;
			this._pos.z = z;
		}
		else if (SceneControl.IsWalkable(x, this._pos.z))
		{
			this._pos.x = x;
		}
		else if (SceneControl.IsWalkable(this._pos.x, z))
		{
			this._pos.z = z;
		}

		_v3Packer._v3.x = this._pos.x;
		_v3Packer._v3.z = this._pos.z;
		this.SendInsideEvent(InsideEventType.updatePosXZ, _v3Packer);

		float posY = this._pos.y;
		// A shorter ray than UpdatePosY: from y+2 down 5, so it covers y+2 to y-3.
		this._pos.y += 2f;
		RaycastHit hit;
		if (Physics.Raycast(this._pos, _v3Down, out hit, 5f, MoveComponent.TERRAIN_LAYER_MASK))
		{
			this._pos.y = hit.point.y + this._yOffset;
		}
		else
		{
			this._pos.y = posY;
		}

		_v3Packer._v3.y = this._pos.y;
		this.SendInsideEvent(InsideEventType.updatePosY, _v3Packer);
	}

	public override void Dispose()
	{
		// Stopping first sends onMoveBreaked while the base component is still set up.
		this.StopMove();
		base.Dispose();
	}
}
