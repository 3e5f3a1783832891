/*
 * Defines the abstract base for a scene character that owns a set of behaviour components
 * (movement, skills, effects, animation, sound, display) and forwards most of its public API to
 * them. Init resets state, then the subclass hook AddBehaviours adds components, and
 * InitBehaviours hands each the shared InsideEventManager and sorts them into the lists that
 * Update and LateUpdate walk. Components report back through inside events such as move end or
 * break, animation change and model loaded, which the role turns into crossfades, one-shot
 * move-result callbacks and mount attachment. Server fight-state bits, buffs and entity state
 * become flags on RoleBaseData that gate movement and rotation. Dispose unwinds timers, buffs,
 * mount, components and pooled objects while the components still exist.
 */
using System.Collections.Generic;

using Pathfinding;
using UnityEngine;
using ProtoBuf.Net;
using DG.Tweening;

using game_common.net_msg;

using Pathfinding.RVO;

/// <summary>
/// Each forwarding method assumes its component was added by AddBehaviours, so callers must only
/// use the facades whose component this subclass adds. Implementing IMoveComponent lets the role
/// itself be passed where a position source is expected, as AddBuff does for following effects.
/// </summary>
public abstract class RoleBase : IMoveComponent, IBehaviourComponent
{
	public enum SubType
	{
		none,
		mainRole,
		player,
		monster,
		boss
	}

	/// <summary>
	/// Skill uids at or above this value never advance the local counter in UseSkill, so locally
	/// issued uids stay below the top bit and do not mix with uids in that upper range.
	/// </summary>
	private const uint SERVER_SKILL_UID_BEGIN = 0x80000000;
	/// <summary>
	/// Used both as the minimum seconds between skill-move position syncs in TrySyncSkillMovePos
	/// and as the crossfade duration for most base animation changes.
	/// </summary>
	private const float SYNC_POS_INTERVAL = 0.1f;

	/// <summary>
	/// Keyed by the int value of CallBackType; a set per key means the same delegate is stored once
	/// however often it registers.
	/// </summary>
	private Dictionary<int, HashSet<System.Action<object>>> _callBackAllDic = new Dictionary<int, HashSet<System.Action<object>>>();

	/// <summary>
	/// Static and shared by every role; SetShaderDefualtPropMap replaces the reference. Only one
	/// fixed entry is read here, and it must be present before ShowBeHited, the restore timer or
	/// Dispose run, or the indexer throws.
	/// </summary>
	private static Dictionary<string, Dictionary<string, List<object>>> _defaultShaderPorpMap = new Dictionary<string, Dictionary<string, List<object>>>();
	/// <summary>
	/// Static scratch map shared by all roles; SetShaderPropsByConfigData fills it with overrides
	/// and empties it before returning.
	/// </summary>
	private static Dictionary<string, List<object>> _tmpShaderPropDataMap = new Dictionary<string, List<object>>();
	/// <summary>
	/// Read once per instance from the constant config; it is the timer duration before the hit
	/// shader is put back to defaults.
	/// </summary>
	private float _shaderFlashTime =  (float)ConfigManager.GetConfig<ConfigConstconfig>(3).ConstValue;

	public static void SetShaderDefualtPropMap(Dictionary<string, Dictionary<string, List<object>>> map)
	{
		_defaultShaderPorpMap = map;
	}

	public bool _isObserver;//是否是观察者
	public bool _isDispose;
	public bool _isClientData;

	/// <summary>
	/// Used as the role uid in event payloads, move-result callbacks and CharMonoHelper; Dispose
	/// sets it back to 0.
	/// </summary>
	public uint _id;
	protected SubType _subType;
	protected float _bodyRange;

	protected float _radius = 0.5f;
	public float GetRadius()
	{
		return _radius;
	}

	//施放技能Id
	protected int _daZuoEffectId = 100027;
	//普通施放技能exp增长
	protected int _daZuoExpEffectId = 100028;
	/// <summary>
	/// Set by DoChangeFashion when the HSV dye shader is chosen.
	/// </summary>
	private bool _isDye;

	protected Material[] _dyeMats;

	public int DaZuoEffectId
	{
		get
		{
			return _daZuoEffectId;
		}
	}

	public int DaZuoExpEffectId
	{
		get
		{
			return _daZuoExpEffectId;
		}
	}

	//engine
	protected int _camp;
	/// <summary>
	/// Timer id of the pending shader restore; nonzero means a hit flash is active, and ShowBeHited
	/// does nothing until it is cleared.
	/// </summary>
	private int _hitedShaderId;
	/// <summary>
	/// Id of the current hit effect; paired with the timer below that removes it.
	/// </summary>
	private int _hitedEffectId;
	private int _hitedEffectTimerId;
	private bool _isIgnoreLightingLink;

	protected bool IsDye
	{
		get
		{
			return _isDye;
		}
	}

	protected RoleBaseData _roleBaseData;
	private GameObject _go;
	private Transform _t;
	/// <summary>
	/// Records component types added through AddBehaviour so a second component of the same type is
	/// logged; cleared in Dispose.
	/// </summary>
	private HashSet<System.Type> _tmpTypeMap = new HashSet<System.Type>();

	private SceneControl _sceneControl;
	private RoleModel _roleModel;
	/// <summary>
	/// Pool id looked up once per instance, used to pop the InsideEventManager in RegistInsideEvent
	/// and push it back in Dispose.
	/// </summary>
	private int _insideEventManayerRecycleId = RecycleManager.GetRecycleId(typeof(InsideEventManager).FullName);

	/// <summary>
	/// Maps the setter tag found at index 0 of a shader data entry to the method that applies it;
	/// built once in Init.
	/// </summary>
	private Dictionary<string, System.Action<List<object>>> _setShaderPropFuncMap;
	private HashSet<BehaviourComponent> _behaviourMap;
	private List<BehaviourComponent> _updateBehaviourList;
	private List<BehaviourComponent> _lateUpdateBehaviourList;

	private InsideEventManager _insideEventManager;

	private MoveComponent _moveComponent;
	private SkillComponent _skillComponent;
	private EffectComponent _effectComponent;
	private ActionComponent _actionComponent;
	private SoundComponent _soundComponent;
	protected DisplayComponent _displayComponent;

	/// <summary>
	/// Static packers reused for event payloads by every role; a listener that keeps one will see
	/// its value overwritten by the next send from any role.
	/// </summary>
	private static UintPacker _uintPacker = new UintPacker();
	private static UintPacker _tmpUintPacker = new UintPacker();

	public bool IsShowDisplay = true;

	protected RoleBase()
	{
	}

	public SubType GetSubType()
	{
		return _subType;
	}

	public int GetCamp()
	{
		return _camp;
	}

	/// <summary>
	/// While a flash is active the early return skips the effect, the shader and the animation
	/// hook, so hits inside the flash window show nothing new. Otherwise it spawns the configured
	/// hit effect with its own lifetime timer, applies the shader data from a fixed effect-control
	/// row merged with the defaults, and starts the restore timer.
	/// </summary>
	public virtual void ShowBeHited(int subSkillId)
    {
		if (_hitedShaderId != 0)
        {
			return;
        }

		var configSubSkill = ConfigManager.GetConfig<ConfigSubskillconfig>(subSkillId);
		if (configSubSkill == null)
        {
			Log.LogError("configSubSkill为空", subSkillId);
			return;
        }

		// Only configs that name an effect spawn one; the shader flash below runs either way.
		if ("" != configSubSkill.attckEffect)
        {
			// A previous hit effect still waiting for its timer is cancelled and removed first, so
			// a role shows at most one hit effect.
			if (_hitedEffectTimerId != 0)
            {
				TimerManager.UnRegist(_hitedEffectTimerId);
				RemoveEffect(_hitedEffectId);
			}

			var effectId = CreateEffect("sfx/prefabs/" + configSubSkill.attckEffect);
			// CreateEffect hands out negative placeholder ids when effects are turned off for
			// other roles, so only a positive id gets positioned and timed.
			if (effectId > 0)
			{
				_hitedEffectId = effectId;
				var pos = GetPos();
				// The effect sits at half the model height, e.g. ResHeight 2 puts it 1 unit above
				// the role position.
				pos.y += RoleBaseData.ResHeight / 2.0f;
				SetEffectPos(_hitedEffectId, pos);
				_hitedEffectTimerId = TimerManager.Regist(configSubSkill.attackEffectLifeTime, OnHitedEffectTimeup);
			}
		}
		

		var configEffectctrl = ConfigManager.GetConfig<ConfigEffectctrl>(10001);
		// The config row must exist; a null row makes the shaderData access throw.
		SetShaderPropsByConfigData(configEffectctrl.shaderData, _defaultShaderPorpMap[""]);
        
        _hitedShaderId = TimerManager.Regist(_shaderFlashTime, OnHitedChangeShaderCallback);

        OnAnimChanged("Base Layer.hit");
    }

	/// <summary>
	/// Clears both ids before removal so a later ShowBeHited sees no pending hit effect.
	/// </summary>
	private void OnHitedEffectTimeup(int timerId)
    {
        _hitedEffectTimerId = 0;
        RemoveEffect(_hitedEffectId);
        _hitedEffectId = 0;
    }


    private void OnHitedChangeShaderCallback(int timerId)
    {
        _hitedShaderId = 0;
		// Passing null overrides makes every property fall back to its default value, undoing the
		// flash.
		SetShaderPropsByConfigData(null, _defaultShaderPorpMap[""]);
	}

	//设置shader
	private void SetShaderPropsByConfigData(List<object> shaderDataList, Dictionary<string, List<object>> defaultShaderDataMap)
    {
		if (null != shaderDataList)
		{
			var shaderName = shaderDataList[0];
			for (int i = 1; i < shaderDataList.Count; ++i)
			{
				var shaderData = shaderDataList[i] as List<object>;
				var paramName = shaderData[1] as string;
				// Property names must be unique within one list, since Dictionary.Add throws on a
				// repeat.
				_tmpShaderPropDataMap.Add(paramName, shaderData);
			}
		}

		foreach (var item in defaultShaderDataMap)
		{
			var paramName = item.Key;
			List<object> realData;
			if (_tmpShaderPropDataMap.ContainsKey(paramName))
			{
				realData = _tmpShaderPropDataMap[paramName];
			}
			else
			{
				realData = item.Value;
			}

			var type = (realData[0]) as string;
			// The tag must be one of the setters registered in Init, and Init must have run; any
			// other tag throws KeyNotFoundException.
			_setShaderPropFuncMap[type](realData);
		}

		_tmpShaderPropDataMap.Clear();
	}

	public bool IsIgnoreLightingLink
	{
		get
		{
			return _isIgnoreLightingLink;
		}

		set
		{
			_isIgnoreLightingLink = value;
		}
	}

	/// <summary>
	/// The value is the squared distance to the main role, e.g. an offset of (3, 0, 4) gives 25;
	/// with no main role a fixed 10 is returned.
	/// </summary>
	public float DistanceToSelf
	{
		get
        {
			if (RoleControl.MainRole == null)
            {
				return 10.0f;
            }

			return (GetPos() - RoleControl.MainRole.GetPos()).sqrMagnitude;
		}
	}

	public RoleBaseData RoleBaseData { get { return _roleBaseData; } }
	public GameObject gameObject { get { return _go; } }
	public Transform transform { get { return _t; } }

	/// <summary>
	/// Cached lookups and the setter map are not cleared by Dispose, so a later Init reuses them.
	/// Flags are reset before AddBehaviours so components start from a known state, and
	/// InitBehaviours must come after AddBehaviours so the update lists see every component.
	/// </summary>
	public virtual void Init()
	{
		if (null == _sceneControl)
		{
			_sceneControl = ControlManager.Get<SceneControl>();
		}

		if (null == _roleModel)
		{
			_roleModel = ModelManager.Get<RoleModel>();
		}

		if (null == _setShaderPropFuncMap)
		{
			_setShaderPropFuncMap = new Dictionary<string, System.Action<List<object>>>();
			_setShaderPropFuncMap.Add("SetColor",SetColor);
			_setShaderPropFuncMap.Add("SetFloat", SetFloat);
		}

		_mountId = -1;
		_mountType = -1;
		_layer = 9;
		_isDispose = false;
		_canMove = true;
		_canRotate = true;
		_isShow = true;
		_isInView = true;
		AddBehaviours();
		InitBehaviours();
	}

