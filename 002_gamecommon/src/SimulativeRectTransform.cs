/*
 * Mirrors a RectTransform hierarchy as a tree of nodes, so positions and active flags can follow
 * the original nesting after the Unity objects are moved. Parse records each node's local anchored
 * position and then moves the root's direct children to the root's parent. Once SetRTParent has
 * flagged a node, setting its anchodedPosition writes the sum of positions along its tree chain to
 * its RectTransform. The anchodedPosition and active setters each re-run on the children, so
 * changes flow down the tree.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 一个模拟的ugui rt节点
/// </summary>
public class SimulativeRectTransform
{
	/// <summary>
	/// rectTransform
	/// </summary>
    public RectTransform _rt;

	/// <summary>
	/// 上一次计算的坐标点
	/// </summary>
	Vector2 _realAnchoredPosition = Vector2.zero;
	/// <summary>
	/// Wraps go's RectTransform, or none when go is null, without reading children; the node has no
	/// parent and position zero.
	/// </summary>
	public static SimulativeRectTransform Create(GameObject go)
	{
		RectTransform rt = null;
		if(null != go)
		{
			rt = go.GetComponent<RectTransform>();
		}
		return new SimulativeRectTransform(){
			_rt = rt,
		};
	}

	/// <summary>
	/// 解析gameObject获得一个模拟树
	/// </summary>
	public static SimulativeRectTransform Parse(GameObject go)
	{
		// go must carry a RectTransform, and so must every descendant, since ParseChild reads
		// anchoredPosition from each.
		RectTransform rootRt = go.GetComponent<RectTransform>();
		
		SimulativeRectTransform simulateRoot = new SimulativeRectTransform();
		simulateRoot._rt = rootRt;
		ParseChild(simulateRoot);
		
		//避免影响到一般模式的原先的节点（）
		Transform oldParent = rootRt.parent;
		// Always index 0: each SetParent removes that child from rootRt, so the next one shifts
		// down; local values are kept (worldPositionStays false).
		while(rootRt.childCount > 0)
		{
			rootRt.GetChild(0).SetParent(oldParent ,false);
		}
		
		return simulateRoot;
	}
	
	static void ParseChild(SimulativeRectTransform srt)
	{
		RectTransform rootRt = srt._rt;
		//拥有一个默认的坐标
		srt.anchodedPosition = rootRt.anchoredPosition;
		int cnt = rootRt.childCount;
		for(int i = 0;i < cnt;i++)
		{
			RectTransform childRt = rootRt.GetChild(i) as RectTransform;
			ParseChild(new SimulativeRectTransform(){
				_rt = childRt, 
				parent = srt
			});
		}
	}
	
	/// <summary>
	/// 子列表
	/// </summary>
	List<SimulativeRectTransform> _childList = new List<SimulativeRectTransform>();
	
	/// <summary>
	/// Mirrors _childList so AddChild rejects duplicates and Remove ignores unknown nodes.
	/// </summary>
	HashSet<SimulativeRectTransform> _map = new HashSet<SimulativeRectTransform>();
	
	private SimulativeRectTransform()
	{
	}
	
	public string name{
		get{
			if(null == _rt)
			{
				return "empty";
			}
			return _rt.name;
		}
		set{
			if(null == _rt) return;
			_rt.name = value;
		}
	}

	/// <summary>
	/// _realAnchoredPosition
	/// </summary>
	/// <value>The real anchored position.</value>
	Vector2 RealAnchoredPosition{
		// Sums local positions from the root down; root (10,0) and child (5,5) give the child
		// (15,5).
		get{
			if(parent == null){
				_realAnchoredPosition = anchodedPosition;
			}else{
				_realAnchoredPosition = parent.RealAnchoredPosition + anchodedPosition;
			}
			return _realAnchoredPosition;
		}
	}
	
	bool _calcPos = false;

	Vector2 _anchoredPosition = Vector2.zero;
	public Vector2 anchodedPosition
	{
		set{
			_anchoredPosition = value;
			if(_calcPos)
			{
				Vector2 pos = value;
				if(_parent != null)
				{
					pos += _parent.anchodedPosition;
				}
				if(null != _rt)
				{
					Vector2 ps = _rt.anchoredPosition;
					Vector2 pn = this.RealAnchoredPosition;
					// Writes only when the squared gap is at least 0.0001, a distance of 0.01 or
					// more.
					if(Vector2.SqrMagnitude(ps - pn) >= 0.0001f)
					{
						_rt.anchoredPosition = pn;
					}
				}
			}
			for(int i = 0;i < _childList.Count;i++)
			{
				SimulativeRectTransform child = _childList[i];
				// Re-assigning the child's own value re-runs this setter on it, so its summed
				// position is rewritten after this node moved.
				child.anchodedPosition = child.anchodedPosition;
			}
		}
		get{
			return _anchoredPosition;
		}
	}
	
	public void SetRTParent(RectTransform rtParent)
	{
		// Only flags the node; the summed position is written at the next anchodedPosition set on
		// it or an ancestor.
		_calcPos = true;
		if(null != _rt)
		{
			_rt.SetParent(rtParent ,false);
		}
	}
	
	SimulativeRectTransform _parent = null;
	/// <summary>
	/// 父节点
	/// </summary>
	/// <value>The parent.</value>
	public SimulativeRectTransform parent
	{
		set{
			if(_parent != null)
			{
				_parent.Remove(this);
			}
			_parent = value;
			// value must not be null, since AddChild is called on it.
			_parent.AddChild(this);
		}
		get{
			return _parent;
		}
	}
	
	void AddChild(SimulativeRectTransform srt)
	{
		if(_map.Contains(srt))
		{
			return;
		}
		_childList.Add(srt);
		_map.Add(srt);
	}

	public void Remove(SimulativeRectTransform srt)
	{
		if(!_map.Contains(srt))
		{
			return;
		}
		_map.Remove(srt);
		_childList.Remove(srt);
	}
	
	public SimulativeRectTransform FindChild(string path)
	{
		SimulativeRectTransform srt = this;
		if(path != null)
		{
			foreach(string p in path.Split('/'))
			{
				srt = srt.FindChildByName(p);
				if(srt == null)
				{
					srt = null;
					break;
				}
			}
		}

		return srt;
	}
	
	SimulativeRectTransform FindChildByName(string name)
	{
		SimulativeRectTransform ret = null;
		// No break, so with duplicate names the last match wins.
		for(int i = 0;i < _childList.Count;i++)
		{
			if(_childList[i].name == name)
			{
				ret = _childList[i];
			}
		}
		return ret;
	}
	
	/// <summary>
	/// A null path searches this node; gives null when a path segment or the RectTransform is
	/// missing.
	/// </summary>
	public T GetComponent<T>(string path = null) where T : Component
	{
		SimulativeRectTransform srt = FindChild(path);
		if(srt == null || null == srt._rt)
		{
			return null;
		}
		return srt._rt.GetComponent<T>();
	}
	
	public void Dispose()
	{
		// Children are destroyed one by one, since after Parse their GameObjects need not sit
		// under this one.
		for(int i = 0;i < _childList.Count;i++)
		{
			_childList[i].Dispose();
		}
		if(null != _rt)
		{
			GameObject.Destroy(_rt.gameObject);
		}
	}
	bool _realActive = true;


	/// <summary>
	/// RealActive
	/// </summary>
	/// <value><c>true</c> if real active; otherwise, <c>false</c>.</value>
	bool RealActive{
		get{
			if(parent == null){
				_realActive = _active;
			}else{
				_realActive = parent.RealActive && _active;
			}
			return _realActive;
		}
	}

	bool _active = true;

	public bool active{
		get{
			return _active;
		}
		set{
			_active = value;
			if(null != _rt)
			{
				// Uses the flag ANDed over all tree ancestors, since the Unity objects may no
				// longer be nested as the tree is.
				_rt.gameObject.SetActive(RealActive);
			}
			for(int i = 0;i < _childList.Count;i++)
			{
				SimulativeRectTransform child = _childList[i];
				child.active = child.active;
			}
		}
	}
}
