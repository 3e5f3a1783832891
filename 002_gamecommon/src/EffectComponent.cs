/*
 * Tracks the visual effects one owner creates through the shared EffectManager, and forwards
 * per-effect changes only for ids this component created. Bone attachment can be requested before
 * the owner's model exists: SetAttach then attaches to null and records the bone name in a static
 * map, and OnModelLoaded later stores the model transform and replays those pending attachments. A
 * pair of inverse dictionaries optionally links a string flag to an effect id for lookup by name.
 * Init must run first, since it assigns the static manager and registers the model-loaded handler;
 * Dispose releases every remaining effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EffectComponent : BehaviourComponent
{
	/// <summary>
	/// Static, so all instances share it; it is assigned by the first Init of any instance.
	/// </summary>
	private static EffectManager _effectManager;
	/// <summary>
	/// Ids created here and not yet removed; every forwarding method except GetScale ignores ids
	/// outside this set.
	/// </summary>
	private HashSet<int> _effectIdMap = new HashSet<int>();
	/// <summary>
	/// Static and shared across all instances: pending bone names for attachments requested before
	/// a model was loaded, keyed by effect id and consumed by OnModelLoaded.
	/// </summary>
	private static Dictionary<int, string> _attachBoneNameMap = new Dictionary<int, string>();
	/// <summary>
	/// Created lazily in SetEffectFlag together with _effectFlagIdMap; the two are kept as exact
	/// inverses of each other.
	/// </summary>
	private Dictionary<string, int> _effectFlagMap;
	private Dictionary<int, string> _effectFlagIdMap;
	/// <summary>
	/// Root of the loaded main model; null until onMainModelLoaded fires and again after Dispose.
	/// </summary>
	private Transform _t;
	public override void Init(InsideEventManager manager)
	{
		base.Init(manager);
		if (_effectManager == null)
		{
			_effectManager = EffectManager.Instance;
		}
		RegistInsideEvent(InsideEventType.onMainModelLoaded, new Action<object>(OnModelLoaded));
	}
	public HashSet<int>.Enumerator GetEffectIdMapIter()
	{
		return _effectIdMap.GetEnumerator();
	}
	private void OnModelLoaded(object obj)
	{
		GameObject gameObject = obj as GameObject;
		this._t = gameObject.transform;
		if (_effectIdMap.Count == 0)
		{
			return;
		}
		// Replays each pending attachment once: the entry is removed whether or not the manager
		// still reports the effect as attach type.
		HashSet<int>.Enumerator enumerator = _effectIdMap.GetEnumerator();
		while (enumerator.MoveNext())
		{
			int current = enumerator.Current;
			if (_attachBoneNameMap.ContainsKey(current))
			{
				string boneName = _attachBoneNameMap[current];
				if (_effectManager.GetEffectType(current) == EffectManager.EffectType.attach)
				{
					SetAttach(current, boneName);
				}
				_attachBoneNameMap.Remove(current);
			}
		}
	}
	public int CreateEffect(string path)
	{
		int effectId = _effectManager.CreateEffect(path);
		// Recording the id is what lets the Set* methods accept it later.
		this._effectIdMap.Add(effectId);
		return effectId;
	}
	public void SetScale(int id, float scale)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		_effectManager.SetScale(id, scale);
	}
	public float GetScale(int id)
	{
		return _effectManager.GetScale(id);
	}
	public void SetAttach(int id, string boneName)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		// With no model yet, the effect is attached to null for now and the bone name is stored,
		// overwriting any earlier request for the same id.
		if (null == this._t)
		{
			_effectManager.SetAttach(id, null);
			if (!EffectComponent._attachBoneNameMap.ContainsKey(id))
			{
				EffectComponent._attachBoneNameMap.Add(id, boneName);
			}
			else
			{
				EffectComponent._attachBoneNameMap[id] = boneName;
			}
			return;
		}
		Transform transform = this._t.FindChild(boneName);
		// An unmatched bone name falls back to the model root, so the effect is still attached.
		if (null == transform)
		{
			transform = this._t;
		}
		_effectManager.SetAttach(id, transform);
	}
	public void SetFollow(int id, IMoveComponent iMoveComponent)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		_effectManager.SetFollow(id, iMoveComponent);
	}
	public void SetStand(int id)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		_effectManager.SetStand(id);
	}
	public void SetEffectFlag(int id, string flag)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		if (this._effectFlagMap == null)
		{
			this._effectFlagMap = new Dictionary<string, int>();
			this._effectFlagIdMap = new Dictionary<int, string>();
		}
		// Only the first flag for an id is kept; later calls for that id do nothing. A flag
		// already linked to another id makes Dictionary.Add throw ArgumentException.
		if (!this._effectFlagIdMap.ContainsKey(id))
		{
			this._effectFlagIdMap.Add(id, flag);
			this._effectFlagMap.Add(flag, id);
		}
	}
	public string GetEffectFlag(int id)
	{
		if (this._effectFlagIdMap == null || !this._effectFlagIdMap.ContainsKey(id))
		{
			return null;
		}
		return this._effectFlagIdMap[id];
	}
	public int GetEffectIdByFlag(string flag)
	{
		if (this._effectFlagMap == null || !this._effectFlagMap.ContainsKey(flag))
		{
			// 0 is returned when the flag is unknown or no flag was ever set.
			return 0;
		}
		return this._effectFlagMap[flag];
	}
	public void RemoveEffectFlag(string flag)
	{
		if (this._effectFlagMap == null || !this._effectFlagMap.ContainsKey(flag))
		{
			return;
		}
		// Both directions are removed, which keeps the two maps inverse.
		int key = this._effectFlagMap[flag];
		this._effectFlagIdMap.Remove(key);
		this._effectFlagMap.Remove(flag);
	}
	public void SetPosOffset(int id, Vector3 posOffset)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		_effectManager.SetPosOffset(id, posOffset);
	}
	public void SetPos(int id, Vector3 pos)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		_effectManager.SetPos(id, pos);
	}
	public void SetEulerAngles(int id, Vector3 eulerAngles)
	{
		if (!this._effectIdMap.Contains(id))
		{
			return;
		}
		_effectManager.SetEulerAngles(id, eulerAngles);
	}
	public void RemoveEffect(int id, float recycleTime = 10f)
	{
		// The flag is dropped first; the manager is told to remove the effect only if this
		// component owned the id.
		string effectFlag = GetEffectFlag(id);
		if (effectFlag != null)
		{
			RemoveEffectFlag(effectFlag);
		}
		if (this._effectIdMap.Remove(id))
		{
			_effectManager.RemoveEffect(id, recycleTime);
		}
	}
	public override void Dispose()
	{
		base.Dispose();
		if (null != this._t)
		{
			this._t = null;
		}
		if (this._effectFlagMap != null)
		{
			this._effectFlagMap.Clear();
		}
		if (this._effectFlagIdMap != null)
		{
			this._effectFlagIdMap.Clear();
		}
		// Remaining effects are released with a recycle time of 30 rather than the default 10 used
		// by RemoveEffect.
		if (this._effectIdMap.Count == 0)
		{
			return;
		}
		HashSet<int>.Enumerator enumerator = this._effectIdMap.GetEnumerator();
		while (enumerator.MoveNext())
		{
			_effectManager.RemoveEffect(enumerator.Current, 30f);
		}
		this._effectIdMap.Clear();
	}
}