	/// <summary>
	/// Layout is [tag, propName, r, g, b, a] with channels boxed as double; the (float)(double)
	/// cast throws InvalidCastException if a channel was boxed as another type, e.g. an int.
	/// </summary>
	private void SetColor(List<object> objs)
    {
		var propName = objs[1] as string;
		var c = new Color((float)(double)objs[2], (float)(double)objs[3], (float)(double)objs[4], (float)(double)objs[5]);
		SetMainModelShaderColor(propName, c);
	}

	/// <summary>
	/// Layout is [tag, propName, value] with the value boxed as double, cast down to float before
	/// it reaches the main model.
	/// </summary>
	private void SetFloat(List<object> objs)
	{
		var propName = objs[1] as string;
		var f = (float)(double)objs[2];
		SetMainModelShaderFloat(propName, f);
	}

	//设置行为组件
	protected virtual void AddBehaviours()
	{
	}

	/// <summary>
	/// Every component receives the same InsideEventManager, which exists only if some
	/// RegistInsideEvent call ran during AddBehaviours. Components are split into update and
	/// late-update lists by their own flags; the order follows HashSet iteration, not the order
	/// they were added.
	/// </summary>
	private void InitBehaviours()
	{
		if (null == _behaviourMap)
		{
			return;
		}

		var iter = _behaviourMap.GetEnumerator();
		while (iter.MoveNext())
		{
			var behaviour = iter.Current;
			behaviour.Init(_insideEventManager);
			if (behaviour.NeedUpdate)
			{
				if (null == _updateBehaviourList)
				{
					_updateBehaviourList = new List<BehaviourComponent>();
				}
				_updateBehaviourList.Add(behaviour);
			}

			if (behaviour.NeedLateUpdate)
			{
				if (null == _lateUpdateBehaviourList)
				{
					_lateUpdateBehaviourList = new List<BehaviourComponent>();
				}
				_lateUpdateBehaviourList.Add(behaviour);
			}
		}
	}

	/// <summary>
	/// A second add of the same instance is ignored by the set, but because its type is already
	/// recorded it still logs; a distinct instance of an already added type is stored and logged.
	/// </summary>
	private void AddBehaviour(BehaviourComponent behaviour)
	{
		if (null == _behaviourMap)
		{
			_behaviourMap = new HashSet<BehaviourComponent>();
		}

		_behaviourMap.Add(behaviour);

		var type = behaviour.GetType();
		if (false == _tmpTypeMap.Contains(type))
		{
			_tmpTypeMap.Add(type);
		}
		else
		{
			Log.LogError("重复添加", type);
		}
	}

	//设置内部事件
	public void RegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback)
	{
		if (null == _insideEventManager)
		{
			_insideEventManager = RecycleManager.PopObj<InsideEventManager>(_insideEventManayerRecycleId);
			if (null == _insideEventManager)
			{
				_insideEventManager = new InsideEventManager();
			}
		}

		_insideEventManager.RegistEvent(insideEventType, callback);
	}

	public void UnRegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback)
	{
		_insideEventManager.UnRegistEvent(insideEventType, callback);
	}

	protected void SendInsideEvent(InsideEventType insideEvent, object obj)
	{
		_insideEventManager.Send(insideEvent, obj);
	}

	public void AddSkillFreezingTimes()
    {
		_skillComponent.AddFreezingTimes();
    }

	public void RemoveSkillFreezingTimes()
    {
		_skillComponent.RemoveFreezingTimes();
	}

	public void ResetSkillFreezingTimes()
    {
		_skillComponent.ResetFreezingTimes();
	}

	/// <summary>
	/// Builds the reusable search-path payload [start packer, destination packer, point list] that
	/// Path2DstPos fills on every call, then hooks the movement events this class reacts to.
	/// </summary>
	protected void AddMoveBehaviour()
	{
		_searchPathObjList = new List<object> { new Vector3Packer(), new Vector3Packer(), new List<UnityEngine.Vector3>() };

		if (null == _moveComponent)
		{
			_moveComponent = new MoveComponent();
		}

		AddBehaviour(_moveComponent);
		RegistInsideEvent(InsideEventType.onMoveBreaked, OnMoveBreak);
		RegistInsideEvent(InsideEventType.onMoveEnd, OnMoveEnd);
		RegistInsideEvent(InsideEventType.wayPointFinished, OnWayPointFinished);
		RegistInsideEvent(InsideEventType.movingStateChanged, OnMovingStateChanged);
	}

	/// <summary>
	/// Inside-event payload is a BoolPacker; its flag is passed on to the virtual hook.
	/// </summary>
	private void OnMovingStateChanged(object obj)
	{
		var boolPacker = obj as BoolPacker;
		OnMovingStateChanged(boolPacker._b);
	}

	protected virtual void OnMovingStateChanged(bool val)
	{

	}

	public void MoveByTargetAndSpeed(IMoveComponent target, float speed,
		float targetDistance = 0.1f, bool checkDstPosCanWalk = false, float updateTargetPosInterval = 0.2f)
	{
		_moveComponent.MoveByTargetAndSpeed(target, speed, targetDistance, checkDstPosCanWalk, updateTargetPosInterval);
	}

	public void MoveByPosAndSpeed(float x, float z, float speed, float stopDistance = 0.01f)
	{
		_moveComponent.MoveByPosAndSpeed(x, z, speed, stopDistance);
	}

	public void MoveByPosAndTime(float x, float z, float time, float stopDistance = 0.01f)
	{
		_moveComponent.MoveByPosAndTime(x, z, time, stopDistance);
	}

	private int GetMovePointCount()
	{
		return _moveComponent.GetWayPointCount();
	}

	public Vector3 GetForward()
	{
		return _moveComponent.GetForward();
	}

	public Vector3 GetDstDir()
	{
		return _moveComponent.GetDstDir();
	}

	public Vector3 GetMoveDir()
	{
		return _moveComponent.GetMoveDir();
	}

	public Vector3 GetRight()
	{
		return _moveComponent.GetRight();
	}

	public int AddPauseMoveTimes()
	{
		return _moveComponent.AddPauseMoveTimes();
	}

	public int ReducePauseMoveTimes()
	{
		return _moveComponent.RemovePauseMoveTimes();
	}

	public void SetMoveYOffset(float yOffset)
	{
		_moveComponent.SetYOffset(yOffset);
	}

	public float GetMoveYOffset()
	{
		return _moveComponent.GetYOffset();
	}

	/// <summary>
	/// XZ and Y go through separate component calls.
	/// </summary>
	public void SetPos(Vector3 pos)
	{
		_moveComponent.SetPosXZ(pos.x, pos.z);
		_moveComponent.SetPosY(pos.y);
	}

	public void SetPosXZ(float x, float z)
	{
		_moveComponent.SetPosXZ(x, z);
	}

	public void SetPosY(float y)
	{
		_moveComponent.SetPosY(y);
	}

	public float GetPosY()
	{
		return _moveComponent.GetPosY();
	}

	public Vector3 GetPos()
	{
		return _moveComponent.GetPos();
	}

	public Vector3 GetEulerAngles()
	{
		return _moveComponent.GetEulerAngles();
	}

	public float GetAngle()
	{
		return _moveComponent.GetAngle();
	}

	public int GetWayPointCount()
	{
		return _moveComponent.GetWayPointCount();
	}

	public List<Vector3> GetWayPointList()
	{
		return _moveComponent.GetWayPointList();
	}

	/// <summary>
	/// Change2Idle may do nothing (for example while skilling or stunned), but the waiting
	/// callbacks are always told the move broke.
	/// </summary>
	protected virtual void OnMoveBreak(object obj)
	{
		Change2Idle();
		CallMoveResultCallback(MoveResult.isBreak);
	}

	protected virtual void OnMoveEnd(object obj)
	{
		Change2Idle();
		CallMoveResultCallback(MoveResult.isArrived);
	}

	/// <summary>
	/// Pending one-shot callbacks for the current move; the list is scratch space reused by
	/// CallMoveResultCallback.
	/// </summary>
	private HashSet<System.Action<uint, MoveResult>> _moveResultCallbackMap = new HashSet<System.Action<uint, MoveResult>>();
	private List<System.Action<uint, MoveResult>> _tmpMoveResultList = new List<System.Action<uint, MoveResult>>();
	/// <summary>
	/// The set is copied and cleared before any callback runs, so each fires once and a callback
	/// that registers a new one inside its call (as OnDead does) keeps it for the next result.
	/// Entries run last to first and an exception is logged without stopping the rest. Example with
	/// [A, B]: B runs and count drops to 1, A runs and count reaches 0 at index 0, the loop breaks
	/// and the scratch list is cleared.
	/// </summary>
	private void CallMoveResultCallback(MoveResult moveResult)
	{
		var count = _moveResultCallbackMap.Count;
		if (0 != count)
		{
			var iter = _moveResultCallbackMap.GetEnumerator();
			while (iter.MoveNext())
			{
				_tmpMoveResultList.Add(iter.Current);
			}

			ClearMoveResultCallback();
			var index = -1;
			index = _tmpMoveResultList.Count - 1;
			for (; index >= 0; --index)
			{
				var callback = _tmpMoveResultList[index];
				--count;
				try
				{
					callback(_id, moveResult);
				}
				catch (System.Exception e)
				{
					Log.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
				}

				if (0 == count)
				{
					break;
				}
			}

			if (index <= 0)
			{
				_tmpMoveResultList.Clear();
			}
		}
	}

	/// <summary>
	/// Null and already registered callbacks are ignored.
	/// </summary>
	public void AddMoveResultCallback(System.Action<uint, MoveResult> callback)
	{
		if (null == callback || _moveResultCallbackMap.Contains(callback))
		{
			return;
		}
		_moveResultCallbackMap.Add(callback);
	}

	/// <summary>
	/// Drops every waiting callback without calling it, then registers the one given.
	/// </summary>
	public void SetMoveResultCallback(System.Action<uint, MoveResult> callback)
	{
		ClearMoveResultCallback();
		AddMoveResultCallback(callback);
	}

	public void ClearMoveResultCallback()
	{
		_moveResultCallbackMap.Clear();
	}

	private void OnWayPointFinished(object obj)
	{
		
	}

	public virtual bool IsMoving()
	{
		return _moveComponent.IsMoving();
	}

	private bool _canMove = true;
	private bool _canRotate = true;
	/// <summary>
	/// Both flags use the same conditions and are cached so CanMove and CanRotate stay cheap; each
	/// state setter below calls this after changing one of these RoleBaseData flags.
	/// </summary>
	protected void UpdateMoveAndRotateState()
    {
		_canMove = !_roleBaseData.IsDead &&
					!_roleBaseData.IsStun &&
					!_roleBaseData.IsFixed &&
					!_roleBaseData.IsFreezed
					&& !_roleBaseData.IsChuangong
					&& !_roleBaseData.IsDoubleResting
					&& !_roleBaseData.IsWaitingBatlleStart
					&& !_roleBaseData.IsHitedTrack;

		_canRotate = !_roleBaseData.IsDead &&
					!_roleBaseData.IsStun &&
					!_roleBaseData.IsFixed &&
					!_roleBaseData.IsFreezed
					&& !_roleBaseData.IsChuangong
					&& !_roleBaseData.IsDoubleResting
					&& !_roleBaseData.IsWaitingBatlleStart
					&& !_roleBaseData.IsHitedTrack;
	}

	/// <summary>
	/// During a skill, movement is allowed only when the current skill permits it, on top of the
	/// cached flag.
	/// </summary>
	public virtual bool CanMove()
	{
		return _canMove && (!IsSkilling() || CurSkillCanMove());
	}

	public virtual bool CanRotate()
	{
		return _canRotate && (!IsSkilling() || CurSkillCanRotate());
	}

	public void StopMove()
	{
		_moveComponent.StopMove();
	}

	//群寻路
	private List<object> _searchPathObjList;//pos,dstPos,points
	/// <summary>
	/// The shared payload is sent through the searchPath event and the points list is read right
	/// after, so a listener must fill it before Send returns. If nothing fills it, the list is
	/// empty and MoveByWayPoints stops and plays idle. force skips the CanMove check.
	/// </summary>
	public virtual bool Path2DstPos(Vector3 dstPos, System.Action<uint, MoveResult> callback = null, float stopDistance = 0.0f, bool force = false)
	{
		if (!force)
		{
			if (!CanMove())
			{
				return false;
			}
		}

		var packerPos = _searchPathObjList[0] as Vector3Packer;
		var packerDstPos = _searchPathObjList[1] as Vector3Packer;
		var points = _searchPathObjList[2] as List<Vector3>;
		packerPos._v3 = GetPos();
		packerDstPos._v3 = dstPos;
		points.Clear();
		EventManager.Send(EventEnum.searchPath, _searchPathObjList);
		return MoveByWayPoints(points, callback, stopDistance, force);
	}

    public void ClearWayPoints()
	{
		_moveComponent.ClearWayPoints();
	}

	/// <summary>
	/// Returns false only when blocked by CanMove; otherwise true, even when the component refuses
	/// the path. An empty list stops movement and plays idle or the mount idle.
	/// </summary>
	public virtual bool MoveByWayPoints(List<Vector3> points, System.Action<uint, MoveResult> callback = null, float stopDistance = 0.0f, bool force = false)
	{
		if (!force)
		{
			if (!CanMove())
			{
				return false;
			}
		}

		if (0 == points.Count)
        {
			_moveComponent.StopMove();
			if (null == _goMount)
			{
				CrossFade("Base Layer.idle", 1.0f, SYNC_POS_INTERVAL);
			}
			else
			{
				CrossFade(_animMount, 1.0f, SYNC_POS_INTERVAL);
			}
		}
		else
        {
			ClearWayPoints();
			// Callbacks of the superseded move get isBreak before the new callback is registered,
			// so the new one does not hear about the old move.
			CallMoveResultCallback(MoveResult.isBreak);
			AddMoveResultCallback(callback);
			// The run animation starts only when the component accepts the path; the mount run
			// state replaces it while mounted.
			if (_moveComponent.MoveByWayPoints(points, _roleBaseData.move_speed, stopDistance))
			{
				if (null == _goMount)
				{
					CrossFade("Base Layer.run", 1.0f, SYNC_POS_INTERVAL);
				}
				else
				{
					CrossFade(_animMountRun, 1.0f, SYNC_POS_INTERVAL);
				}
			}
		}
		
		return true;
	}

	/// <summary>
	/// Unlike MoveByWayPoints this neither checks CanMove nor breaks waiting callbacks; the new
	/// callback is added alongside any existing ones.
	/// </summary>
	public void MoveByWayPoint(Vector3 point, System.Action<uint, MoveResult> callback = null, float stopDistance = 0.0f)
	{
		_moveComponent.StopMove();
		AddMoveResultCallback(callback);
		if (_moveComponent.MoveByWayPoint(point, _roleBaseData.move_speed, stopDistance))
		{
			if (null == _goMount)
			{
				CrossFade("Base Layer.run", 1.0f, SYNC_POS_INTERVAL);
			}
			else
			{
				CrossFade(_animMountRun, 1.0f, SYNC_POS_INTERVAL);
			}
		}
	}

	public void MoveByDirAndSpeedOnce(float dirX, float dirZ, float speed)
	{
		_moveComponent.MoveByDirAndSpeedOnce(dirX, dirZ, speed);
	}

	public void SetAngle(float angle)
	{
		_moveComponent.SetAngle(angle);
	}

	public void SetAngleInfo(Vector3 dstDir, Vector3 moveDir, Vector3 forward, Vector3 right, float angle)
	{
		_moveComponent.SetAngleInfo(dstDir, moveDir, forward, right, angle);
	}

	public void SetAngleByDir(float dirX, float dirZ)
	{
		_moveComponent.SetAngleByDir(dirX, dirZ);
	}

	public void RotateByDirAndSpeed(float dirX, float dirZ, float angleSpeed)
	{
		_moveComponent.RotateByDirAndSpeed(dirX, dirZ, angleSpeed);
	}

	public void RotateByDirAndTime(float dirX, float dirZ, float time)
	{
		_moveComponent.RotateByDirAndTime(dirX, dirZ, time);
	}

	protected void AddSkillBehaviour()
	{
		if (null == _skillComponent)
		{
			_skillComponent = new SkillComponent();
		}

		AddBehaviour(_skillComponent);
		RegistInsideEvent(InsideEventType.skillFreezeEnd, OnSkillFreezeEnd);
	}

	/// <summary>
	/// Breaking goes out as an event carrying this role's id in the shared static packer instead of
	/// a direct component call.
	/// </summary>
	public void BreakAllSkill()
	{
		_uintPacker._ui = _id;
		EventManager.Send(EventEnum.breakAllSkill, _uintPacker);
	}
	//技能相关
	public int GetNextSkill(int skillId)
	{
		return _skillComponent.GetNextSkillId(skillId);
	}

	public int GetFirstSkill(int skillId)
	{
		return _skillComponent.GetFirstSkillId(skillId);
	}

