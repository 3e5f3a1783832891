/*
 * Runs one subskill's timeline frame by frame. Init loads the configured timeline into a
 * frame-to-commands map and binds command names to handler methods. It also places a Bullet at the
 * caster and hooks position, angle and move events on both the bullet and the caster. Each
 * FrameUpdate dispatches that frame's commands, runs the area hit check, counts down effect
 * lifetimes and then advances the frame counter. Hits are counted under "hitedCount", locally on
 * the synced side or through OnHitedByServer otherwise, and small trigger formulas parsed by the
 * built-in tokenizer and expression tree choose which command list runs. Init must come first, and
 * Dispose unhooks everything and removes the remaining effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class SkillSubLogic {
	#region 变量
	private const float ONE_FRAME_INTERVAL = 0.1f;
	/// <summary>
	/// Passed as the last argument of MoveByPosAndSpeed in Move and Move2Pos.
	/// </summary>
	private const float MIN = 0.01f;
	private const float SQRT_MIN = 0.0001f;
	/// <summary>
	/// Key in _dataMap under which trigger formulas read the running hit count, for example
	/// "hitedCount&gt;=3".
	/// </summary>
	private const string HITED_COUNT_KEY = "hitedCount";
	/// <summary>
	/// These controllers are static, so every instance shares them; Init fetches each one the first
	/// time it is still null.
	/// </summary>
	private static RoleControl _roleControl = null;
	private static SceneControl _sceneControl = null;
	/// <summary>
	/// Scratch key list for CountdownEffectsLife, shared by all instances and cleared after each
	/// use.
	/// </summary>
	private static List<int> _tmpIntList = new List<int>();
	private static EffectManager _effectManager;
	/// <summary>
	/// Role types scanned by the shape checks, in this order; when the per-frame hit cap is
	/// reached, roles of earlier types win.
	/// </summary>
	private static List<Type> CHECK_AREA_TYPE_LIST = new List<Type>() { typeof(RolePlayer), typeof(RoleMonster), typeof(RoleSelf) };
	/// <summary>
	/// Pool id used with RecycleManager.PopObj to obtain reusable confirm entries for hit messages.
	/// </summary>
	private static int _confirmRecycleId = RecycleManager.GetRecycleId(typeof(MsgRequestConfirmUseSkillSet).FullName);

	/// <summary>
	/// Static scratch lists used by GetFormulaRoot and cleared before it returns.
	/// </summary>
	private static List<Token> _tmpTokenList = new List<Token>();
	private static List<Token> _tmpPreFormulaTokenList = new List<Token>();
	/// <summary>
	/// A character from the first set starts an operator token, and a following character from the
	/// second set extends it to two characters, so "&gt;=", "&amp;&amp;", "||", "==" and "!="
	/// become single tokens.
	/// </summary>
	private static HashSet<char> _firstOperatorMap = new HashSet<char>() { '+', '-', '*', '/', '%', '>', '<', '=', '!', '&', '|' };
	private static HashSet<char> _secondOperatorMap = new HashSet<char>() { '&', '|', '=' };
	private static HashSet<char> _otherSymbolMap = new HashSet<char>() { '(', ')' };
	/// <summary>
	/// A higher number binds tighter: "&amp;&amp;" and "||" bind weakest, comparisons come next,
	/// then "+" and "-", then "*", "/" and "%".
	/// </summary>
	private static Dictionary<string, int> _operatorPriorityMap = new Dictionary<string, int>() { {"&&",0}, {"||",0}, {">",100}, {"<",100}, {"==",100}, {">=",100}, {"<=",100}, {"!=",100},
		{"+",200}, {"-",200}, {"*",300}, {"/",300}, {"%",300}, {"!",400}, {"負",400} };
	/// <summary>
	/// Work stacks for Parse2PreFormula; both are empty again when it returns.
	/// </summary>
	private static Stack<Token> _operatorStack = new Stack<Token>();
	private static Stack<Token> _resultStaken = new Stack<Token>();

	/// <summary>
	/// Maps a raw clip name to its interned "Base Layer."-prefixed state name, so each prefixed
	/// string is built only once.
	/// </summary>
	private static Dictionary<string, string> _clipNameMap = new Dictionary<string, string>();

	/// <summary>
	/// Shared packer whose value is overwritten before each setSkillLifeFrame send.
	/// </summary>
	private static IntPacker _intPacker = new IntPacker();
	/// <summary>
	/// Built once per instance in Init and kept when the instance is re-initialised.
	/// </summary>
	private Dictionary<string, Action<List<object>>> _actionMap;

	private InsideEventManager _insideEventManager;
	private int _skillId;
	private uint _skillUid;
	private int _id;
	private int _idx = -1;
	private RoleBase _target;
	private ConfigSubskillconfig _config;
	private Dictionary<int, object> _timeLineMap;
	/// <summary>
	/// Role id taken from SkillParam; Move treats 0 as "no locked target".
	/// </summary>
	private uint _lockedTargetId;
	private bool _isSyncServer;
	/// <summary>
	/// Takes x and z from SkillParam and y from the caster (see Init).
	/// </summary>
	private Vector3 _lockedPos = Vector3.zero;
	/// <summary>
	/// Hits per role id, compared with _maxPerHitedCount to stop hitting the same role again.
	/// </summary>
	private Dictionary<uint, int> _hitCountMap = new Dictionary<uint, int>();
	/// <summary>
	/// Variables visible to trigger formulas; it currently holds the hit count under
	/// HITED_COUNT_KEY.
	/// </summary>
	private Dictionary<string, float> _dataMap = new Dictionary<string, float>();
	/// <summary>
	/// Effect flag to effect uid, created on the first flagged CreateEffect.
	/// </summary>
	private Dictionary<string, int> _effectFlagMap;
	/// <summary>
	/// Effect uid to the number of remaining FrameUpdate calls before the effect is removed.
	/// </summary>
	private Dictionary<int, int> _effectLifeMap = new Dictionary<int, int>();
	/// <summary>
	/// Total hit cap for one CheckArea setup, equal to the per-frame cap times the number of
	/// checks.
	/// </summary>
	private int _maxHitedCount;
	private int _perFrameMaxHitedCount;
	private FollowType _followType;
	/// <summary>
	/// Index of the current frame; it is the key into _timeLineMap.
	/// </summary>
	private int _frameCount;
	private Bullet _bullet;
	private bool _isBreak;
	private bool _isSetMoving;
	/// <summary>
	/// Role currently being hit while hit logics run, so that SetTargetHitedTrack can act on it;
	/// null at all other times.
	/// </summary>
	private RoleBase _curHitedTarget;
	private AreaCheckType _areaCheckType;
	private List<object> _areaCheckParams;
	private int _maxAreaCheckTimes;
	private int _maxAreaCheckIntervalTimes;
	private int _maxPerHitedCount;
	private int _campType;
	private int _areaCheckIntervalTimes;
	private int _areaCheckTimes;
	/// <summary>
	/// Hit-track data that SetTargetHitedTrack fills during hit logics; InternalCheckArea copies it
	/// into the confirm entry when the id is nonzero.
	/// </summary>
	private int _hitedTrackId;
	private Vector3 _hitedTrackPos;
	private float _hitedTrackAngle;
	/// <summary>
	/// 1 means hits found by the area check are reported to the server.
	/// </summary>
	private int _syncHit2Server = 1;
	#endregion

	#region 枚举
	/// <summary>
	/// The numeric value comes from list[1] of the CheckArea command: lockedTarget is 1, rectangle
	/// 2, circle 3, fan 4 and ring 5.
	/// </summary>
	private enum AreaCheckType {
		none,
		lockedTarget,
		rectangle,
		circle,
		fan,
		ring,
		
	}

	/// <summary>
	/// Set by Follow and cleared by StopFollow; the bullet and caster event handlers read it to
	/// mirror position and angle one way.
	/// </summary>
	private enum FollowType {
		none,
		myselfFollowBullet,
		bulletFollowMyself,
	}

	/// <summary>
	/// Command values: myself is 1 and effect (the bullet) is 2.
	/// </summary>
	private enum MoveTargetType {
		none,
		myself,
		effect,
	}
	#endregion

	#region 公开方法
	public void Init(InsideEventManager insideEventManager, RoleBase target, int skillId, uint skillUid, int id, int idx, bool isSyncServer, SkillParam skillParam) {
		// _maxAreaCheckTimes is set to 0 so that no area check runs until a CheckArea command
		// configures one.
		_maxAreaCheckTimes = 0;
		_followType = FollowType.none;
		_frameCount = 0;
		_isBreak = false;
		_isSetMoving = false;
		_dataMap[HITED_COUNT_KEY] = 0;
		_hitCountMap.Clear();

		// The static controllers are filled on first use and then shared by every instance.
		if (_roleControl == null) {
			_roleControl = ControlManager.Get<RoleControl>();
		}
		if (_sceneControl == null) {
			_sceneControl = ControlManager.Get<SceneControl>();
		}
		if (_effectManager == null) {
			_effectManager = ControlManager.Get<EffectManager>();
		}
		if (_actionMap == null) {
			_actionMap = new Dictionary<string, Action<List<object>>>();
			_actionMap.Add("CheckArea", CheckArea);
			_actionMap.Add("ResetCheckArea", ResetCheckArea);
			_actionMap.Add("StopCheckArea", StopCheckArea);
			_actionMap.Add("SetBulletPos", SetBulletPos);
			_actionMap.Add("SetBulletAngle", SetBulletAngle);
			_actionMap.Add("Move", Move);
			_actionMap.Add("Move2Pos", Move2Pos);
			_actionMap.Add("Follow", Follow);
			_actionMap.Add("StopFollow", StopFollow);
			_actionMap.Add("PlayAnim", PlayAnim);
			_actionMap.Add("SetSkillLifeFrame", SetSkillLifeFrame);
			_actionMap.Add("CreateEffect", CreateEffect);
			_actionMap.Add("ShakeCamera", ShakeCamera);
			_actionMap.Add("RemoveEffect", RemoveEffect);
			_actionMap.Add("RemoveAllEffect", RemoveAllEffect);
			_actionMap.Add("StopMove", StopMove);
			_actionMap.Add("PlaySound", PlaySound);
			_actionMap.Add("StopSound", StopSound);
			_actionMap.Add("SetTargetHitedTrack", SetTargetHitedTrack);
		}
		_insideEventManager = insideEventManager;
		_skillId = skillId;
		_skillUid = skillUid;
		_id = id;
		_idx = idx;
		_target = target;
		_isSyncServer = isSyncServer;
		_config = ConfigManager.GetConfig<ConfigSubskillconfig>(id);
		List<object> timeLine = _config.timeLine;
		// The timeline is a flat list of pairs [frame, commandList, frame, commandList, ...] whose
		// numbers arrive as doubles. For example [0, a, 5, b] gives keys 0 and 5. Add throws on a
		// duplicate frame, so the map has to be cleared by Dispose before a re-Init.
		if (timeLine != null) {
			if (_timeLineMap == null) {
				_timeLineMap = new Dictionary<int, object>();
			}
			for (int i = 0; i < timeLine.Count; i += 2) {
				_timeLineMap.Add((int)(double)timeLine[i], timeLine[i + 1]);
			}
		}

		// The locked position keeps the caster's height but takes x and z from the skill
		// parameter.
		Vector3 targetPos = _target.GetPos();
		_lockedPos = targetPos;
		_lockedTargetId = skillParam._roleId;
		Vector3 skillLockedPos = skillParam._lockedPos;
		_lockedPos.x = skillLockedPos.x;
		_lockedPos.z = skillLockedPos.z;

		if (_bullet == null) {
			_bullet = new Bullet();
		}
		_bullet.Init();
		_bullet.SetPosXZ(targetPos.x, targetPos.z);
		// The bullet starts at the caster's x and z, raised by half of the role's resource height.
		_bullet.SetPosY(targetPos.y + target.RoleBaseData.ResHeight * 0.5f);
		_bullet.SetAngleInfo(_target.GetDstDir(), _target.GetForward(), _target.GetForward(), _target.GetRight(), _target.GetAngle());

		// Dispose unregisters exactly these handlers, so both lists must be kept in step.
		_bullet.RegistInsideEvent(InsideEventType.updatePosXZ, OnBulletUpdatePosXZ);
		_bullet.RegistInsideEvent(InsideEventType.updateAngle, OnBulletUpdateAngle);
		_bullet.RegistInsideEvent(InsideEventType.onMoveEnd, OnBulletMoveEnd);

		_target.RegistInsideEvent(InsideEventType.updatePosXZ, OnTargetUpdatePosXZ);
		_target.RegistInsideEvent(InsideEventType.updateAngle, OnTargetUpdateAngle);
		_target.RegistInsideEvent(InsideEventType.onMoveBreaked, OnTargetMoveBreaked);
		_target.RegistInsideEvent(InsideEventType.onMoveEnd, OnTargetMoveEnd);
	}

	private void OnBulletUpdatePosXZ(object obj) {
		// In myselfFollowBullet mode the caster copies each new bullet x and z; the event payload
		// is read as a Vector3Packer.
		if (_followType == FollowType.myselfFollowBullet) {
			Vector3Packer packer = obj as Vector3Packer;
			_target.SetPosXZ(packer._v3.x, packer._v3.z);
		}
	}

	private void OnBulletUpdateAngle(object obj) {
		if (_followType == FollowType.myselfFollowBullet) {
			_target.SetAngleInfo(_bullet.GetDstDir(), _bullet.GetForward(), _bullet.GetForward(), _bullet.GetRight(), _bullet.GetAngle());
		}
	}

	private void OnTargetUpdatePosXZ(object obj) {
		// While a Move or Move2Pos of the caster is active on the synced side, every position
		// change asks the caster to sync its move with the final flag false. Move end and move
		// break send true and clear _isSetMoving.
		if (_isSetMoving && _isSyncServer) {
			_target.TrySyncSkillMovePos(_target._id, _skillId, _id, _skillUid, false);
		}
		// In bulletFollowMyself mode the bullet copies each new caster x and z.
		if (_followType == FollowType.bulletFollowMyself) {
			Vector3Packer packer = obj as Vector3Packer;
			_bullet.SetPosXZ(packer._v3.x, packer._v3.z);
		}
	}

	private void OnTargetUpdateAngle(object obj) {
		if (_followType == FollowType.bulletFollowMyself) {
			_bullet.SetAngleInfo(_target.GetDstDir(), _target.GetForward(), _target.GetForward(), _bullet.GetRight(), _bullet.GetAngle());
		}
	}

	private void OnTargetMoveBreaked(object obj) {
		if (_isSetMoving && _isSyncServer) {
			_isSetMoving = false;
			_target.TrySyncSkillMovePos(_target._id, _skillId, _id, _skillUid, true);
		}
	}

	private void OnTargetMoveEnd(object obj) {
		if (_isSetMoving && _isSyncServer) {
			_isSetMoving = false;
			_target.TrySyncSkillMovePos(_target._id, _skillId, _id, _skillUid, true);
		}
	}

	/// <summary>
	/// When the bullet's move finishes, the configured move-end triggers choose which commands run.
	/// </summary>
	private void OnBulletMoveEnd(object obj) {
		RunLogics(_config.moveEndTrigger, _config.moveEndLogics);
	}

	/// <summary>
	/// Only ticks the bullet's movement; timeline commands, hit checks and effect lifetimes advance
	/// in FrameUpdate.
	/// </summary>
	public void Update() {
		_bullet.Update();
	}

	/// <summary>
	/// Stops further timeline commands. Area checks and effect countdown keep running in
	/// FrameUpdate.
	/// </summary>
	public void Break() {
		_isBreak = true;
	}

	/// <summary>
	/// Commands run before the area check, so a CheckArea issued on this frame is checked on this
	/// same frame. _frameCount is incremented last, so the first call runs the commands for frame
	/// 0.
	/// </summary>
	public void FrameUpdate() {
		if (!_isBreak && _timeLineMap != null && _timeLineMap.ContainsKey(_frameCount)) {
			List<object> commandList = _timeLineMap[_frameCount] as List<object>;
			for (int i = 0; i < commandList.Count; i++) {
				List<object> command = commandList[i] as List<object>;
				string commandName = command[0] as string;
				// An unknown command name is logged and skipped; the other commands in the list
				// still run.
				if (_actionMap.ContainsKey(commandName)) {
					_actionMap[commandName](command);
				} else {
					Log.LogError(string.Format("不存在这样的子技能指令! 子技能id:{0} 指令名:{1}", _id, commandName));
				}
			}
		}
		InternalCheckArea();
		CountdownEffectsLife();
		++_frameCount;
	}

	private void CountdownEffectsLife() {
		if (_effectLifeMap == null) {
			return;
		}
		// Keys are copied out first because the dictionary is changed while it is walked. For
		// example, a life of 3 set during frame n is decremented to 2 on frame n, 1 on frame n+1
		// and 0 on frame n+2, when the effect is removed. The effect therefore lasts three
		// FrameUpdate calls, counting the one that created it.
		if (_effectLifeMap.Count != 0) {
			Dictionary<int, int>.Enumerator enumerator = _effectLifeMap.GetEnumerator();
			while (enumerator.MoveNext()) {
				_tmpIntList.Add(enumerator.Current.Key);
			}
			for (int i = 0; i < _tmpIntList.Count; i++) {
				int effectUid = _tmpIntList[i];
				int life = _effectLifeMap[effectUid];
				--life;
				if (life > 0) {
					_effectLifeMap[effectUid] = life;
				} else {
					_target.RemoveEffect(effectUid);
					_effectLifeMap.Remove(effectUid);
					RemoveEffectFlag(effectUid);
				}
			}
			_tmpIntList.Clear();
		}
	}

	/// <summary>
	/// Reverse lookup by a linear scan; it removes the first flag found that points at this uid.
	/// </summary>
	private void RemoveEffectFlag(int effectUid) {
		if (_effectFlagMap == null) {
			return;
		}
		string removeFlag = null;
		Dictionary<string, int>.Enumerator enumerator = _effectFlagMap.GetEnumerator();
		while (enumerator.MoveNext()) {
			if (enumerator.Current.Value == effectUid) {
				removeFlag = enumerator.Current.Key;
				break;
			}
		}
		if (removeFlag != null) {
			_effectFlagMap.Remove(removeFlag);
		}
	}

	private void InternalCheckArea() {
		// Only the server-synced side checks areas; the other side receives hits through
		// OnHitedByServer.
		if (!_isSyncServer) {
			return;
		}
		// Checking stops once the configured number of checks is used up or the total hit cap is
		// reached.
		if (_areaCheckTimes >= _maxAreaCheckTimes || _dataMap[HITED_COUNT_KEY] >= _maxHitedCount) {
			return;
		}
		// CheckArea resets this counter to 0, so the first check runs at once. For an interval of
		// 3, after that first check the counter goes 3, then 2 and 1 (skip), then 0 (check), so a
		// check runs every third frame. An interval of 0 or 1 checks every frame.
		--_areaCheckIntervalTimes;
		if (_areaCheckIntervalTimes > 0) {
			return;
		}
		_areaCheckIntervalTimes = _maxAreaCheckIntervalTimes;
		++_areaCheckTimes;
		int hitedNum = 0;
		bool isSync = false;
		// One message gathers every confirm entry from this check and is sent once at the end.
		MsgRequestConfirmUseSkillSet msg = null;
		// In lockedTarget mode the locked role counts as hit on each check if it exists, with no
		// shape test, per-role cap or dead check.
		if (_areaCheckType == AreaCheckType.lockedTarget) {
			RoleBase targetRole = _roleControl.GetRole(_lockedTargetId);
			if (targetRole != null) {
				if (!_hitCountMap.ContainsKey(_lockedTargetId)) {
					_hitCountMap.Add(_lockedTargetId, 0);
				}
				_dataMap[HITED_COUNT_KEY] += 1;
				_hitCountMap[_lockedTargetId] += 1;
				// The current target is set and the track id cleared before the hit logics run, so
				// a SetTargetHitedTrack among them records fresh data that is then copied below.
				_curHitedTarget = targetRole;
				_hitedTrackId = 0;
				RunLogics(_config.hitedTrigger, _config.hitedLogics);
				if (1 == _syncHit2Server) {
					isSync = true;
					if (msg == null) {
						msg = new MsgRequestConfirmUseSkillSet();
					}
					msg.casting_id = _skillUid;
					msg.cast_eid = _target._id;
					msg.cast_etype = 2;
					msg.skill_id = _skillId;
					msg.sub_skill_id = _id;
					// A pooled confirm entry is reused when one is available; otherwise a new one
					// is created.
					MsgConfirmUseSkill confirmMsg = RecycleManager.PopObj<MsgConfirmUseSkill>(_confirmRecycleId);
					if (confirmMsg == null) {
						confirmMsg = new MsgConfirmUseSkill();
					}
					confirmMsg.target_eid = _lockedTargetId;
					confirmMsg.hit_times = 1;
					confirmMsg.bullet_id = _idx;
					if (_hitedTrackId != 0) {
						confirmMsg.hited_trace_id = _hitedTrackId;
						confirmMsg.hited_track_pos_x = _hitedTrackPos.x;
						confirmMsg.hited_track_pos_z = _hitedTrackPos.z;
						confirmMsg.hited_track_angle = _hitedTrackAngle;
					} else {
						confirmMsg.hited_trace_id = 0;
						confirmMsg.hited_track_pos_x = 0;
						confirmMsg.hited_track_pos_z = 0;
						confirmMsg.hited_track_angle = 0;
					}
					msg.confirms.Add(confirmMsg);
				}
			}
		} else {
			Type type = _target.GetType().BaseType;
			// Monster casters scale every shape size by their configured effect scale.
			float scale = 1f;
			if (_target is RoleMonster) {
				scale = (_target as RoleMonster).ConfigEffectScale;
			}
			for (int i = 0; i < CHECK_AREA_TYPE_LIST.Count; i++) {
				type = CHECK_AREA_TYPE_LIST[i];
				Dictionary<uint, RoleBase> roleMap = _roleControl.GetRoleMapByType(type);
				if (roleMap != null && roleMap.Count != 0) {
					// Cleared for each role type before that type's roles are scanned.
					_curHitedTarget = null;
					Dictionary<uint, RoleBase>.Enumerator enumerator = roleMap.GetEnumerator();
					while (enumerator.MoveNext()) {
						RoleBase targetRole = enumerator.Current.Value;
						// Camp type 3 never hits the caster itself; camp types 1 and 3 pass true
						// to CheckIsAttackTarget.
						if (_campType == 3 && _target == targetRole) {
							continue;
						}
						bool isAttackTarget = _target.CheckIsAttackTarget(targetRole, _campType == 1 || _campType == 3);
						RoleBaseData targetData = targetRole.RoleBaseData;
						if (targetData.IsDead) {
							continue;
						}
						if (targetData.IsUnSelect) {
							continue;
						}
						if (targetData.IsObserver) {
							continue;
						}
						if (!isAttackTarget) {
							continue;
						}
						// A role that has already reached the per-role hit cap is skipped.
						if (_hitCountMap.ContainsKey(targetRole._id) && _hitCountMap[targetRole._id] >= _maxPerHitedCount) {
							continue;
						}
						bool checkResult = false;
						Vector3 targetPos = targetRole.GetPos();
						float targetRadius = targetRole.GetRadius();
						Vector3 bulletPos = _bullet.GetPos();
						Vector3 bulletForward = _bullet.GetForward();
						// The parameters are the full width and full length, halved here. The
						// centre is moved forward by half the length, so the box starts at the
						// bullet and extends forward. p0 is the midpoint of the front edge and p1
						// the midpoint of the right edge. For example, width 4 and length 6 facing
						// +z from the origin give centre (0,3), p0 (0,6), p1 (2,3) and half-sizes
						// 2 and 3.
						if (_areaCheckType == AreaCheckType.rectangle) {
							Vector3 bulletRight = _bullet.GetRight();
							float cx = targetPos.x;
							float cz = targetPos.z;
							float radius = targetRadius;
							float width = (float)(double)_areaCheckParams[0] * 0.5f * scale;
							float height = (float)(double)_areaCheckParams[1] * 0.5f * scale;
							float bx = bulletPos.x;
							float bz = bulletPos.z;
							bx += bulletForward.x * height;
							bz += bulletForward.z * height;
							float px0 = bx + bulletForward.x * height;
							float pz0 = bz + bulletForward.z * height;
							float px1 = bx + bulletRight.x * width;
							float pz1 = bz + bulletRight.z * width;
							checkResult = AreaCheckUtil.IsCircleIntersectRectangle(cx, cz, radius, bx, bz, px0, pz0, px1, pz1, width, height);
						} else if (_areaCheckType == AreaCheckType.circle) {
							float cx = targetPos.x;
							float cz = targetPos.z;
							float radius = targetRadius;
							float bx = bulletPos.x;
							float bz = bulletPos.z;
							// params[0] is the radius of the hit circle centred on the bullet.
							float circleRadius = (float)(double)_areaCheckParams[0] * scale;
							checkResult = AreaCheckUtil.IsCircleIntersectCircle(cx, cz, radius, bx, bz, circleRadius);
						} else if (_areaCheckType == AreaCheckType.fan) {
							float cx = targetPos.x;
							float cz = targetPos.z;
							float radius = targetRadius;
							float bx = bulletPos.x;
							float bz = bulletPos.z;
							// params[0] and params[1] are both scaled, and p is the point
							// sectorRadius ahead of the bullet along its forward direction.
							float circleRadius = (float)(double)_areaCheckParams[0] * scale;
							float sectorRadius = (float)(double)_areaCheckParams[1] * scale;
							float dx = bulletForward.x;
							float dz = bulletForward.z;
							float px = bx + dx * sectorRadius;
							float pz = bz + dz * sectorRadius;
							checkResult = AreaCheckUtil.IsCircleIntersectFan(cx, cz, radius, bx, bz, px, pz, circleRadius, sectorRadius);
						} else if (_areaCheckType == AreaCheckType.ring) {
							float cx = targetPos.x;
							float cz = targetPos.z;
							float radius = targetRadius;
							float bx = bulletPos.x;
							float bz = bulletPos.z;
							// params[0] and params[1] give the two ring radii around the bullet.
							float circleRadius = (float)(double)_areaCheckParams[0] * scale;
							float ringRadius = (float)(double)_areaCheckParams[1] * scale;
							checkResult = AreaCheckUtil.IsInCircleIntersectRing(bx, bz, circleRadius, ringRadius, cx, cz, radius);
						}
						// Each hit updates the total and per-role counts, runs the hit logics for
						// this target and draws a red debug circle.
						if (checkResult) {
							++hitedNum;
							uint targetRoleId = targetRole._id;
							if (!_hitCountMap.ContainsKey(targetRoleId)) {
								_hitCountMap.Add(targetRoleId, 0);
							}
							_dataMap[HITED_COUNT_KEY] += 1;
							_hitCountMap[targetRoleId] += 1;
							_curHitedTarget = targetRole;
							_hitedTrackId = 0;
							RunLogics(_config.hitedTrigger, _config.hitedLogics);
							Util.DrawCircle(targetPos.x, targetPos.y, targetPos.z, targetRadius, Color.red);
							if (1 == _syncHit2Server) {
								isSync = true;
								if (msg == null) {
									msg = new MsgRequestConfirmUseSkillSet();
								}
								msg.casting_id = _skillUid;
								msg.cast_eid = _target._id;
								msg.cast_etype = 2;
								msg.skill_id = _skillId;
								msg.sub_skill_id = _id;
								MsgConfirmUseSkill confirmMsg = RecycleManager.PopObj<MsgConfirmUseSkill>(_confirmRecycleId);
								if (confirmMsg == null) {
									confirmMsg = new MsgConfirmUseSkill();
								}
								confirmMsg.target_eid = targetRole._id;
								confirmMsg.hit_times = 1;
								confirmMsg.bullet_id = _idx;
								if (_hitedTrackId != 0) {
									confirmMsg.hited_trace_id = _hitedTrackId;
									confirmMsg.hited_track_pos_x = _hitedTrackPos.x;
									confirmMsg.hited_track_pos_z = _hitedTrackPos.z;
									confirmMsg.hited_track_angle = _hitedTrackAngle;
								} else {
									confirmMsg.hited_trace_id = 0;
									confirmMsg.hited_track_pos_x = 0;
									confirmMsg.hited_track_pos_z = 0;
									confirmMsg.hited_track_angle = 0;
								}
								msg.confirms.Add(confirmMsg);
							}
							// Reaching the per-frame cap ends this type's scan, and the check
							// below also ends the scan of the remaining types.
							if (hitedNum >= _perFrameMaxHitedCount) {
								break;
							}
						}
						// Reaching the total cap ends only this type's role loop.
						if (_dataMap[HITED_COUNT_KEY] >= _maxHitedCount) {
							break;
						}
					}
					if (hitedNum >= _perFrameMaxHitedCount) {
						break;
					}
				}
			}
		}
		if (isSync && msg != null) {
			NetManager.SendFightMsg(msg);
		}
		// Cleared so that SetTargetHitedTrack does nothing outside of hit logics.
		_curHitedTarget = null;
	}

	/// <summary>
	/// Hits reported by the server on the non-synced side. The counts update and hit logics run,
	/// but _curHitedTarget stays null, so SetTargetHitedTrack has no effect here.
	/// </summary>
	public void OnHitedByServer(uint roleId) {
		if (_isSyncServer) {
			return;
		}
		_dataMap[HITED_COUNT_KEY] += 1;
		if (!_hitCountMap.ContainsKey(roleId)) {
			_hitCountMap.Add(roleId, 0);
		}
		_hitCountMap[roleId] += 1;
		RunLogics(_config.hitedTrigger, _config.hitedLogics);
	}

	#region 触发判定
	/// <summary>
	/// The trigger list is [formula, index, formula, index, ..., defaultIndex]. The first formula
	/// that evaluates to a nonzero value picks its index, and a trailing odd element is the
	/// default. For example, ["hitedCount&gt;=3", 1, 0] runs commandInfosList[1] once three hits
	/// are counted and commandInfosList[0] before that. An even-length list with no match runs
	/// nothing.
	/// </summary>
	private void RunLogics(List<object> triggerList, List<object> commandInfosList) {
		if (triggerList == null) {
			return;
		}
		if (commandInfosList == null) {
			Log.LogError("子技能触发逻辑没指令!", _id);
			return;
		}
		int tValue = -1;
		for (int i = 0; i < triggerList.Count; i += 2) {
			if (i == triggerList.Count - 1) {
				tValue = (int)(double)triggerList[i];
				break;
			}
			string formulaStr = triggerList[i] as string;
			OperationTreeNode formulaRoot = GetFormulaRoot(formulaStr);
			if (formulaRoot.GetBool(_dataMap)) {
				tValue = (int)(double)triggerList[i + 1];
				break;
			}
		}
		if (-1 != tValue) {
			List<object> trueCommandInfosList = commandInfosList[tValue] as List<object>;
			for (int i = 0; i < trueCommandInfosList.Count; i++) {
				List<object> commandInfo = trueCommandInfosList[i] as List<object>;
				// Unlike FrameUpdate, this lookup has no existence check, so an unknown command
				// name throws KeyNotFoundException.
				_actionMap[commandInfo[0] as string](commandInfo);
			}
		}
	}
	#endregion

	#region 公式解析
	/// <summary>
	/// Parsing happens in three stages: tokens, prefix order, then a tree. For example,
	/// "hitedCount&gt;=3" becomes [hitedCount, &gt;=, 3], then [&gt;=, hitedCount, 3], then a
	/// "&gt;=" root with a value node on the left and 3 on the right. The caller owns the tree, and
	/// Dispose returns its nodes to the pool.
	/// </summary>
	public static OperationTreeNode GetFormulaRoot(string str) {
		ParseTokens(str, _tmpTokenList);
		Parse2PreFormula(_tmpTokenList, _tmpPreFormulaTokenList);
		OperationTreeNode result = OperationTreeNode.Get();
		int idx = 0;
		Parse2TreeNode(result, _tmpPreFormulaTokenList, ref idx);
		_tmpPreFormulaTokenList.Clear();
		_tmpTokenList.Clear();
		return result;
	}

	public enum TokenType {
		isFloat,
		isOperator,
		isValue,
		isOther,
	}

	/// <summary>
	/// _f is filled only for isFloat tokens; for the other types only _str and _type matter.
	/// </summary>
	public struct Token {
		public string _str;
		public float _f;
		public TokenType _type;
	}

	/// <summary>
	/// 公式解析成Token
	/// </summary>
	/// <param name="str"></param>
	/// <param name="tokenList"></param>
	private static void ParseTokens(string str, List<Token> tokenList) {
		// Characters that belong to no class, such as spaces, are skipped. A number starts with a
		// digit and takes in any following digits and dots, so "1.5" is one token. An identifier
		// starts with a letter and continues through letters and digits.
		int nextIdx = 0;
		for (int i = 0; i < str.Length; i++) {
			char c = str[i];
			if (Char.IsDigit(c)) {
				nextIdx = i + 1;
				while (nextIdx < str.Length) {
					char numChar = str[nextIdx];
					if ('.' == numChar) {
						++nextIdx;
						continue;
					} else if (!Char.IsDigit(numChar)) {
						break;
					}
					++nextIdx;
				}
				Token token;
				token = new Token();
				string subStr = str.Substring(i, nextIdx - i);
				token._str = subStr;
				token._type = SkillSubLogic.TokenType.isFloat;
				token._f = StringUtil.Str2Float(subStr);
				tokenList.Add(token);
				// i is set to the last consumed character because the for loop increments it
				// again.
				i = nextIdx - 1;
			} else if (Char.IsLetter(c)) {
				nextIdx = i + 1;
				while (nextIdx < str.Length) {
					char numChar = str[nextIdx];
					if (Char.IsLetterOrDigit(numChar)) {
						++nextIdx;
						continue;
					} else {
						Token token;
						token = new Token();
						token._str = str.Substring(i, nextIdx - i);
						token._type = TokenType.isValue;
						tokenList.Add(token);
						i = nextIdx - 1;
						break;
					}
				}
				// This handles an identifier that runs to the end of the string, where the inner
				// loop ends without adding a token.
				if (nextIdx >= str.Length) {
					Token token;
					token = new Token();
					token._str = str.Substring(i);
					token._type = TokenType.isValue;
					tokenList.Add(token);
					i = nextIdx - 1;
				}
			} else if (_firstOperatorMap.Contains(c)) {
				nextIdx = i + 1;
				SkillSubLogic.Token token;
				token = new Token();
				token._type = TokenType.isOperator;
				if (nextIdx < str.Length) {
					char secondChar = str[nextIdx];
					if (_secondOperatorMap.Contains(secondChar)) {
						token._str = str.Substring(i, nextIdx - i + 1);
						i = nextIdx;
					} else {
						token._str = c.ToString();
					}
				} else {
					token._str = c.ToString();
				}
				tokenList.Add(token);
			} else if (_otherSymbolMap.Contains(c)) {
				SkillSubLogic.Token token;
				token = new Token();
				token._type = TokenType.isOther;
				token._str = c.ToString();
				tokenList.Add(token);
			}
		}
	}

	/// <summary>
	/// Token解析成前序Token
	/// </summary>
	/// <param name="tokenList"></param>
	/// <param name="parsedList"></param>
	private static void Parse2PreFormula(List<Token> tokenList, List<Token> parsedList) {
		// Scans right to left, a mirrored shunting-yard, so popping the result stack yields prefix
		// order. An operator pops only strictly higher priorities, which makes equal priorities
		// left-associative. For example, "a-b-c" becomes [-, -, a, b, c], which is (a-b)-c.
		for (int i = tokenList.Count - 1; i >= 0; --i) {
			Token token = tokenList[i];
			// ")" is pushed as a marker because a right-to-left scan meets the closing bracket
			// first.
			if (token._str == ")") {
				_operatorStack.Push(token);
				continue;
			}
			if (token._str == "(") {
				while (_operatorStack.Count > 0 && _operatorStack.Peek()._str != ")") {
					_resultStaken.Push(_operatorStack.Pop());
				}
				// This pops the matching ")", and parsing continues with the tokens further left of
				// this "(".
				_operatorStack.Pop();
				continue;
			}
			if (token._type == TokenType.isOperator) {
				if (_operatorStack.Count == 0) {
					_operatorStack.Push(token);
				} else {
					int priority = _operatorPriorityMap[token._str];
					Token topToken = _operatorStack.Peek();
					while (_operatorStack.Count > 0 && topToken._str != ")" && _operatorPriorityMap[topToken._str] > priority) {
						_resultStaken.Push(_operatorStack.Pop());
						if (_operatorStack.Count > 0) {
							topToken = _operatorStack.Peek();
						}
					}
					_operatorStack.Push(token);
				}
				continue;
			}
			if (token._type == TokenType.isValue || token._type == TokenType.isFloat) {
				_resultStaken.Push(token);
				continue;
			}
		}
		while (_operatorStack.Count > 0) {
			_resultStaken.Push(_operatorStack.Pop());
		}
		// The result stack was filled in reverse, so popping it into parsedList gives prefix
		// order.
		while (_resultStaken.Count > 0) {
			parsedList.Add(_resultStaken.Pop());
		}
	}

	/// <summary>
	/// 前序Token解析成树结构的结点
	/// </summary>
	/// <param name="node"></param>
	/// <param name="tokenList"></param>
	private static void Parse2TreeNode(OperationTreeNode node, List<Token> tokenList, ref int idx) {
		// Rebuilds the tree from prefix order: each operator takes the next two subtrees as its
		// left and right operands, so every operator is treated as binary. idx is shared by
		// reference, so each recursive call continues where the previous one stopped.
		if (node != null) {
			node._token = tokenList[idx];
			++idx;
			if (node._token._type == TokenType.isOperator) {
				node._left = OperationTreeNode.Get();
				node._right = OperationTreeNode.Get();
				Parse2TreeNode(node._left, tokenList, ref idx);
				Parse2TreeNode(node._right, tokenList, ref idx);
			}
		}
	}

	/// <summary>
	/// Tree nodes come from a static free stack. The static _valueMap is set only for the duration
	/// of a GetBool or GetFloat call.
	/// </summary>
	public class OperationTreeNode {
		public static Dictionary<string, float> _valueMap;
		private static HashSet<string> _floatOperatorMap = new HashSet<string> { "+", "-", "*", "/" };
		private static Stack<OperationTreeNode> _freeStack = new Stack<OperationTreeNode>();

		public Token _token;
		public OperationTreeNode _left;
		public OperationTreeNode _right;

		public static OperationTreeNode Get() {
			if (_freeStack.Count > 0) {
				return _freeStack.Pop();
			}
			return new OperationTreeNode();
		}

		public bool GetBool(Dictionary<string, float> valueMap) {
			_valueMap = valueMap;
			// Any nonzero result counts as true, matching how the comparison and logic operators
			// return 1 or 0.
			bool result = 0f != InternalGetFloat() ? true : false;
			_valueMap = null;
			return result;
		}

		public float GetFloat(Dictionary<string, float> valueMap) {
			_valueMap = valueMap;
			float result = InternalGetFloat();
			_valueMap = null;
			return result;
		}

		/// <summary>
		/// "%", "!" and "負" fall through to 0. An unknown name reads as 0, and
		/// float division by zero gives Infinity or NaN rather than throwing.
		/// </summary>
		private float InternalGetFloat() {
			TokenType type = _token._type;
			string str = _token._str;
			if (type == TokenType.isOperator) {
				if ("+" == str) {
					return _left.InternalGetFloat() + _right.InternalGetFloat();
				} else if ("-" == str) {
					return _left.InternalGetFloat() - _right.InternalGetFloat();
				} else if ("*" == str) {
					return _left.InternalGetFloat() * _right.InternalGetFloat();
				} else if ("/" == str) {
					return _left.InternalGetFloat() / _right.InternalGetFloat();
				} else if (">" == str) {
					return _left.InternalGetFloat() > _right.InternalGetFloat() ? 1 : 0;
				} else if ("<" == str) {
					return _left.InternalGetFloat() < _right.InternalGetFloat() ? 1 : 0;
				} else if (">=" == str) {
					return _left.InternalGetFloat() >= _right.InternalGetFloat() ? 1 : 0;
				} else if ("<=" == str) {
					return _left.InternalGetFloat() <= _right.InternalGetFloat() ? 1 : 0;
				} else if ("==" == str) {
					return _left.InternalGetFloat() == _right.InternalGetFloat() ? 1 : 0;
				} else if ("!=" == str) {
					return _left.InternalGetFloat() != _right.InternalGetFloat() ? 1 : 0;
				} else if ("&&" == str) {
					return (_left.InternalGetFloat() != 0f && _right.InternalGetFloat() != 0f) ? 1 : 0;
				} else if ("||" == str) {
					return (_left.InternalGetFloat() != 0f || _right.InternalGetFloat() != 0f) ? 1 : 0;
				}
			} else if (type == TokenType.isValue) {
				if (_valueMap == null || !_valueMap.ContainsKey(str)) {
					return 0f;
				}
				return _valueMap[str];
			} else if (type == TokenType.isFloat) {
				return _token._f;
			}
			return 0f;
		}

		/// <summary>
		/// Pushes this node and then its children onto the free stack. Their tokens are not
		/// cleared, but Parse2TreeNode overwrites them on reuse.
		/// </summary>
		public void Dispose() {
			_freeStack.Push(this);
			if (_left != null) {
				_left.Dispose();
				_left = null;
			}
			if (_right != null) {
				_right.Dispose();
				_right = null;
			}
		}
	}
	#endregion

	/// <summary>
	/// The command layout is [name, shape, params, checkTimes, interval, perRoleMax, perFrameMax,
	/// camp?, syncHit?], with camp defaulting to 2 and sync to 1. For example, perFrameMax 3 and
	/// checkTimes 4 give a total cap of 12. Hit counts are kept; ResetCheckArea clears them.
	/// </summary>
	private void CheckArea(List<object> list) {
		_areaCheckType = (AreaCheckType)(int)(double)list[1];
		_areaCheckParams = list[2]	as List<object>;
		_maxAreaCheckTimes = (int)(double)list[3];
		_maxAreaCheckIntervalTimes = (int)(double)list[4];
		_maxPerHitedCount = (int)(double)list[5];
		_perFrameMaxHitedCount = (int)(double)list[6];
		_campType = list.Count > 7 ? (int)(double)list[7] : 2;
		_syncHit2Server = list.Count > 8 ? (int)(double)list[8] : 1;
		
		_maxHitedCount = _perFrameMaxHitedCount * _maxAreaCheckTimes;
		_areaCheckIntervalTimes = 0;
		_areaCheckTimes = 0;
	}

	/// <summary>
	/// Starts a new round of checks with cleared hit counts; the interval counter keeps its current
	/// value.
	/// </summary>
	private void ResetCheckArea(List<object> list) {
		_areaCheckTimes = 0;
		_dataMap[HITED_COUNT_KEY] = 0;
		_hitCountMap.Clear();
	}

	/// <summary>
	/// Ends checking by using up the remaining check count.
	/// </summary>
	private void StopCheckArea(List<object> list) {
		_areaCheckTimes = _maxAreaCheckTimes;
	}

	/// <summary>
	/// The layout is [name, targetType, lateral, front, height]. Type 1 uses the locked role if it
	/// exists, otherwise the caster. Type 2 keeps the caster's orientation but starts from the
	/// locked x and z. Offsets follow that role's axes. For example, forward (0,0,1), right
	/// (1,0,0), lateral 1 and front 2 add 1 to x and 2 to z.
	/// </summary>
	private void SetBulletPos(List<object> list) {
		int targetType = (int)(double)list[1];
		float lateralOffset = list.Count > 2 ? (float)(double)list[2] : 0;
		float frontOffset = list.Count > 3 ? (float)(double)list[3] : 0;
		float heightOffset = list.Count > 4 ? (float)(double)list[4] : 0;
		RoleBase targetRole = null;
		if (targetType == (int)MoveTargetType.myself) {
			targetRole = _roleControl.GetRole(_lockedTargetId);
		}
		if (targetRole == null) {
			targetRole = _target;
		}
		Vector3 pos = targetRole.GetPos();
		Vector3 forward = targetRole.GetForward();
		Vector3 right = targetRole.GetRight();
		if (2 == targetType) {
			pos.x = _lockedPos.x;
			pos.z = _lockedPos.z;
		}
		pos.x += frontOffset * forward.x + lateralOffset * right.x;
		// Height is the chosen role's own y plus the offset, so the bullet's current height is not
		// kept.
		pos.y = targetRole.GetPosY() + heightOffset;
		pos.z += frontOffset * forward.z + lateralOffset * right.z;
		_bullet.SetPos(pos);
	}

	/// <summary>
	/// Rotates the bullet relative to its current angle.
	/// </summary>
	private void SetBulletAngle(List<object> list) {
		float offsetAngle = (float)(double)list[1];
		float angle = _bullet.GetAngle() + offsetAngle;
		_bullet.SetAngle(angle);
	}

	/// <summary>
	/// The layout is [name, target, offsetAngle, speed, distance, detect?, adjustDis?,
	/// useSkillDistance?]. Target 1 moves the caster and marks _isSetMoving for server sync; any
	/// other value moves the bullet.
	/// </summary>
	private void Move(List<object> list) {
		int targetType = (int)(double)list[1];
		float offsetAngle = (float)(double)list[2];
		float speed = (float)(double)list[3];
		float distance = (float)(double)list[4];
		int detectCheckPos = list.Count > 5 ? (int)(double)list[5] : 0;
		float adjustDisDst = list.Count > 6 ? (float)(double)list[6] : 0;
		int useSkillDistance = list.Count > 7 ? (int)(double)list[7] : 1;
		IMoveComponent move = null;
		if (targetType == (int)MoveTargetType.myself) {
			move = _target;
			_isSetMoving = true;
		} else {
			move = _bullet;
		}
		RoleBase targetRole = null;
		// With no lock the mover turns by offsetAngle first. With a lock id but no such role, the
		// straight move below runs without that turn.
		if (_lockedTargetId == 0) {
			move.SetAngle(move.GetAngle() + offsetAngle);
		} else {
			targetRole = _roleControl.GetRole(_lockedTargetId);
		}
		if (targetRole == null) {
			Vector3 startPos = move.GetPos();
			Vector3 forward = move.GetForward();
			Vector3 right = move.GetRight();
			Vector3 lastPos = startPos;
			lastPos.x = startPos.x + forward.x * distance;
			lastPos.z = startPos.z + forward.z * distance;
			// Detect 1 takes the last walkable point going forward from the start; detect 2 takes
			// the first walkable point scanning back from the end.
			if (1 == detectCheckPos) {
				_sceneControl.GetLastWalkableInLine(startPos, lastPos, out lastPos);
			} else if (2 == detectCheckPos) {
				_sceneControl.GetFirstWalkableInLine(lastPos, startPos, out lastPos);
			}
			move.MoveByPosAndSpeed(lastPos.x, lastPos.z, speed, MIN);
		} else {
			// A locked role that exists is chased instead of running a fixed distance.
			move.MoveByTargetAndSpeed(targetRole, speed, adjustDisDst, useSkillDistance == 1, 0.2f);
		}
	}

	/// <summary>
	/// The layout is [name, target, speed, detect?, lateral?, front?, posTarget?]. posTarget 2 aims
	/// at the bullet, 3 at the locked role if it is alive (otherwise the caster), and 4, the
	/// default, at the locked position. Any other value aims at the caster.
	/// </summary>
	private void Move2Pos(List<object> list) {
		int targetType = (int)(double)list[1];
		float speed = (float)(double)list[2];
		int detectCheckPos = list.Count > 3 ? (int)(double)list[3] : 0;
		float lateralOffset = list.Count > 4 ? (float)(double)list[4] : 0;
		float frontOffset = list.Count > 5 ? (float)(double)list[5] : 0;
		int posTargetType = list.Count > 6 ? (int)(double)list[6] : 4;
		IMoveComponent move = null;
		if (targetType == (int)MoveTargetType.myself) {
			_isSetMoving = true;
			move = _target;
		} else {
			move = _bullet;
		}
		Vector3 targetPos = _target.GetPos();
		if (2 == posTargetType) {
			targetPos = _bullet.GetPos();
		} else if (3 == posTargetType) {
			RoleBase lockedRole = _roleControl.GetRole(_lockedTargetId);
			if (lockedRole != null && !lockedRole.RoleBaseData.IsDead) {
				targetPos = lockedRole.GetPos();
			}
		} else if (4 == posTargetType) {
			targetPos = _lockedPos;
		}
		// Offsets are applied along the xz direction from the mover to the target, and right is
		// that direction turned 90 degrees about Y.
		Vector3 startPos = move.GetPos();
		Vector3 forward = Vector3.forward;
		Vector3 right = Vector3.right;
		forward.x = targetPos.x - startPos.x;
		forward.z = targetPos.z - startPos.z;
		forward = forward.XZNormalize();
		right = QuaternionExtension.EulerY(90) * forward;
		targetPos.x += frontOffset * forward.x + lateralOffset * right.x;
		targetPos.z += frontOffset * forward.z + lateralOffset * right.z;
		if (1 == detectCheckPos) {
			_sceneControl.GetLastWalkableInLine(startPos, targetPos, out targetPos);
		} else if (2 == detectCheckPos) {
			_sceneControl.GetFirstWalkableInLine(targetPos, startPos, out targetPos);
		}
		move.MoveByPosAndSpeed(targetPos.x, targetPos.z, speed, MIN);
	}

	/// <summary>
	/// Only the myself-to-effect and effect-to-myself pairs change the mode; any other pair leaves
	/// it unchanged.
	/// </summary>
	private void Follow(List<object> list) {
		int fromTargetType = (int)(double)list[1];
		int toTargetType = (int)(double)list[2];
		if (fromTargetType == (int)MoveTargetType.myself) {
			if (toTargetType == (int)MoveTargetType.effect) {
				_followType = FollowType.myselfFollowBullet;
			}
		} else if (fromTargetType == (int)MoveTargetType.effect) {
			if (toTargetType == (int)MoveTargetType.myself) {
				_followType = FollowType.bulletFollowMyself;
			}
		}
	}

	private void StopFollow(List<object> list) {
		_followType = FollowType.none;
	}

	/// <summary>
	/// Optional speed defaults to 1 and fade length to 0; the prefixed state name comes from the
	/// static cache.
	/// </summary>
	private void PlayAnim(List<object> list) {
		string clipName = list[1] as string;
		float speed = list.Count > 2 ? (float)(double)list[2] : 1;
		float fadeLength = list.Count > 3 ? (float)(double)list[3] : 0;
		if (!_clipNameMap.ContainsKey(clipName)) {
			_clipNameMap.Add(clipName, string.Intern("Base Layer." + clipName));
		}
		clipName = _clipNameMap[clipName];
		_target.CrossFade(clipName, speed, fadeLength, true, 0);
	}

	/// <summary>
	/// Does something only while hit logics run on a live target that is not control-immune.
	/// posData 1, the default, records the caster's position and angle; any other value records the
	/// bullet's.
	/// </summary>
	private void SetTargetHitedTrack(List<object> list) {
		if (_curHitedTarget == null || _curHitedTarget.RoleBaseData == null) {
			return;
		}
		RoleBaseData roleData = _curHitedTarget.RoleBaseData;
		if (roleData.IsDead || roleData.IsCtrlImmune) {
			return;
		}
		int trackId = (int)(double)list[1];
		int posData = list.Count > 2 ? (int)(double)list[2] : 1;
		_hitedTrackId = trackId;
		if (1 == posData) {
			_hitedTrackPos = _target.GetPos();
			_hitedTrackAngle = _target.GetAngle();
		} else {
			_hitedTrackPos = _bullet.GetPos();
			_hitedTrackAngle = _bullet.GetAngle();
		}
	}

	/// <summary>
	/// The layout is [name, sound, ocsEditor?, isStop?]. With ocsEditor 1, the default, the sound
	/// plays only for RoleSelf. isStop 1, also the default, selects the mainUI sound type, and any
	/// other value selects skill.
	/// </summary>
	private void PlaySound(List<object> list) {
		object soundName = list[1];
		int ocsEditor = list.Count > 2 ? (int)((double)list[2]) : 1;
		bool isStop = list.Count > 3 ? (1 == (double)list[3]) : true;
		if(1 != ocsEditor || _target is RoleSelf) {
			if (soundName is string) {
				_target.PlaySound(isStop ? SoundType.mainUI : SoundType.skill, soundName as string);
			} else {
				// A list is read as weighted pairs [p0, path0, p1, path1, ...] picked by
				// cumulative sum. For example, [0.3, a, 0.7, b] with a random value of 0.5 gives
				// b. If the weights sum to less than the random value, nothing plays.
				List<object> soundList = soundName as List<object>;
				float random = UnityEngine.Random.value;
				float pecentSum = 0;
				for(int i = 0; i < soundList.Count - 1; i += 2) {
					float percent = (float)(double)soundList[i];
					pecentSum += percent;
					if(random <= pecentSum) {
						string soundPath = soundList[i + 1] as string;
						_target.PlaySound(isStop ? SoundType.mainUI : SoundType.skill, soundPath);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Stops only the skill sound type, not sounds that PlaySound sent as mainUI.
	/// </summary>
	private void StopSound(List<object> list) {
		_target.StopSound(SoundType.skill);
	}

	/// <summary>
	/// Passes the new life length on through the inside event manager.
	/// </summary>
	private void SetSkillLifeFrame(List<object> list) {
		int lifeFrame = (int)(double)list[1];
		_intPacker._i = lifeFrame;
		_insideEventManager.Send(InsideEventType.setSkillLifeFrame, _intPacker);
	}

	/// <summary>
	/// The layout is [name, effect, posType, hangPoint, rotation, height, life, flag?, (index 8),
	/// lateral?, front?, ocsType?]. Nothing is created for an invisible caster, when ocsType is 1
	/// and the caster is not RoleSelf, or when creation returns a negative uid.
	/// </summary>
	private void CreateEffect(List<object> list) {
		if (!_target.GetVisible()) {
			return;
		}
		string effectName = list[1] as string;
		int posType = (int)(double)list[2];
		string hangPoint = list[3] as string;
		float rotationAdjust = (float)(double)list[4];
		float heightOffset = (float)(double)list[5];
		int life = (int)(double)list[6];
		string flag = list.Count > 7 ? list[7] as string : null;
		float lateralOffset = list.Count > 9 ? (float)(double)list[9] : 0;
		float frontOffset = list.Count > 10 ? (float)(double)list[10] : 0;
		int ocsType = list.Count > 11 ? (int)(double)list[11] : 0;
		if (1 == ocsType && !(_target is RoleSelf)) {
			return;
		}
		effectName = "sfx/prefabs/" + effectName;
		int effectUid =	_target.CreateEffect(effectName);
		if (effectUid < 0) {
			return;
		}
		// Monster casters scale the effect and all three offsets by their configured effect scale.
		float scale = 1;
		if (_target is RoleMonster) {
			scale = (_target as RoleMonster).ConfigEffectScale;
			_target.SetEffectScale(effectUid, scale);
			lateralOffset *= scale;
			heightOffset *= scale;
			frontOffset *= scale;
		}
		if (flag != null) {
			if (_effectFlagMap == null) {
				_effectFlagMap = new Dictionary<string, int>();
			}
			// Add throws if a flag is reused while its effect is still registered. RemoveEffect,
			// RemoveAllEffect and expiry through life countdown free the flag.
			_effectFlagMap.Add(flag, effectUid);
		}
		Vector3 rotation = Vector3.zero;
		// With posType 1 and a hang point, the effect is attached with raw offsets and only a y
		// rotation adjustment. Without a hang point it is placed at the caster, with its offset
		// turned by the caster's angle and its rotation based on the caster's.
		if (posType == 1) {
			if (hangPoint != null) {
				rotation.y = rotationAdjust;
				_target.SetEffectAttach(effectUid, hangPoint);
				_target.SetEffectPosOffset(effectUid, new Vector3(lateralOffset, heightOffset, frontOffset));
			} else {
				_effectManager.SetPos(effectUid, _target.GetPos());
				rotation = _target.GetEulerAngles();
				rotation.y += rotationAdjust;
				_target.SetEffectFollow(effectUid, null);
				Vector3 offsetV3 = Vector3.zero;
				if (0 != lateralOffset || 0 != frontOffset) {
					offsetV3 = QuaternionExtension.MulVec3XZ(QuaternionExtension.EulerY(_target.GetAngle()), lateralOffset, frontOffset);
				}
				offsetV3.y = heightOffset;
				_target.SetEffectPosOffset(effectUid, offsetV3);
			}
		} else {
			// Any other posType follows the bullet, with the offset turned by the bullet's angle.
			_effectManager.SetPos(effectUid, _bullet.GetPos());
			rotation = _bullet.GetEulerAngles();
			rotation.y += rotationAdjust;
			_target.SetEffectFollow(effectUid, _bullet);
			Vector3 offsetV3 = Vector3.zero;
			if (0 != lateralOffset || 0 != frontOffset) {
				offsetV3 = QuaternionExtension.MulVec3XZ(QuaternionExtension.EulerY(_bullet.GetAngle()), lateralOffset, frontOffset);
			}
			offsetV3.y = heightOffset;
			_target.SetEffectPosOffset(effectUid, offsetV3);
		}
		_target.SetEffectEulerAngles(effectUid, rotation);
		// Add throws if this uid is already tracked.
		_effectLifeMap.Add(effectUid, life);
	}

	/// <summary>
	/// Runs only for RoleSelf, the local player, and does nothing when the shake type or duration
	/// is not positive. The layout is [name, type, time, sharpness, lateral, height, front,
	/// rotateMax, rx, ry, rz].
	/// </summary>
	private void ShakeCamera(List<object> list) {
		if (!(_target is RoleSelf)) {
			return;
		}
		int shakeType = (int)(double)list[1];
		float time = (float)(double)list[2];
		float sharpness = (float)(double)list[3];
		float lateralMax = (float)(double)list[4];
		float heightMax = (float)(double)list[5];
		float frontMax = (float)(double)list[6];
		float rotateMax = (float)(double)list[7];
		float rotateX = (float)(double)list[8];
		float rotateY = (float)(double)list[9];
		float rotateZ = (float)(double)list[10];
		if (shakeType <= 0 || time <= 0) {
			return;
		}
		Vector3 forward = _target.GetForward();
		Vector3 right = _target.GetRight();
		Vector3 translate = new Vector3(lateralMax, heightMax, frontMax);
		Vector3 rotate = new Vector3(rotateX, rotateY, rotateZ);
		Main.Instance.MainCamCtrl.shakeCam(shakeType, time, sharpness, forward, right, translate, rotateMax, rotate, sharpness);
	}

	/// <summary>
	/// Removes the flagged effect from both maps; an unknown flag or a missing flag map makes this
	/// a no-op.
	/// </summary>
	private void RemoveEffect(List<object> list) {
		string flag = list[1] as string;
		if (_effectFlagMap == null || !_effectFlagMap.ContainsKey(flag)) {
			return;
		}
		int effectUid = _effectFlagMap[flag];
		_effectFlagMap.Remove(flag);
		_target.RemoveEffect(effectUid);
		_effectLifeMap.Remove(effectUid);
	}

	/// <summary>
	/// Removes every tracked effect and clears both maps, so all flags can be reused.
	/// </summary>
	private void RemoveAllEffect(List<object> list) {
		if (_effectLifeMap.Count != 0) {
			Dictionary<int, int>.Enumerator enumerator = _effectLifeMap.GetEnumerator();
			while (enumerator.MoveNext()) {
				int effectUid = enumerator.Current.Key;
				_target.RemoveEffect(effectUid);
			}
			_effectLifeMap.Clear();
		}
		if (_effectFlagMap != null) {
			_effectFlagMap.Clear();
		}
	}

	private void StopMove(List<object> list) {
		int targetType = (int)(double)list[1];
		if (targetType == (int)MoveTargetType.myself) {
			_target.StopMove();
		} else if (targetType == (int)MoveTargetType.effect) {
			_bullet.StopMove();
		}
	}
	#endregion

	/// <summary>
	/// Handlers are unregistered before the bullet is disposed, and tracked effects are removed
	/// from the caster. _target becomes null, so only Init may be called afterwards; Init also
	/// clears the per-role hit counts.
	/// </summary>
	public void Dispose() {
		if (_timeLineMap != null) {
			_timeLineMap.Clear();
		}
		_bullet.UnRegistInsideEvent(InsideEventType.updatePosXZ, OnBulletUpdatePosXZ);
		_bullet.UnRegistInsideEvent(InsideEventType.updateAngle, OnBulletUpdateAngle);
		_bullet.UnRegistInsideEvent(InsideEventType.onMoveEnd, OnBulletMoveEnd);
		_bullet.Dispose();
		_target.UnRegistInsideEvent(InsideEventType.updatePosXZ, OnTargetUpdatePosXZ);
		_target.UnRegistInsideEvent(InsideEventType.updateAngle, OnTargetUpdateAngle);
		_target.UnRegistInsideEvent(InsideEventType.onMoveBreaked, OnTargetMoveBreaked);
		_target.UnRegistInsideEvent(InsideEventType.onMoveEnd, OnTargetMoveEnd);
		if (_effectFlagMap != null && _effectFlagMap.Count != 0) {
			_effectFlagMap.Clear();
		}
		if (_effectLifeMap.Count != 0) {
			Dictionary<int, int>.Enumerator enumerator = _effectLifeMap.GetEnumerator();
			while (enumerator.MoveNext()) {
				int effectUid = enumerator.Current.Key;
				_target.RemoveEffect(effectUid);
			}
			_effectLifeMap.Clear();
		}
		_target = null;
	}
}
