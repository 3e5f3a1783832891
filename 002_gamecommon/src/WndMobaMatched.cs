/*
 * A confirmation window shown after a match is found, where players press OK to accept before a
 * 30-second countdown from MobaModel.ConfirmDeadline ends. Update redraws the remaining seconds at
 * most once per real second. UpdateCount counts members of both teams with a positive
 * enter_fight_state and greys OK once the local player has confirmed or has no data. OK clicks are
 * throttled to one request per second. While shown, the window listens for room, teamer and status
 * events and closes when the status leaves MachedAndWait.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;
using game_common.net_msg;
using UnityEngine.UI;

public class WndMobaMatched : WndBase
{
	MobaModel _mod;
	float _clicktime = 0;

	GridLayoutGroup _grid;
	GameObject _itemprefab;
	Text _num;
	Text _time;
	UIButton _btnOK;

	/// <summary>
	/// This caches the grey state so SetGray runs only when it changes. InitUI resets it for a
	/// freshly built window.
	/// </summary>
	bool _isBtnGray = false;
	float _lastUpdateTime;

	public override void Init ()
	{
		base.Init ();
		wndType = WndType.NeedBg;
		_mod = ModelManager.Get<MobaModel> ();
	}

	protected override void InitUI ()
	{
		_isBtnGray = false;
		base.InitUI ();

		_num = GetComponent<Text> ("num");
		_time = GetComponent<Text> ("time");
		_grid = GetComponent<GridLayoutGroup> ("scroll/grid");
		_itemprefab = GetGameObject ("scroll/itemprefab");
		_btnOK = UIButton.Get (GetGameObject ("btnOK"));
		_btnOK._onClick = OnClickOK;
	}

	public override void Dispose ()
	{
		if (_items.Count > 0) {
			_items.Clear ();
		}
		base.Dispose ();
	}


	protected override void OnShow ()
	{
		base.OnShow ();
		Refresh ();
		EventManager.Regist (EventEnum.MobaRoomUpdate, OnMobaRoomUpdate);
		EventManager.Regist (EventEnum.MobaTeamerUpdate, OnMobaTeamerUpdate);
		EventManager.Regist (EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
	}

	protected override void OnHide ()
	{
		// The uid-to-slot map is emptied each time the window hides.
		_playerDict.Clear ();
		EventManager.UnRegist (EventEnum.MobaRoomUpdate, OnMobaRoomUpdate);
		EventManager.UnRegist (EventEnum.MobaTeamerUpdate, OnMobaTeamerUpdate);
		EventManager.UnRegist (EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
		base.OnHide ();
	}

	void UpdateCount ()
	{
		int count = 0;
		int count2 = 0;
		if (_mod.MyTeam != null) {
			count2 += _mod.MyTeam.Count;
			for (int i = 0; i < _mod.MyTeam.Count; i++) {
				var data = _mod.MyTeam [i];
				// A member counts as confirmed when enter_fight_state is positive. For example, 3
				// of 5 on one team and 4 of 5 on the other give 7 and 10 to the format string.
				if (data.enter_fight_state > 0) {
					count++;
				}
			}
		}
		if (_mod.TheirTeam != null) {
			count2 += _mod.TheirTeam.Count;
			for (int i = 0; i < _mod.TheirTeam.Count; i++) {
				var data = _mod.TheirTeam [i];
				if (data.enter_fight_state > 0) {
					count++;
				}
			}
		}

		// OK is greyed when there is no local player data or the local player has already
		// confirmed.
		bool gray = _mod.SelfData == null || _mod.SelfData.enter_fight_state > 0;
		if (_isBtnGray != gray) {
			_isBtnGray = gray;
			UGUITools.SetGray (_btnOK.gameObject, _isBtnGray);
		}

		_num.text = string.Format (LanguageManager.GetWord (1001568), count, count2);

	}

	void Refresh ()
	{
	}

	List<MobaMatchedItemView> _items = new List<MobaMatchedItemView> ();

	MobaMatchedItemView GetItem (int index)
	{
		// Slots are reused by index. A missing slot is appended at the end whatever the index, so
		// callers must request indices in order from 0.
		if (index < _items.Count) {
			return _items [index];
		}
		var item = new MobaMatchedItemView ();
		_items.Add (item);
		item.SetGo (UGUITools.AddChild (_grid.gameObject, _itemprefab));
		return item;
	}

	Dictionary<uint, MobaMatchedItemView> _playerDict = new Dictionary<uint, MobaMatchedItemView> ();

	void OnMobaRoomUpdate (object obj)
	{
		Refresh ();
	}

	void OnMobaTeamerUpdate (object obj)
	{
		Refresh ();
	}

	void OnClickOK (GameObject go)
	{
		// _clicktime starts at 0, so the first click passes. Later clicks less than one real
		// second apart are ignored.
		if (Time.realtimeSinceStartup - _clicktime < 1) {
			return;
		}
		_clicktime = Time.realtimeSinceStartup;
		_mod.ReqConfirmMatch ();
	}

	public override void Update ()
	{
		// Nothing is drawn while the window is hidden or not built yet.
		if (!IsVisible || null == CachedGo) {
			return;
		}
		if (Time.realtimeSinceStartup - _lastUpdateTime < 1) {
			return;
		}
		_lastUpdateTime = Time.realtimeSinceStartup;
		// base.Update runs only on the once-per-second path, not every frame.
		base.Update ();
		// Elapsed time since ConfirmDeadline is truncated to whole seconds and subtracted from 30.
		// For example, 12.7 gives 18, and anything past 30 is clamped to 0.
		int time = 30 - (int)Util.GetPassTime (_mod.ConfirmDeadline);
		if (time < 0) {
			time = 0;
		}
		_time.text = string.Format (LanguageManager.GetWord (1001569), time);
	}

	void OnMobaStatusUpdate (object obj)
	{
		// Any status other than MachedAndWait closes the window.
		if (_mod.Status != MobaStatus.MachedAndWait) {
			IsVisible = false;
		} else {
			Refresh ();
		}
	}

	/// <summary>
	/// A single member slot in the grid, showing head icon, border and career icon for one teamer.
	/// </summary>
	class MobaMatchedItemView
	{
		game_common.net_msg.MobaTeamerData _info;
		GameObject _go;
		Image _icon;
		Image _border;
		Image _imgCareer;

		public void SetGo (GameObject go)
		{
			_go = go;
			_icon = UGUITools.GetComponent<Image> (_go, "icon");
			_border = UGUITools.GetComponent<Image> (_go, "border");
			_imgCareer = UGUITools.GetComponent<Image> (_go, "careericon");
		}

		public void SetVisible (bool v)
		{
			if (null != _go) {
				_go.SetActive (v);
			}
		}

		public void SetInfo (game_common.net_msg.MobaTeamerData info)
		{
			_info = info;
			if (null == _go) {
				return;
			}
			// A null record hides the slot and stops before any icon work.
			_go.SetActive (_info != null);
			if (null == _info) {
				return;
			}
			if (!_go.activeSelf) {
				_go.SetActive (true);
			}
			HeaderUtil.SetHeadIcon (_icon, _info.modelid);
			var color = _icon.color;
			// Confirmed members are drawn fully opaque, and unconfirmed ones at 30% alpha.
			color.a = _info.enter_fight_state > 0 ? 1 : 0.3f;
			_icon.color = color;
			CareerUtil.GetCareerIconSprite (_info.career, CareerIconCallback);
		}

		/// <summary>
		/// The sprite is cast with as, so a non-Sprite asset reaches SetSprite as null.
		/// </summary>
		void CareerIconCallback (Object obj, string p)
		{
			Sprite sprite = obj as Sprite;
			UGUITools.SetSprite (_imgCareer, sprite);
			_imgCareer.SetNativeSize ();
		}
	}
}