#region skill
	/// <summary>
	/// Starts at 0, so the first local skill uid is 1.
	/// </summary>
	private uint _increaseSkillId = 0;
	private uint GetInCreaseSkillId()
	{
		return ++_increaseSkillId;
	}

	protected virtual void OnSkillFreezeEnd(object obj)
	{
		Change2Idle();
    }

	public virtual uint UseSkill(int skillId, float dirX, float dirZ, bool needCheckArea, List<object> paramList)
	{
		var skillUid = GetInCreaseSkillId();
		UseSkill(skillId, skillUid, dirX, dirZ, needCheckArea, paramList);
		return skillUid;
	}

	/// <summary>
	/// An incoming uid above the counter but below the server range moves the counter up, e.g.
	/// counter 5 and uid 9 give counter 9, so the next local uid is 10; a uid at or above
	/// SERVER_SKILL_UID_BEGIN leaves it unchanged. Facing is set from the direction before the
	/// skill starts.
	/// </summary>
	public void UseSkill(int skillId, uint skillUid, float dirX, float dirZ, bool needCheckArea, List<object> paramList)
	{
		if (_increaseSkillId < skillUid && skillUid < SERVER_SKILL_UID_BEGIN)
        {
			_increaseSkillId = skillUid;
		}
		
		SetAngleByDir(dirX, dirZ);
		_skillComponent.UseSkill(_id, skillId, skillUid, needCheckArea, paramList);
	}

	public virtual bool CanUseSkill(int skillId)
	{
		return _skillComponent.CanUseSkill(skillId);
	}

	public void RemoveAllSkill()
	{
		_skillComponent.RemoveAllSkill();
	}

	public virtual bool AddSkill(int skillId)
	{
		return _skillComponent.AddSkill(skillId);
	}

	public virtual bool RemoveSkill(int skillId)
	{
		return _skillComponent.RemoveSkill(skillId);
	}

	public void SetSkillCD(int skillId, float cd)
	{
		_skillComponent.SetSkillCD(skillId, cd);
	}

	public void SetSkillTotalCD(int skillId, float totalCD)
	{
		_skillComponent.SetSkillTotalCD(skillId, totalCD);
	}

	public float GetSkillTotalCD(int skillId)
	{
		return _skillComponent.GetSkillTotalCD(skillId);
	}

	public bool HasSkill(int id)
	{
		return _skillComponent.HasSkill(id);
	}

	public void StopCurSkill()
	{
		_skillComponent.StopCurSkill();
	}

	public bool IsSkilling()
	{
		return _skillComponent.IsSkilling();
	}

	public bool CurSkillCanMove()
	{
		return _skillComponent.CurSkillCanMove();
	}

	public bool CurSkillCanRotate()
	{
		return _skillComponent.CurSkillCanRotate();
	}

	public float GetSkillCD(int skillId)
	{
		return _skillComponent.GetCD(skillId);
	}

	public HashSet<int>.Enumerator GetSkillIdIter()
	{
		return _skillComponent.GetSkillIdIter();
	}
#endregion

#region effect

	protected void AddEffectBehaviour()
	{
		if (null == _effectComponent)
		{
			_effectComponent = new EffectComponent();
		}

		AddBehaviour(_effectComponent);
	}

	public HashSet<int>.Enumerator GetEffectIdMapIter()
	{
		return _effectComponent.GetEffectIdMapIter();
	}

	public void SetEffectEulerAngles(int id, Vector3 eulerAngles)
	{
		_effectComponent.SetEulerAngles(id, eulerAngles);
	}

	/// <summary>
	/// Static maps shared by all roles linking auto-remove timer ids and effect ids in both
	/// directions; Dispose uses the effect-to-timer side to cancel this role's pending timers.
	/// </summary>
	private static Dictionary<int, int> _effectTimeId2EffectIdMap = new Dictionary<int, int>();
	private static Dictionary<int, int> _effectId2TimerIdMap = new Dictionary<int, int>();
	/// <summary>
	/// Caches the flag string built from each config id so repeated calls reuse one string.
	/// </summary>
	private static Dictionary<int, string> _configRoleEffectPath2Flag = new Dictionary<int, string>();
	/// <summary>
	/// A config id of 0 or a missing row returns 0. The flag is per config id, so creating the same
	/// config effect again on this role replaces the earlier one. SfxType 2 means the effect is not
	/// attached; Part scales the height, e.g. Part 1 with ResHeight 2 and scale 1 gives
	/// heightPercent 0.5 and a 1-unit offset.
	/// </summary>
	public int CreateConfigEffect(int configId)
    {
		if (0 == configId)
        {
			return 0;
        }

		var configRoleEffect = ConfigManager.GetConfig<ConfigRoleeffectconfig>(configId);
		if (configRoleEffect == null)
		{
			Log.LogError("ConfigRoleeffectconfig没有这样的id", configId);
			return 0;
		}

		var filePrefix = configRoleEffect.isInChar == 1 ? "prefab/char/" : "sfx/prefabs/";
		var path = filePrefix + configRoleEffect.Sfx;
		if (!_configRoleEffectPath2Flag.ContainsKey(configId))
		{
			_configRoleEffectPath2Flag.Add(configId, "ConfigRoleEffect" + configId);
		}
		var flag = _configRoleEffectPath2Flag[configId];
		var isAttach = 2 != configRoleEffect.SfxType;
		var height = configRoleEffect.Part;
		var time = configRoleEffect.EffectTime;
		return CreateEffectWithFlagAndTime(path, flag, time, isAttach, 0.5f * height);
	}

	//创建特效 并且有自动删除机制
	public int CreateEffectWithFlagAndTime(string path, string flag, float time, bool isAttach, float heightPercent = 0.0f)
	{
		var lastEffectId = GetEffectIdByFlag(flag);
		if (0 != lastEffectId && _effectId2TimerIdMap.ContainsKey(lastEffectId))
        {
			var lastTimerId = _effectId2TimerIdMap[lastEffectId];
			TimerManager.UnRegist(lastTimerId);
			OnEffectTimeOver(lastTimerId);
        }
		
		var effectId = CreateEffect(path);
		if (effectId < 0)
		{
			return effectId;
		}

		SetEffectFlag(effectId, flag);
		if (isAttach)
		{
			// Attached effects get a vertical offset of model height times role scale times
			// heightPercent.
			SetEffectAttach(effectId, "");
			SetEffectPosOffset(effectId, new Vector3(0.0f, RoleBaseData.ResHeight * this.GetScale() * heightPercent, 0.0f));
		}
		// Both maps are written together so either the timer callback or Dispose can find the
		// pair.
		var timerId = TimerManager.Regist(time, OnEffectTimeOver);
		_effectTimeId2EffectIdMap.Add(timerId, effectId);
		_effectId2TimerIdMap.Add(effectId, timerId);
		return effectId;
	}

	/// <summary>
	/// Expects the timer id to be in the map, since the indexer throws otherwise; both entries are
	/// removed before the effect.
	/// </summary>
	private void OnEffectTimeOver(int timerId)
	{
		var effectId = _effectTimeId2EffectIdMap[timerId];
		_effectTimeId2EffectIdMap.Remove(timerId);
		_effectId2TimerIdMap.Remove(effectId);
		RemoveEffect(effectId);
	}

	/// <summary>
	/// Uses the same per-config flag as CreateConfigEffect, so it finds the effect made from that
	/// config id; the config row is fetched but the lookup does not depend on it.
	/// </summary>
	public void RemoveConfigEffect(int configId)
	{
		var configRoleEffect = ConfigManager.GetConfig<ConfigRoleeffectconfig>(configId);
		if (!_configRoleEffectPath2Flag.ContainsKey(configId))
		{
			_configRoleEffectPath2Flag.Add(configId, "ConfigRoleEffect" + configId);
		}
		var flag = _configRoleEffectPath2Flag[configId];
		var effectId = GetEffectIdByFlag(flag);
		if (0 != effectId)
        {
			RemoveEffect(effectId);
        }
	}

	public void SetEffectFlag(int id, string flag)
	{
		_effectComponent.SetEffectFlag(id, flag);
	}

	public void SetEffectScale(int id, float scale)
	{
		_effectComponent.SetScale(id, scale);
	}

	public float GetEffectScale(int id)
    {
		return _effectComponent.GetScale(id);
	}

	/// <summary>
	/// Static counter shared by all roles; each placeholder id is a new negative number (-1, -2,
	/// ...), so they stay distinct from each other and fail the &gt; 0 checks callers use.
	/// </summary>
	private static int _fakeEffectId = 0;
	public int GetEffectIdByFlag(string flag)
	{
		return _effectComponent.GetEffectIdByFlag(flag);
	}

	/// <summary>
	/// With EffectLevel 0 only RoleSelf still gets real effects; every other role gets a
	/// placeholder id and nothing is created.
	/// </summary>
	public int CreateEffect(string path)
	{
		if (SettingModel.EffectLevel == 0 && !(this is RoleSelf))
        {
			return --_fakeEffectId;
        }
		return _effectComponent.CreateEffect(path);
	}

	public void SetEffectAttach(int id, string boneName)
	{
		_effectComponent.SetAttach(id, boneName);
	}

	public void SetEffectFollow(int id, IMoveComponent iMoveComponent = null)
	{
		if (null == iMoveComponent)
		{
			iMoveComponent = _moveComponent;
		}
		_effectComponent.SetFollow(id, iMoveComponent);
	}

	public void SetEffectStand(int id)
	{
		_effectComponent.SetStand(id);
	}

	public void SetEffectPos(int id, Vector3 pos)
	{
		_effectComponent.SetPos(id, pos);
	}

	/// <summary>
	/// Walks indices 9 down to 0; for each index whose bit GetBinaryBitByIndex reports as 1,
	/// CheckPiaoZi gets index + 1 as its code, and the returned flag is threaded into the next
	/// call. Example: if bits 2 and 0 are reported set, codes 3 then 1 are checked in that order.
	/// </summary>
	public virtual bool UpdateHurtHp(int divHp, int hit_type, SkillDamageType damageType, Vector3 dir, SideRoleType attSide, SideRoleType tarSide)
	{
		var binaryBitCount = 10;
		var noShoHit = false;
		while (binaryBitCount-- > 0)
		{
			var bitVal = Util.GetBinaryBitByIndex(hit_type, binaryBitCount);

			if (1 == bitVal)
			{
				noShoHit = CheckPiaoZi(divHp, binaryBitCount + 1, damageType, noShoHit, attSide, tarSide);
			}
		}

		return noShoHit;
	}

	public void SetEffectPosOffset(int id, Vector3 offsetPos)
	{
		_effectComponent.SetPosOffset(id, offsetPos);
	}

	public void RemoveEffect(int id)
	{
		_effectComponent.RemoveEffect(id, 10.0f);
	}

	public void RemoveEffectFlag(string flag)
	{
		_effectComponent.RemoveEffectFlag(flag);
	}

	public void SetSkillIconList(bool update = true) { }
