/*
 * Plays a short animation for each newly gained item, queued by AddItem in first-seen order with
 * repeated ids merged into one entry. Update shows the window while items are queued and hides it
 * once the queue and running animations are both empty. CheckEffect starts at most one
 * GetNewItemView per 0.2 s of real time, with up to _max running, reusing finished views from
 * _freelist.
 */
using System.Collections.Generic;
using UnityEngine;

public class WndGetNewItem : WndBase {
	private int _max = 5;

	private bool _isOpen;
	private Dictionary<int, long> _itemMap = new Dictionary<int, long>();
	private List<int> _itemList = new List<int>();
	private List<GetNewItemView> _runningList = new List<GetNewItemView>();
	private List<GetNewItemView> _freelist = new List<GetNewItemView>();

	private GameObject _parent;
	private GameObject _cellPrefab;

	private GameObject _target;
	private GameObject _defTargetGo;

	private float _lastEffectTime;

	public override void Init() {
		base.Init();

		_uiLayerConfig = UIConfig.UILayer.toppopup;
	}

	protected override void InitUI() {
		base.InitUI();

		_parent = GetGameObject("parent");
		_cellPrefab = GetGameObject("CommonItemCell");

		_defTargetGo = GetGameObject("defTarget");
	}

	/// <summary>
	/// Looks up the bag function icon lazily and caches it; until it is found, the default target
	/// object is returned.
	/// </summary>
	public GameObject target {
		get {
			if (null == _target) {
				GetMoveDestGo();
			}
			if (null != _target) {
				return _target;
			}
			return _defTargetGo;
		}
	}

	public List<int> ItemList {
		get { return _itemList; }
	}

	private void GetMoveDestGo() {
		WndFunctionIcon wnd = ViewManager.Get<WndFunctionIcon>();
		if (wnd.FunctionIconDic == null) {
			return;
		}
		FunctionIcon fi;
		wnd.FunctionIconDic.TryGetValue("WndBag", out fi);
		if (fi == null || null == fi.Go) {
			return;
		}

		_target = fi.Go;
	}

	public void AddItem(int itemid, double count, int priority) {

		if (_itemMap.ContainsKey(itemid)) {
			// Counts for an already queued id are summed after truncation to long; the id keeps
			// its original queue position.
			_itemMap[itemid] = (_itemMap[itemid] + (long)count);
		} else {
			_itemMap[itemid] = (long)count;
			_itemList.Add(itemid);
		}
	}

	protected override void OnShow() {
		if (!_isOpen) {
			_isOpen = true;
			CheckEffect();
		}
	}

	protected override void OnHide() {
		_isOpen = false;
	}

	public override void Update() {
		if (IsVisible) {
			if (_itemList.Count <= 0 && _runningList.Count <= 0) {
				IsVisible = false;
				return;
			}
			CheckEffect();
		} else if (_itemList.Count > 0) {
			IsVisible = true;
		}
	}

	private void CheckEffect() {
		if (null == CachedGo) {
			return;
		}
		if (_itemList.Count <= 0) {
			return;
		}
		if (_runningList.Count >= _max) {
			return;
		}
		// Nothing starts unless the scene allows item-into-bag effects and has finished loading;
		// queued items wait for a later Update.
		if (!SceneControl.IsInSceneShowItemIntoBag
			|| SceneControl.CurScene == null
			|| SceneControl.CurScene.LoadProgress < 1) {
			return;
		}
		if (Time.realtimeSinceStartup - _lastEffectTime < 0.2f) {
			return;
		}
		_lastEffectTime = Time.realtimeSinceStartup;

		GetNewItemView giv = null;
		if (_freelist.Count > 0) {
			giv = _freelist[_freelist.Count - 1];
			_freelist.RemoveAt(_freelist.Count - 1);
		} else {
			giv = new GetNewItemView(UGUITools.AddChild(_parent, _cellPrefab), OnFinish);
		}

		giv.itemid = _itemList[0];
		_itemList.RemoveAt(0);

		_itemMap.Remove(giv.itemid);

		_runningList.Add(giv);
	}

	/// <summary>
	/// Returns the view to the pool and tries at once to start the next queued item, under the same
	/// limits.
	/// </summary>
	private void OnFinish(GetNewItemView iv) {
		iv.go.SetActive(false);
		_runningList.Remove(iv);
		_freelist.Add(iv);

		CheckEffect();
	}
}