#endregion

#region action
	/// <summary>
	/// The animation-change hook is registered before the component is added, so the manager exists
	/// when InitBehaviours passes it on.
	/// </summary>
	protected void AddActionBehaviour()
	{
		if (null == _actionComponent)
		{
			_actionComponent = new ActionComponent();
		}
		RegistInsideEvent(InsideEventType.onAnimChanged, OnAnimChanged);
		AddBehaviour(_actionComponent);
	}

	public string GetCurAnimatorStateName()
	{
		return _actionComponent.GetCurAnimatorStateName();
	}

	/// <summary>
	/// Skipped while skilling, dead, stunned, frozen, Chuangong or DoubleResting so those states
	/// keep their own animation; a mounted role uses the mount idle state instead.
	/// </summary>
	public virtual void Change2Idle()
    {
		if (IsSkilling() ||
			RoleBaseData.IsDead ||
			RoleBaseData.IsStun ||
			RoleBaseData.IsFreezed ||
			RoleBaseData.IsChuangong ||
			RoleBaseData.IsDoubleResting)
        {
			return;
		}
		
		if (null == _goMount)
		{
			CrossFade("Base Layer.idle", 1.0f, SYNC_POS_INTERVAL);
		}
		else
		{
			CrossFade(_animMount, 1.0f, SYNC_POS_INTERVAL);
		}
	}

	public Dictionary<string, float>.Enumerator GetClipsLengthIter()
	{
		return _actionComponent.GetClipsLengthIter();
	}

	/// <summary>
	/// Null or empty names are ignored, so crossfading to an unset mount state name is a no-op. The
	/// pendant hook always follows the main crossfade with the same state and duration.
	/// </summary>
	public void CrossFade(string stateName, float speed = 1.0f, float duration = 0.1f, bool force = false, float normalizeTime = 0.0f)
    {
		if (string.IsNullOrEmpty(stateName))
        {
            return;
        }
		_actionComponent.CrossFade(stateName, speed, duration, force, normalizeTime);
		PlayPenDantAni(stateName, duration);
	}

	public void Add2CrossFadeQueue(string stateName, float speed = 1.0f, float duration = 0.1f, float normalizeTime = 0f)
	{
		_actionComponent.Add2Queue(stateName, speed, duration, normalizeTime);
	}

	public void PlayActionQueue()
	{
		_actionComponent.PlayQueue();
	}

	public void ClearActionQueue()
	{
		_actionComponent.ClearQueue();
	}
#endregion

#region sound
	protected void AddSoundBehaviour()
	{
		if (null == _soundComponent)
		{
			_soundComponent = new SoundComponent();
		}
		AddBehaviour(_soundComponent);
	}

	public void PlayOneShotSound(string path)
	{
		_soundComponent.PlayOneShot(path);
	}

	public void PlaySound(SoundType soundType, string path)
	{
		_soundComponent.Play(soundType, path);
	}

	public void StopSound(SoundType soundType)
	{
		_soundComponent.Stop(soundType);
	}

	public void SetSoundOpen(bool isOpen)
	{
		if (null == _soundComponent)
		{
			return;
		}
		_soundComponent.SetOpen(isOpen);
	}

	public void SetSoundVolume(float volume)
	{
		if (null == _soundComponent)
		{
			return;
		}
		_soundComponent.SetVolume(volume);
	}

	#endregion

	#region buff

	/// <summary>
	/// Buff data by buff id, and the effect spawned for each buff, so RemoveBuff can undo both.
	/// </summary>
	private Dictionary<int, BuffSync> _buffMap = new Dictionary<int, BuffSync>();
	private Dictionary<int, int> _buffId2EffectIdMap = new Dictionary<int, int>();
	public Dictionary<int, BuffSync>.Enumerator GetBuffEnumerator()
	{
		return _buffMap.GetEnumerator();
	}

	public int GetBuffCount()
	{
		return _buffMap.Count;
	}

	/// <summary>
	/// Maps a buff config Part to the bone its effect attaches to; a Part missing from this table,
	/// such as 3, makes the indexer in AddBuff throw.
	/// </summary>
	private static Dictionary<int, string> _idx2BoneNameMap = new Dictionary<int, string>()
	{
		{0,"" },
		{1,"" },
		{2,"" },
		{4,"Bip001 Head" },
		{5,"Bip001 L Hand" },
		{6,"Bip001 R Hand" },
		{7,"Bip001 L Foot" },
		{8,"Bip001 R Foot" },
		{9,"set Prop1" },
		{10,"Bip001" },
		{11,"set Prop2" },
		{12,"Bip001 Spine1" },
		{13,"zui" },
	};

	/// <summary>
	/// Only the first add of a buff id spawns its effect and applies its scale; later adds just
	/// replace the data, so the scale factor is applied once per buff id. The config row must
	/// exist. Part -1 makes the effect follow the role's position instead of a bone.
	/// </summary>
	public void AddBuff(BuffSync buff)
	{
		var id = buff.buff_id;
		if (!_buffMap.ContainsKey(id))
		{
			_buffMap.Add(id, buff);
			var configBuff = ConfigManager.GetConfig<ConfigBuffconfig>(id);
			if ("" != configBuff.Sfx)
			{
				var effectId = CreateEffect("sfx/prefabs/" + configBuff.Sfx);
                // Only real effect ids are recorded, so placeholder ids never reach
                // _buffId2EffectIdMap.
                if (effectId > 0)
                {
                    if (-1 == configBuff.Part)
                    {
                        SetEffectFollow(effectId, this);
                    }
                    else
                    {
                        SetEffectAttach(effectId, _idx2BoneNameMap[configBuff.Part]);
                    }
                    _buffId2EffectIdMap.Add(id, effectId);
                }
            }

			// Scale multiplies the current size over a 0.3 s tween and RemoveBuff divides it back,
			// e.g. 1.0 with buff scale 1.5 grows to 1.5 and returns to 1.0 on removal.
			if (0 != configBuff.scale)
			{
				SetScale(GetScale() * configBuff.scale, 0.3f);
			}

		}
		else
		{
			_buffMap[id] = buff;
		}
	}

	/// <summary>
	/// Unknown ids are ignored; the effect and the scale change are undone, and a missing config
	/// row only logs.
	/// </summary>
	public void RemoveBuff(int buffId)
	{
		if (!_buffMap.ContainsKey(buffId))
		{
			return;
		}
		_buffMap.Remove(buffId);

		if (_buffId2EffectIdMap.ContainsKey(buffId))
        {
			RemoveEffect(_buffId2EffectIdMap[buffId]);
			_buffId2EffectIdMap.Remove(buffId);
		}

		var configBuff = ConfigManager.GetConfig<ConfigBuffconfig>(buffId);
		if (null != configBuff)
		{
			if (0 != configBuff.scale)
			{
				SetScale(GetScale()/configBuff.scale, 0.3f);
			}
		}
		else
        {
			Log.LogError("没有这样的buff",buffId);
		}
	}

	public void UpdateBuff(BuffSync buff)
	{
		var id = buff.buff_id;
		if (_buffMap.ContainsKey(id))
		{
			_buffMap[id] = buff;
		}
	}

	/// <summary>
	/// A level of -1 matches the buff at any level.
	/// </summary>
	public bool HasBuff(int buffId, int level)
	{
		if (!_buffMap.ContainsKey(buffId))
        {
			return false;
        }

		if (-1 == level)
        {
			return true;
        }

		var buff = _buffMap[buffId];
		return buff.skill_level == level;
	}

	#endregion

	#region display

	protected void AddDisplayComponent()
	{
		if (null == _displayComponent)
		{
			_displayComponent = new DisplayComponent();
		}

		RegistInsideEvent(InsideEventType.onMainModelLoaded, OnMainModelLoaded);
		RegistInsideEvent(InsideEventType.onSubModelLoaded, OnSubModelLoaded);
		AddBehaviour(_displayComponent);
	}

	/// <summary>
	/// Actual visibility is the AND of this flag and the in-view flag, e.g. shown but out of view
	/// stays hidden until SetIsInView(true). Setting the current value again does nothing.
	/// </summary>
	public virtual void SetIsShow(bool isShow)
	{
		if (_isShow == isShow)
		{
			return;
		}

		_isShow = isShow;
		SetVisible(_isShow && _isInView);
	}

	public bool GetIsShow()
	{
		return _isShow;
	}

    public bool GetIsInView()
	{
		return _isInView;
	}

	public void SetIsInView(bool isInView)
    {
		if (_isInView == isInView)
        {
			return;
        }

		_isInView = isInView;
		SetVisible(_isInView&&_isShow);
	}

#region role display
	protected bool _isShow = true;
	protected bool _isInView = true;

#endregion

#region life

#endregion
#region update

#endregion

#endregion

#region mount
	protected string _animMount = "";
	protected string _animMountRun = "";
	private string _mountResPath;
	private string _cachedMountResPath;
	private GameObject _goMount;
	private Transform _tMount;
	/// <summary>
	/// Config id and type of the last AddMount call; -1 means none, reset by Init and RemoveMount.
	/// </summary>
	private int _mountId = -1;
	private int _mountType = -1;

	public string AnimMount
	{
		get
		{
			return _animMount;
		}
	}

	public string AnimMountRun
	{
		get
		{
			return _animMountRun;
		}
	}

	protected Animator _animatorMount;
    /// <summary>
    /// Handler for mount types other than 1 and 2.
    /// </summary>
    public System.Action<int, int> _luaAddMount;

	protected virtual void OnAnimChanged(object obj)
    {
    }

	/// <summary>
	/// Repeating the current id and type pair returns early. The pair is recorded after dispatch
	/// because the path overload calls RemoveMount, which resets it; it is recorded even when a
	/// config lookup fails, so an identical repeat still returns early.
	/// </summary>
	public void AddMount(int configId, int type)
    {
		if (_mountId == configId && _mountType == type)
        {
			return;
        }

		if (1 == type)//1为坐骑
        {
			AddReadMount(configId);
        }
        else if (2 == type)//2为坤
        {
			AddKun(configId);
		}
        else
        {
			if (_luaAddMount != null)
			{
				_luaAddMount(configId, type);
			}
        }

		_mountId = configId;
		_mountType = type;
	}

	/// <summary>
	/// Mount idle and run state names are set before the model exists, so crossfades use them as
	/// soon as InitMount runs; the mount model height is stored on the role data.
	/// </summary>
	private void AddReadMount(int configId)
    {
		var configMount = ConfigManager.GetConfig<ConfigMount>(configId);
		if (null == configMount)
		{
			Log.LogError("不存在这样的mount id: " + configId);
			return;
		}

		_animMount = configMount.rideIdleAnimName;
		_animMountRun = configMount.rideRunAnimName;
		var modelId = configMount.ModelId;
		var configres = ConfigManager.GetConfig<ConfigResmodel>(modelId);
		if (null == configres)
		{
			Log.LogError("不存在这样的模型配置表: " + modelId);
			return;
		}
		var path = "prefab/char/" + configres.ResUrl;
		RoleBaseData.MountResHeight = configres.ResHeight;
		AddMount(path);
	}

	private void AddKun(int configId)
    {
		var kun = ConfigManager.GetConfig<ConfigKun>(configId);
		if (null == kun)
		{
			Log.LogError("不存在这样的mount id: " + configId);
			return;
		}

		_animMount = kun.rideIdleAnimName;
		_animMountRun = kun.rideRunAnimName;
		var modelId = kun.ResModelId2;
		var configres = ConfigManager.GetConfig<ConfigResmodel>(modelId);
		if (null == configres)
		{
			Log.LogError("不存在这样的模型配置表: " + modelId);
			return;
		}
		var path = "prefab/char/" + configres.ResUrl;
		RoleBaseData.MountResHeight = configres.ResHeight;
		AddMount(path);
	}

	private string _defaultMountRes = string.Empty;
	public GameObject GetGoMount()
	{
		return _goMount;
	}

	/// <summary>
	/// Null paths are ignored; any current mount is removed first. A path with no asset falls back
	/// to a default mount model resolved once per role. A hidden role only remembers the path, and
	/// SetVisible(true) calls back in; otherwise a pooled instance is reused or an async load
	/// starts.
	/// </summary>
	public void AddMount(string resPath)
	{
		if (null == resPath)
		{
			return;
		}

		RemoveMount();
		if (false == ResourceManager.HasAssets(resPath))
		{
			// The fallback path is built from a fixed model row on first need and kept for the
			// role's lifetime.
			if (string.Empty == _defaultMountRes)
			{
				var configres = ConfigManager.GetConfig<ConfigResmodel>(103003);
				_defaultMountRes = "prefab/char/" + configres.ResUrl;
			}
			resPath = _defaultMountRes;
		}

		if (null == GetTContainner())
		{
			Log.LogError("没有外部容器，不能添加坐骑!", GetType());
			return;
		}

		//不显示就先缓存
		if (!GetVisible())
		{
			_cachedMountResPath = resPath;
			return;
		}
		// Cleared so a later SetVisible(true) does not load the mount a second time.
		_cachedMountResPath = null;

		_mountResPath = resPath;
		var recycleId = RecycleManager.GetRecycleId(resPath);
		_goMount = RecycleManager.PopGo(recycleId);
		if (null != _goMount)
		{
			_tMount = _goMount.transform;
			InitMount();
			return;
		}

		// The reference is taken before loading; RemoveMount releases it with RemoveRef if no
		// instance was produced, otherwise the instance goes to the pool.
		ResourceManager.AddRef(resPath);
		ResourceManager.LoadAsset(resPath, OnMountLoaded);
	}

	/// <summary>
	/// Stale loads are dropped: if the mount was removed the path is null, and if another mount was
	/// requested the path differs, e.g. loading A then switching to B makes A's callback return.
	/// </summary>
	private void OnMountLoaded(UnityEngine.Object o, string p)
	{
		if (null == _mountResPath)
		{
			return;
		}

		if (p != _mountResPath)
		{
			return;
		}

		_goMount = Object.Instantiate(o) as GameObject;
		_tMount = _goMount.transform;

		InitMount();
	}

	/// <summary>
	/// Called from both mount load paths and from OnMainModelLoaded because either model may arrive
	/// first; it needs the mount, and reparenting also needs the main model. The role goes under
	/// the mount's child named mount, the mount under the container at zero local position and
	/// rotation, and the mount animation matches whether the role is moving.
	/// </summary>
	private void InitMount()
	{
		if (null == _tMount)
		{
			return;
		}

		var goMount = GetGoMount();
		goMount.SetActive(GetVisible());

		var tRole = GetMainT();
		if (null != tRole)
		{
			var tAttach = _tMount.FindChild("mount");
			var tContainner = GetTContainner();
			tRole.SetParent(tAttach, false);
			_tMount.SetParent(tContainner, false);
			_tMount.localPosition = Vector3.zero;
			_tMount.localEulerAngles = Vector3.zero;
			_animatorMount = _goMount.GetComponent<Animator>();
			if (!IsMoving())
			{
				CrossFade(_animMount, 1.0f, 0.0f);
			}
			else
			{
				CrossFade(_animMountRun, 1.0f, 0.0f);
			}
		}
	}

	private string _mountAnimStateName;
	/// <summary>
	/// Skips a repeat of the recorded state name and otherwise plays on layer 0 of the mount
	/// Animator fetched by InitMount, so it needs a loaded mount.
	/// </summary>
	protected void CrossFadeMount(string stateName, float duration = 0.1f, float normalizedTime = 0.0f)
	{
		if (_mountAnimStateName == stateName)
		{
			return;
		}
		_animatorMount.CrossFade(stateName, duration, 0, normalizedTime);
	}

	/// <summary>
	/// Resets the id and type and drops any cached path; with no active mount path nothing else
	/// happens. The role is put back under the container before the mount goes to the pool, and a
	/// load still in flight is released so OnMountLoaded later finds a null path.
	/// </summary>
	public void RemoveMount()
	{
		_mountId = -1;
		_mountType = -1;

		if (null != _cachedMountResPath)
        {
			_cachedMountResPath = null;
        }

		if (null == _mountResPath)
		{
			return;
		}

		var animStateName = GetCurAnimatorStateName();
		// Mount idle switches to base idle only when not moving; mount run switches to base run.
		if (animStateName == _animMount && !_moveComponent.IsMoving())
		{
			CrossFade("Base Layer.idle", 1.0f, 0.0f);
		}
		else if (animStateName == _animMountRun)
		{
			CrossFade("Base Layer.run", 1.0f, 0.0f);
		}

		if (null != _mountResPath)
		{
			if (null != _goMount)
			{
				var tRole = GetMainT();
				if (null != tRole)
				{
					var tContainner = GetTContainner();
					tRole.SetParent(tContainner, false);
				}
				var recycleId = RecycleManager.GetRecycleId(_mountResPath);
				RecycleManager.PushUnityObj(recycleId, _goMount, _mountResPath);
			}
			else
			{
				ResourceManager.RemoveRef(_mountResPath, true);
			}
			_mountResPath = null;
		}

		_mountAnimStateName = null;
		_animatorMount = null;
		_goMount = null;
		_tMount = null;
	}
#endregion

#region model

#region display

	private bool _isVisible = true;
	public bool GetVisible()
	{
		return _displayComponent.GetVisible();
	}

	/// <summary>
	/// Returns early once Dispose has nulled the display component. Becoming visible with a cached
	/// mount path loads that mount; otherwise an existing mount just follows the visibility.
	/// </summary>
	public virtual void SetVisible(bool isVisible)
	{
		if (_displayComponent == null)
		{
			return;
		}

		_displayComponent.SetVisible(isVisible, false);
		if (null != _cachedMountResPath && isVisible != false)
        {
			AddMount(_cachedMountResPath);
		}
		else
		{
			var goMount = GetGoMount();
			if (null != goMount)
			{
				goMount.SetActive(isVisible);
			}
		}
	}

	public virtual void LoadModels()
	{

	}

	/// <summary>
	/// The path defaults to the role data url. If that asset is missing, a fallback is picked by
	/// role type, players through their career model row. The final existence check means nothing
	/// loads when the fallback is missing too.
	/// </summary>
	public void LoadMainModel(string path = null)
	{
		if (null == path)
        {
			path = _roleBaseData._url;
		}

        if (null != path)
		{
			if (false == ResourceManager.HasAssets(path))
			{
				if (this is RolePlayerBase)
				{
					var configCareer = ConfigManager.GetConfig<ConfigCareerconfig>(_roleBaseData._templateId);
					if (null != configCareer)
					{
						var configRes = ConfigManager.GetConfig<ConfigResmodel>(configCareer.ModelId);
						if (null != configRes)
						{
							path = "prefab/char/" + configRes.ResUrl;
						}
					}
				}
				else if (this is RoleMonster)
				{
					path = "prefab/char/monster500501";
				}
				else if (this is RoleNpc)
				{
					path = "prefab/char/hero402";
				}
				else if (this is RolePet)
				{
					path = "prefab/char/b_pet001";
				}
				else if (this is RoleTrump)
				{
					path = "prefab/char/fabao1";
				}
			}

			if (ResourceManager.HasAssets(path))
			{
				_displayComponent.LoadMainModel(path);
			}
		}
	}

	public void SetMainModelShader(string shaderName)
	{
		_displayComponent.SetMainModelShader(shaderName);
	}

	public bool SetSubModelShader(string uName, string path, string shaderName)
	{
		return _displayComponent.SetSubModelShader(uName, path, shaderName);
	}

	public string GetMainModelShaderName()
	{
		return _displayComponent.GetMainModelShaderName();
	}

	public string GetSubModelShaderName(string uName, string path)
	{
		return _displayComponent.GetSubModelShaderName(uName, path);
	}

	public void SetMainModelShaderColor(string propName, Color color)
	{
		_displayComponent.SetMainModelShaderColor(propName, color);
	}

	public bool SetSubModelShaderColor(string uName, string path, string propName, Color color)
	{
		return _displayComponent.SetSubModelShaderColor(uName, path, propName, color);
	}

	public void SetMainModelShaderInt(string propName, int i)
	{
		_displayComponent.SetMainModelShaderInt(propName, i);
	}

	public bool SetSubModelShaderInt(string uName, string path, string propName, int i)
	{
		return _displayComponent.SetSubModelShaderInt(uName, path, propName, i);
	}

	public void SetMainModelShaderTex(string propName, Texture tex)
	{
		_displayComponent.SetMainModelShaderTex(propName, tex);
	}

	public bool SetSubModelShaderTex(string uName, string path, string propName, Texture tex)
	{
		return _displayComponent.SetSubModelShaderTex(uName, path, propName, tex);
	}

	public void SetMainModelShaderFloat(string propName, float f)
	{
		_displayComponent.SetMainModelShaderFloat(propName, f);
	}

	public bool SetSubModelShaderFloat(string uName, string path, string propName, float f)
	{
		return _displayComponent.SetSubModelShaderFloat(uName, path, propName, f);
	}

	public void AddSubModel(string uName, string path, string boneName = "", Vector3 pos = default(Vector3), Vector3 eulerAngles = default(Vector3), float scale = 1.0f)
	{
		_displayComponent.AddSubModel(uName, path, boneName, pos, eulerAngles, scale);
	}

	public void RemoveSubModel(string uName)
	{
		_displayComponent.RemoveSubModel(uName);
	}

	/// <summary>
	/// Payload layout is [uName, GameObject].
	/// </summary>
	private void OnSubModelLoaded(object obj)
	{
		var objList = obj as List<object>;
		var uName = objList[0] as string;
		var go = objList[1] as GameObject;
		OnSubModelLoaded(uName, go);
	}

	protected virtual void OnSubModelLoaded(string uName, GameObject go)
	{

	}

	private GameObject GetMainGo()
	{
		return _displayComponent.GetMainGo();
	}

	public Transform GetMainT()
	{
		return _displayComponent.GetMainT();
	}

	private GameObject GetGoContainner()
	{
		return _displayComponent.GetGoContainner();
	}

	public Transform GetTContainner()
	{
		return _displayComponent.GetTContainner();
	}

	private GameObject GetGoControl()
	{
		return _displayComponent.GetGoControl();
	}

	private Transform GetTControl()
	{
		return _displayComponent.GetTControl();
	}

	protected void InitContainner()
	{
		_displayComponent.InitContainner();
	}

	/// <summary>
	/// The cached GameObject and Transform are the control object from the display component. The
	/// layer is reapplied with force because the hierarchy is new. The capsule is sized from the
	/// model row, falling back to width 1 and height 2 when the row is missing or a field is 0,
	/// e.g. ResWidth 0 and ResHeight 3 give radius 1, height 3 and center y 1.5.
	/// </summary>
	protected virtual void OnMainModelLoaded(object obj)
	{
		_go = GetGoControl();
		_t = GetTControl();
		SetLayer(_layer, true);
		//设置CharMonoHelper
		var charMonoHelper = CharMonoHelper.Get(_go);
		charMonoHelper.uid = _id;

		//设置碰撞体
		var capsuleCollider = _go.GetComponent<CapsuleCollider>();
		if (null == capsuleCollider)
		{
			capsuleCollider = _go.AddComponent<CapsuleCollider>();
		}

		var configRes =  ConfigManager.GetConfig<ConfigResmodel>(this.RoleBaseData.ResId);
		var configWidth = 1.0f;
		var configHeight = 2.0f;
		if (null != configRes)
		{
			if (0.0f != configRes.ResWidth)
			{
				configWidth = configRes.ResWidth;
			}
			if (0.0f != configRes.ResHeight)
			{
				configHeight = configRes.ResHeight;
			}
		}
		capsuleCollider.radius = configWidth;
		capsuleCollider.height = configHeight;
		capsuleCollider.center = new Vector3(0.0f, configHeight / 2.0f, 0.0f);
		InitMount();
	}

	private int _layer = 9;
	/// <summary>
	/// The layer is stored even when no GameObject exists yet, so the forced call in
	/// OnMainModelLoaded applies it later. Inactive children are included, and the scratch list is
	/// static and shared.
	/// </summary>
	protected void SetLayer(int layer, bool force = false)
	{
		if (!force)
		{
			if (_layer == layer)
			{
				return;
			}
		}

		_layer = layer;
		if (null == _go)
		{
			return;
		}
		_go.GetComponentsInChildren<Transform>(true, _tmpTransformList);
		for (int i = 0; i < _tmpTransformList.Count; ++i)
		{
			_tmpTransformList[i].gameObject.layer = _layer;
		}
	}

	/// <summary>
	/// Static scratch lists shared by all roles, filled and used within a single call.
	/// </summary>
	private static List<Transform> _tmpTransformList = new List<Transform>();
	private static List<object> _tmpObjList = new List<object>();
	public void SetScale(float scale, float tweenDuration = 0.0f)
	{
		_displayComponent.SetScale(scale, tweenDuration);
	}

	public float GetScale()
	{
		return _displayComponent.GetScale();
	}

	public virtual float GetSkillCost(int skillId)
    {
		var configSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
		if (null != configSkill)
		{
			return configSkill.CostValue;
		}

		return 0.0f;
	}
#endregion
#endregion model

	private void RegistCallBack(CallBackType eventEnum, System.Action<object> callback)
	{
		var eventId = (int)eventEnum;
		if (!_callBackAllDic.ContainsKey(eventId))
		{
			_callBackAllDic.Add(eventId, new HashSet<System.Action<object>>());
		}

		var callbackSet = _callBackAllDic[eventId];
		if (callbackSet.Contains(callback))
		{
			return;
		}
		callbackSet.Add(callback);
	}

	private void UnRegistCallBack(CallBackType eventEnum, System.Action<object> callback)
	{
		var eventId = (int)eventEnum;
		if (!_callBackAllDic.ContainsKey(eventId))
		{
			return;
		}

		var callbackSet = _callBackAllDic[eventId];
		callbackSet.Remove(callback);
	}

	private Dictionary<int, List<System.Action<object>>> _tmpCallbackMap = new Dictionary<int, List<System.Action<object>>>();
	/// <summary>
	/// The set is copied into a per-event list before invoking (see the comment below), so
	/// callbacks may register or unregister without breaking the loop. Null entries are logged and
	/// skipped, and the list is cleared afterwards.
	/// </summary>
	private void ExeCallBack(CallBackType eventEnum, object obj)
	{
		var eventId = (int)eventEnum;
		if (!_callBackAllDic.ContainsKey(eventId))
		{
			return;
		}

		if (!_tmpCallbackMap.ContainsKey(eventId))
		{
			_tmpCallbackMap.Add(eventId, new List<System.Action<object>>());
		}

		var eventCallback = _callBackAllDic[eventId];
		var tmpCallbackList = _tmpCallbackMap[eventId];
		var iter = eventCallback.GetEnumerator();//迭代过程中可能会修改，先缓存再执行
		while (iter.MoveNext())
		{
			tmpCallbackList.Add(iter.Current);
		}
		for (int i = 0; i < tmpCallbackList.Count; ++i)
		{
			var action = tmpCallbackList[i];
			if (null == action)
			{
				Log.LogError("null == callback: " + eventEnum);
				continue;
			}
		 	tmpCallbackList[i](obj);
		}

		tmpCallbackList.Clear();
	}

	public void AddBehitCallBack(System.Action<object> callBack)
	{
		RegistCallBack(CallBackType.behHitCallBack, callBack);
	}

	public void DelBehitCallBack(System.Action<object> callBack)
	{
		UnRegistCallBack(CallBackType.behHitCallBack, callBack);
	}

	protected void BehitCallBack()
	{
		ExeCallBack(CallBackType.behHitCallBack, this);
	}

	/// <summary>
	/// Data is applied first, then field listeners are attached, then SetRoleState runs, which may
	/// call OnDead or OnRelife.
	/// </summary>
	public virtual void InitData(SyncObject syncData)
	{
		_roleBaseData.InitSyncData(syncData);
		AddFieldEvent();
		SetRoleState();
	}

	protected virtual void AddFieldEvent()
	{
	}

	protected virtual void RemoveFieldEvent()
	{
	}


	/// <summary>
	/// Last position and real time sent by TrySyncSkillMovePos, used for its time and distance
	/// throttles.
	/// </summary>
	protected Vector3 _lastSyncPos;
	private float _lastSyncPosTime;
	public virtual void Update()
	{
		if (null != _updateBehaviourList)
		{
			for (int i=0;i< _updateBehaviourList.Count;++i)
			{
				_updateBehaviourList[i].Update();
			}
		}
	}

	public virtual void LateUpdate()
	{
		if (null != _lateUpdateBehaviourList)
		{
			for (int i = 0; i < _lateUpdateBehaviourList.Count; ++i)
			{
				_lateUpdateBehaviourList[i].LateUpdate();
			}
		}
	}

	private string _dyeTexPath;
	/// <summary>
	/// The mount is removed and the shader defaults restored while the components still exist,
	/// since both use them. Hit timers and this role's auto-remove effect timers are cancelled so
	/// none fires after disposal. Buffs are removed through RemoveBuff before the components are
	/// disposed and nulled, then the event manager returns to its pool and the dye texture
	/// reference is released.
	/// </summary>
	public virtual void Dispose()
	{
		_id = 0;
		_luaAddMount = null;

		RemoveMount();
		SetShaderPropsByConfigData(null, _defaultShaderPorpMap[""]);
		if (0 != _hitedShaderId)
        {
            TimerManager.UnRegist(_hitedShaderId);
			_hitedShaderId = 0;
		}
		if (0 != _hitedEffectTimerId)
		{
			TimerManager.UnRegist(_hitedEffectTimerId);
			_hitedEffectTimerId = 0;
		}

		if (null != _effectComponent)
		{
			var iter = GetEffectIdMapIter();
			while (iter.MoveNext())
			{
				var effectId = iter.Current;
				// Entries leave both static maps so OnEffectTimeOver never runs for this role's
				// effects.
				if (_effectId2TimerIdMap.ContainsKey(effectId))
                {
					var timerId = _effectId2TimerIdMap[effectId];
					TimerManager.UnRegist(timerId);
					_effectId2TimerIdMap.Remove(effectId);
					_effectTimeId2EffectIdMap.Remove(timerId);
				}
			}
		}
		
		_tmpTypeMap.Clear();
		_isDispose = true;
		RemoveFieldEvent();
		if (null != _roleBaseData)
		{
			_roleBaseData.Dispose();
		}

		if (0 != _buffMap.Count)
        {
			var iter = _buffMap.GetEnumerator();
			while (iter.MoveNext())
            {
				// The values are copied first because RemoveBuff removes entries from _buffMap.
				_tmpObjList.Add(iter.Current.Value);
			}

			for (int i = 0; i < _tmpObjList.Count; ++i)
            {
				RemoveBuff((_tmpObjList[i] as BuffSync).buff_id);
			}
			_tmpObjList.Clear();
			_buffMap.Clear();
		}

		if (null != _behaviourMap && 0 != _behaviourMap.Count)
		{
			if (null != _updateBehaviourList)
			{
				_updateBehaviourList.Clear();
			}

			if (null != _lateUpdateBehaviourList)
			{
				_lateUpdateBehaviourList.Clear();
			}

			var iter = _behaviourMap.GetEnumerator();
			while (iter.MoveNext())
			{
				var behaviour = iter.Current;
				behaviour.Dispose();
			}
			_behaviourMap.Clear();
			if (null != _actionComponent)
			{
				_actionComponent = null;
			}
			if (null != _displayComponent)
			{
				_displayComponent = null;
			}
			if (null != _effectComponent)
			{
				_effectComponent = null;
			}
			if (null != _moveComponent)
			{
				_moveComponent = null;
			}
			if (null != _skillComponent)
			{
				_skillComponent = null;
			}
			if (null != _soundComponent)
			{
				_soundComponent = null;
			}
		}

		if (null != _insideEventManager)
		{
			_insideEventManager.Dispose();
			RecycleManager.PushObj(_insideEventManayerRecycleId, _insideEventManager, 120f);
			_insideEventManager = null;
		}

		if(null != _dyeTexPath)
        {
			ResourceManager.RemoveRef(_dyeTexPath, true);
			_dyeTexPath = null;
		}
	}

	/// <summary>
	/// An id of 0 means no target and returns null without a lookup.
	/// </summary>
	public RoleBase GetTargetRole(uint targetId)
	{
		if (targetId == 0)
		{
			return null;
		}
		return ControlManager.Get<RoleControl>().GetRole<RoleBase>(targetId);
	}
		
	//头顶飘字
	public bool CheckPiaoZi(int divHpNum, int hit_type, SkillDamageType damageType, bool noShoHit, SideRoleType attSide, SideRoleType tarSide)
	{
		noShoHit = SkillUtil.CheckPiaoZi(this, divHpNum, hit_type, damageType, noShoHit, attSide, tarSide);
		return noShoHit;
	}

	//血量相关
	public virtual void HpUpdate()
	{
		EventManager.Send(EventEnum.onCharHpUpdate, this);
	}

	public virtual void EnergyUpdate(object data)//客户端暂时默认怒气公式值，不需要给怒气数值
	{
		EventManager.Send(EventEnum.onCharEnergyUpdate, this);
	}

	protected void AbosorbUpdate()
	{
	}

	/// <summary>
	/// Bits 0 to 4 and 8 to 13 of fight_state map to flags, bits 5 to 7 are not read. Each setter
	/// returns early when its flag is unchanged, so reapplying the same state sends no events.
	/// </summary>
	protected virtual void OnBuffStateChange()
	{
		var fight_state = RoleBaseData.fight_state;
		var isStun = Util.GetBinaryBitByIndex(fight_state, 0) == 1;
		var isTaunted = Util.GetBinaryBitByIndex(fight_state, 1) == 1;
		var isSlient = Util.GetBinaryBitByIndex(fight_state, 2) == 1;
		var isFix = Util.GetBinaryBitByIndex(fight_state, 3) == 1;
		var isFreeze = Util.GetBinaryBitByIndex(fight_state, 4) == 1;
		var ctrlImmune = Util.GetBinaryBitByIndex(fight_state, 8) == 1;
		var isUnSelected = Util.GetBinaryBitByIndex(fight_state, 9) == 1;
		var reflectDamage = Util.GetBinaryBitByIndex(fight_state, 10) == 1;
		var isExiled = Util.GetBinaryBitByIndex(fight_state, 11) == 1;
		var isOnlyNormalAttack = Util.GetBinaryBitByIndex(fight_state, 12) == 1;
		var isStealth = Util.GetBinaryBitByIndex(fight_state, 13) == 1;
		SetStunState(isStun);
		SetTauntState(isTaunted);
		SetSilentState(isSlient);
		SetFixedState(isFix);
		SetFreezedState(isFreeze);
		SetCtrlImmuneState(ctrlImmune);
		SetUnSelectedState(isUnSelected);
		SetReflectDamageState(reflectDamage);
		SetExiledState(isExiled);
		SetOnlyNormalAttack(isOnlyNormalAttack);
		SetStealthState(isStealth);
	}

	private void SetCtrlImmuneState(bool value)
    {
		if (_roleBaseData.IsCtrlImmune == value)
        {
			return;
        }
		_roleBaseData.IsCtrlImmune = value;
    }

	private void SetReflectDamageState(bool value)
    {

		if (_roleBaseData.IsReflectDamage == value)
        {
			return;
        }
		_roleBaseData.IsReflectDamage = value;
	}

	private void SetOnlyNormalAttack(bool value)
    {
		if (_roleBaseData.IsOnlyNormalAttack == value)
        {
			return;
        }
		_roleBaseData.IsOnlyNormalAttack = value;
	}

	/// <summary>
	/// Skipped when the main role or its data is missing; both side values are computed from this
	/// role's own data.
	/// </summary>
	private void CheckFixPiaozi(SkillPiaoZi_Code code)
    {
		if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null)
		{
			return;
		}
		CheckPiaoZi(0, (int)code, SkillDamageType.HP, false,
			SkillUtil.GetSideValue(this.RoleBaseData._id, this.RoleBaseData), SkillUtil.GetSideValue(this.RoleBaseData._id, this.RoleBaseData));
	}
	
	/// <summary>
	/// An entity_state of 2 counts as dead; only a change runs the hooks, and the move flags are
	/// updated before OnDead or OnRelife.
	/// </summary>
	protected void SetRoleState()
	{
		var isDead = RoleBaseData.entity_state == 2;

		//只处理尸体复活以后的复活状态改变
		if (isDead != RoleBaseData.IsDead)
		{
			RoleBaseData.IsDead = isDead;
			UpdateMoveAndRotateState();
			if (!isDead)
			{
				OnRelife();
			}
			else
			{
				OnDead();
			}
		}
	}

	protected virtual void OnRelife()
	{
		CrossFade("Base Layer.idle", 1.0f, SYNC_POS_INTERVAL);
	}

	/// <summary>
	/// The die variant is picked from the states present: die_1 gives index 1 and die_2 index 3.
	/// With neither, both are 0 and plain die plays; with both, Random.Range(1, 3) on ints yields 1
	/// or 2. Variant 1 turns by a random yaw, slides back clipped to walkable ground over 0.7 s,
	/// then flies a second leg after arriving; variant 2 makes one 0.3 s slide with speed decay.
	/// </summary>
	public virtual void OnDead()
	{
		var resId = RoleBaseData.ResId;
		var configRes = ConfigManager.GetConfig<ConfigResmodel>(resId);
		if ((null != configRes) && ("" != configRes.DeadSound))
		{
			PlaySound(SoundType.normal, configRes.DeadSound);
		}

		_tmpUintPacker._ui = _id;
		EventManager.Send(EventEnum.onRoleDead, _tmpUintPacker);
		StopMove();
		
		
		var hasStateIndex1 = 0;
		var hasStateIndex2 = 0;
		if (HasAnimState("Base Layer.die_1"))
			hasStateIndex1 = 1;
		if (HasAnimState("Base Layer.die_2"))
			hasStateIndex2 = 3;

		if (hasStateIndex1 == hasStateIndex2)
		{
			CrossFade("Base Layer.die", 1.0f, SYNC_POS_INTERVAL);
		}
		else
		{
			var deadType = UnityEngine.Random.Range(hasStateIndex1, hasStateIndex2);
			if (1 == deadType)
			{
				//偏移方向
				var deathAngleOffsetConfigId = 630001;
                var angleOffsetMax = (float)ConfigManager.GetConfig<ConfigConstconfig>(deathAngleOffsetConfigId).ConstValue;
				var angleOffset = UnityEngine.Random.Range(-angleOffsetMax, angleOffsetMax);
				SetAngle(GetAngle() + angleOffset);
				
				
				//先后移一段距离
				var constDistance1 = (float)ConfigManager.GetConfig<ConfigConstconfig>(630002).ConstValue;
				var constDistance2 = (float)ConfigManager.GetConfig<ConfigConstconfig>(630003).ConstValue;
				var distance = UnityEngine.Random.Range(constDistance1, constDistance2);
				var pos = GetPos();
				// Subtracting the destination direction pushes the body backwards along its
				// facing.
				var dstPos = pos - distance * GetDstDir();
				_sceneControl.GetLastWalkableInLine(pos, dstPos, out dstPos);
				MoveByPosAndTime(dstPos.x, dstPos.z, 0.7f, 0.01f);
				// Runs once on arrival; the second leg is a configured base plus half the draw
				// above the minimum, e.g. minimum 1, draw 2 and base 0.5 give 0.5 + 0.5 = 1.0.
				AddMoveResultCallback((id, moveResult) =>
				{
					if (moveResult != MoveResult.isArrived)
                    {
						return;
                    }

					//再飞剩下的距离
					distance = (float) ConfigManager.GetConfig<ConfigConstconfig>(630004).ConstValue + (distance - constDistance1) / 2.0f;
					pos = GetPos();
					dstPos = pos - distance * GetDstDir();
					_sceneControl.GetLastWalkableInLine(pos, dstPos, out dstPos);
					MoveByPosAndTime(dstPos.x, dstPos.z,(float) ConfigManager.GetConfig<ConfigConstconfig>(630005).ConstValue, 0.01f);
					SetSpeedDecay(distance / (float) ConfigManager.GetConfig<ConfigConstconfig>(630006).ConstValue);

				});
				CrossFade("Base Layer.die_1", 1.0f, SYNC_POS_INTERVAL);
			}
			else if (2 == deadType)
			{
				//偏移方向
				var deathAngleOffsetConfigId = 631001;
				var angleOffsetMax = (float)ConfigManager.GetConfig<ConfigConstconfig>(deathAngleOffsetConfigId).ConstValue;
				var angleOffset = UnityEngine.Random.Range(-angleOffsetMax, angleOffsetMax);
				SetAngle(GetAngle() + angleOffset);
                //后移
                var constDistance1 = (float)ConfigManager.GetConfig<ConfigConstconfig>(631002).ConstValue;
                var constDistance2 = (float)ConfigManager.GetConfig<ConfigConstconfig>(631003).ConstValue;
                var distance = UnityEngine.Random.Range(constDistance1, constDistance2);
                var pos = GetPos();
                var dstPos = pos - distance * GetDstDir();
                _sceneControl.GetLastWalkableInLine(pos, dstPos, out dstPos);
                MoveByPosAndTime(dstPos.x, dstPos.z, 0.3f, 0.01f);
				SetSpeedDecay(distance / (float) ConfigManager.GetConfig<ConfigConstconfig>(631004).ConstValue);
				CrossFade("Base Layer.die_2", 1.0f, SYNC_POS_INTERVAL);
			}
		}
	}

	public void SetSpeedDecay(float decay)
    {
		_moveComponent.SetSpeedDecay(decay);
	}

	public void SetMoveSpeed(float speed)
    {
		_moveComponent.SetSpeed(speed);
    }

	public bool HasAnimState(string stateName)
	{
		return _actionComponent.HasAnimState(stateName);
	}

	protected virtual void UpdateRoleSide()
	{
		EventManager.Send(EventEnum.OnCampChange, this);
	}

	protected void UpdateUsingTitle()
    {
		EventManager.Send(EventEnum.OnPlayerTitleUpdate, this);
    }

	public void TriggerKeyFrame(int idx)
    {
    }

	/// <summary>
	/// Static payload layout [attacker id, attacker skill uid, skill id, sub-skill id, track id,
	/// this role id, [x, z, angle]], overwritten on every call by any role.
	/// </summary>
	private static List<object> _tmpHitedTrackList = new List<object>() { new UintPacker(), new UintPacker(), new IntPacker(), new IntPacker(), new IntPacker(), new UintPacker()
		, new List<object>() { new FloatPacker(), new FloatPacker(), new FloatPacker() } };
	public void SetHitedTrack(uint attackId, uint attackSkillUid, int attackSkillId, int attackSubSkillId, int hitedTrackId, float posX, float posZ, float angle)
    {
		(_tmpHitedTrackList[0] as UintPacker)._ui = attackId;
		(_tmpHitedTrackList[1] as UintPacker)._ui = attackSkillUid;
		(_tmpHitedTrackList[2] as IntPacker)._i = attackSkillId;
		(_tmpHitedTrackList[3] as IntPacker)._i = attackSubSkillId;
		(_tmpHitedTrackList[4] as IntPacker)._i = hitedTrackId;
		(_tmpHitedTrackList[5] as UintPacker)._ui = _id;
		var tmpList = _tmpHitedTrackList[6] as List<object>;
		(tmpList[0] as FloatPacker)._f = posX;
		(tmpList[1] as FloatPacker)._f = posZ;
		(tmpList[2] as FloatPacker)._f = angle;
		EventManager.Send(EventEnum.beginHitedTrack, _tmpHitedTrackList);
	}

	private int _hitedTrackId;
	/// <summary>
	/// Track id 0 means not tracked. Only a change of tracked state passes the early return, e.g. 0
	/// to 5 sets the flag, sends the event and blocks movement; 5 to 7 returns early and keeps 5; 5
	/// to 0 clears it, goes idle and sends the event.
	/// </summary>
	public void SetHitedTrackId(int hitedTrackId)
	{
		var isSwitch = _hitedTrackId != hitedTrackId;//判断是不是切换
		var newIsHited = hitedTrackId != 0;
		if (_roleBaseData.IsHitedTrack == newIsHited)
        {
			return;
        }

		_roleBaseData.IsHitedTrack = newIsHited;
		_hitedTrackId = hitedTrackId;
		if (isSwitch)
        {
			if (!newIsHited)
			{
				Change2Idle();
			}
			_uintPacker._ui = _id;
			EventManager.Send(EventEnum.onHitedTrackStateChanged, _uintPacker);
		}
		UpdateMoveAndRotateState();
	}

	/// <summary>
	/// Stun stops movement and the current skill, raises the pause count, shows the text and plays
	/// idle; release lowers the count. The early return keeps every raise matched by one lowering.
	/// </summary>
	private void SetStunState(bool value)
	{
		if (_roleBaseData.IsStun == value)
		{
			return;
		}
		_roleBaseData.IsStun = value;
		UpdateMoveAndRotateState();
		if (value)
		{
			StopMove();
			StopCurSkill();
			AddPauseMoveTimes();
			CheckFixPiaozi(SkillPiaoZi_Code.CODE_YUN_XUAN_21);
			CrossFade("Base Layer.idle");
		}
		else
		{
			ReducePauseMoveTimes();
		}
		_tmpUintPacker._ui = _id;
		EventManager.Send(EventEnum.onStunStateChanged, _tmpUintPacker);
	}

	/// <summary>
	/// When taunt ends, BeTaunted(0) tells the subclass there is no taunting source.
	/// </summary>
	private void SetTauntState(bool value)
	{
		if (_roleBaseData.IsTaunt == value)
		{
			return;
		}
		_roleBaseData.IsTaunt = value;
		if (value)
		{
			CheckFixPiaozi(SkillPiaoZi_Code.CODE_CHAO_FEN_22);
		}
		else
		{
			BeTaunted(0);
		}
		_tmpUintPacker._ui = _id;
		EventManager.Send(EventEnum.onTauntStateChanged, _tmpUintPacker);
	}

	/// <summary>
	/// Silence stops movement and the current skill but does not change the move flags, so the role
	/// can move again right away.
	/// </summary>
	private void SetSilentState(bool value)
	{
		if (_roleBaseData.IsSilent == value)
		{
			return;
		}
		_roleBaseData.IsSilent = value;
		if (value)
		{
			StopMove();
			StopCurSkill();
			CheckFixPiaozi(SkillPiaoZi_Code.CODE_CHENMO_23);
		}
		_tmpUintPacker._ui = _id;
		EventManager.Send(EventEnum.onSilentStateChanged, _tmpUintPacker);
	}

	private void SetUnSelectedState(bool value)
	{
		if (_roleBaseData.IsUnSelect == value)
		{
			return;
		}
		_roleBaseData.IsUnSelect = value;
	}

	private void SetFixedState(bool value)
	{
		if (_roleBaseData.IsFixed == value)
		{
			return;
		}
		_roleBaseData.IsFixed = value;
		UpdateMoveAndRotateState();
		if (value)
		{
			AddPauseMoveTimes();
			CheckFixPiaozi(SkillPiaoZi_Code.CODE_DINGSHEN_24);
		}
		else
		{
			ReducePauseMoveTimes();
		}
		_tmpUintPacker._ui = _id;
		EventManager.Send(EventEnum.onFixedStateChanged, _tmpUintPacker);
	}

	/// <summary>
	/// On release the run state plays if waypoints remain, otherwise idle.
	/// </summary>
	private void SetFreezedState(bool value)
	{
		if (_roleBaseData.IsFreezed == value)
		{
			return;
		}
		_roleBaseData.IsFreezed = value;
		UpdateMoveAndRotateState();
		if (value)
		{
			StopMove();
			AddPauseMoveTimes();
		}
		else
		{
			ReducePauseMoveTimes();
			if (GetMovePointCount() > 0)
			{
				CrossFade("Base Layer.run", 1.0f, SYNC_POS_INTERVAL);
			}
			else
			{
				CrossFade("Base Layer.idle", 1.0f, SYNC_POS_INTERVAL);
			}
		}
		_tmpUintPacker._ui = _id;
		EventManager.Send(EventEnum.onFreezeStateChanged, _tmpUintPacker);
	}

	private void SetExiledState(bool value)
	{
		if (_roleBaseData.IsExiled == value)
		{
			return;
		}
		_roleBaseData.IsExiled = value;
		if (value)
		{
			CheckFixPiaozi(SkillPiaoZi_Code.CODE_JINGONG_26);
		}
	}

	private void SetStealthState(bool value)
	{
		if (_roleBaseData.IsStealth == value)
		{
			return;
		}
		_roleBaseData.IsStealth = value;
	}

    public virtual void BeTaunted(uint uid)
    {
	}

	private Point3 _tmpP3 = new Point3();
	/// <summary>
	/// Uses real time, so time scale does not affect the 0.1 s throttle; force skips only the time
	/// check. A send also needs an XZ squared distance above 0.0001 (0.01 units), e.g. from (0, 0)
	/// to (0.005, 0.005) gives 0.00005 and sends nothing, though the timestamp is still updated.
	/// </summary>
	public void TrySyncSkillMovePos(uint skillCastRoleId,int skillId, int subSkillId,  uint skillUid, bool force = false)
	{

		var time = Time.realtimeSinceStartup;
		if (force
			||
			(time - _lastSyncPosTime >= SYNC_POS_INTERVAL))
		{
			_lastSyncPosTime = time;
			var pos = GetPos();
			if (Vector3Extension.XZSqrMagnitude(
				_lastSyncPos.x,
				_lastSyncPos.z,
				pos.x,
				pos.z) > 0.0001f)
			{
				_lastSyncPos = pos;
				_tmpP3.x = pos.x;
				_tmpP3.y = pos.y;
				_tmpP3.z = pos.z;
				_roleModel.MsgRequestSkillMove(skillCastRoleId, _id, skillId, subSkillId, _tmpP3, skillUid);
			}
		}
	}

	protected virtual void CheckCurDyeChange()
    {

    }

	protected virtual void CheckCurUsingFashionChange(object obj)
	{

	}

	protected virtual void CheckObserver()
    {

    }

	protected void AddOneBuff(object key, object value)
	{
		var buff = value as BuffSync;
        AddBuff(buff);
    }

	protected void RemoveOneBuff(object key, object value)
    {
		var buff = value as BuffSync;
		RemoveBuff(buff.buff_id);
	}

	protected void UpdateOneBuff(object key, object value)
    {
		UpdateBuff(value as BuffSync);
	}

	public virtual void OnClick()
    {
	}

	public void SetGuise(bool _isShow, bool force = false)
    {

	}

	protected virtual void SetRestEffect(bool show)
	{

	}

	protected bool _isShowName = true;
	/// <summary>
	/// force resends the event even when the value is unchanged; each send allocates a new array
	/// [role, flag].
	/// </summary>
	public void SetShowName(bool isShowName, bool _force = false)
    {
        if (_isShowName == isShowName && !_force)
        {
			return;
        }

		_isShowName = isShowName;
		EventManager.Send(EventEnum.hideRoleName, new object[] { this ,_isShowName });
	}

	public virtual void PlayPenDantAni(string stateName, float transitionDuration)
    {

	}

	protected void DoChangeDye(DyeData curDyedata, int modelId)
	{
		
	}

	/// <summary>
	/// A holy id of 0 leaves the models as they are.
	/// </summary>
	protected void DoChangeHolyEquipModel(int holyId)
	{
		if (0 != holyId)
		{
			LoadModels();
		}
	}

	private static ColorHSV _tmpColorHSV = new ColorHSV();
	private static ColorHSV _tmpWearHSV = new ColorHSV();
	/// <summary>
	/// The models are reloaded when the fashion's model differs from modelId. Red HSV comes from
	/// the player's hair data, blue and green from dye rows 0 and 1, columns 3 to 5 of the clothes
	/// config, which must exist. Dye is on when red or blue is non-default and the colour texture
	/// exists; with no model-to-fashion row hasPic stays true and resPath stays empty, so the dye
	/// shader is used but no texture is loaded.
	/// </summary>
	protected void DoChangeFashion(UsingFashionData usingFashionData, int modelId)
	{
		if (null == usingFashionData)
        {
			return;
        }

		var fashionId = usingFashionData.fashion_id;
		var configFashionDress = ConfigManager.GetConfig<ConfigFashiondress>(fashionId);
		if (null == configFashionDress)
		{
			return;
		}

		if (configFashionDress.modelPath != modelId)
		{
			LoadModels();
		}

		var clothesId = usingFashionData.clothes;

		var configFashionDressData = ConfigManager.GetConfig<ConfigFashiondressdata>(clothesId);

		//红色
		var selfRedColorHSV = usingFashionData.hair;
		//蓝色绿色
		var selfBlueGreenColorHSV = usingFashionData.ornament;
		var isDefaultRedData = true;
		if (!ColoringUtil.ColoringDataIsDefault(selfRedColorHSV))
		{
			isDefaultRedData = false;
		}
		var isDefaultBlueGreenData = ColoringUtil.ColoringDataIsDefault(selfBlueGreenColorHSV);
		var configDyeDataList = configFashionDressData.DyeData;
		
		_tmpColorHSV.h = StringUtil.Str2Float(configDyeDataList[0][3]);
		_tmpColorHSV.s = StringUtil.Str2Float(configDyeDataList[0][4]);
		_tmpColorHSV.v = StringUtil.Str2Float(configDyeDataList[0][5]);

		_tmpWearHSV.h = StringUtil.Str2Float(configDyeDataList[1][3]);
		_tmpWearHSV.s = StringUtil.Str2Float(configDyeDataList[1][4]);
		_tmpWearHSV.v = StringUtil.Str2Float(configDyeDataList[1][5]);

		var isDefaultBlueGreen = true;
		if (!ColoringUtil.ColoringDataIsDefault(_tmpColorHSV))
		{
			isDefaultBlueGreen = false;
		}

		//染色部位也要加个判断
		var hasPic = true;
		var resPath = "";
		var configFashionModelToFashionId = ConfigManager.GetConfig<ConfigModelidtofashionid>(modelId);
		if (null != configFashionModelToFashionId)
        {
			var configFashionDressToFashionId = ConfigManager.GetConfig<ConfigFashiondress>(configFashionModelToFashionId.fasionId);
        	if(null != configFashionDressToFashionId)
			{
				resPath = string.Format("{0}{1}{2}", "complete/charhsvalpha/", configFashionDressToFashionId.colorPic, ".tex");
				hasPic = ResourceManager.HasAssets(resPath);
			}
        }

		_isDye =
			(!isDefaultRedData ||
			!isDefaultBlueGreen )
			&&
			hasPic;

		if (_isDye)
		{
			//是自己则需要特殊的自己Shader
			SetMainModelShader(this is RoleSelf ? "Custom/CharacterSelfSimpleHSV" : "Custom/CharacterSimpleHSV");
		}
        else
        {
			//是自己则需要特殊的自己Shader
			SetMainModelShader(this is RoleSelf ? "Custom/CharacterSelfSimple" : "Custom/CharacterSimple");
		}

		if (!isDefaultRedData)
		{
			
			SetMainModelShaderFloat("_HueRed", selfRedColorHSV.h);
			SetMainModelShaderFloat("_SaturationRed", selfRedColorHSV.s);
			SetMainModelShaderFloat("_ValueRed", selfRedColorHSV.v);
		}
		
		if (!isDefaultBlueGreen)
		{
			SetMainModelShaderFloat("_HueBlue", _tmpColorHSV.h);
			SetMainModelShaderFloat("_SaturationBlue", _tmpColorHSV.s);
			SetMainModelShaderFloat("_ValueBlue", _tmpColorHSV.v);
			SetMainModelShaderFloat("_HueGreen", _tmpWearHSV.h);
			SetMainModelShaderFloat("_SaturationGreen", _tmpWearHSV.s);
			SetMainModelShaderFloat("_ValueGreen", _tmpWearHSV.v);

		}

		if (_isDye)
		{
			// When the path changes the old texture reference is released before the new one is
			// taken; AddRef runs even if the asset check below fails, and a later switch or
			// Dispose releases it.
			if("" != resPath && _dyeTexPath != resPath)
			{
				if (null != _dyeTexPath)
				{
					ResourceManager.RemoveRef(_dyeTexPath, true);
				}

				_dyeTexPath = resPath;
				ResourceManager.AddRef(resPath);
				if (ResourceManager.HasAssets(_dyeTexPath))
				{
					ResourceManager.LoadAsset(_dyeTexPath, OnDyeTexLoaded);
				}
			}
		}
		else
        {
			if(null != _dyeTexPath)
            {
				ResourceManager.RemoveRef(_dyeTexPath, true);
				_dyeTexPath = null;
			}
		}
		
	}

	/// <summary>
	/// Ignores loads for a path that is no longer the current dye texture.
	/// </summary>
	private void OnDyeTexLoaded(UnityEngine.Object obj, string path)
    {
		if(_dyeTexPath != path)
        {
			return;
        }

		SetMainModelShaderTex("_HSVChannelTex", obj as Texture);
	}

	/// <summary>
	/// Compares the synced _side values, not _camp.
	/// </summary>
	public virtual bool IsSameCamp(RoleBaseData other)
	{
		return _roleBaseData._side == other._side;
	}

	public virtual bool IsSameCamp(RoleBase other)
	{
		return _roleBaseData._side == other._roleBaseData._side;
	}

	public virtual uint GetFightMode()
	{
		return 1;
	}

	/// <summary>
	/// True when the same-camp result equals the flag, e.g. passing false for two roles on
	/// different sides returns true.
	/// </summary>
	public virtual bool CheckIsAttackTarget(RoleBase role, bool checkIsSampCamp)
	{
		var isSameCamp = IsSameCamp(role);
		return checkIsSampCamp == isSameCamp;
	}

	public string GetSubModelResPath(string uName)
	{
		return _displayComponent.GetSubModelResPath(uName);
	}
}
