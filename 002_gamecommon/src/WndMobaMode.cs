/*
 * A mode selection window with a grid, an item prefab, a close button and a rule button. The rule
 * button shows a localized tip with 360 and middle-left alignment. While shown, the window listens
 * for MobaStatusUpdate and closes itself whenever MobaModel's status is anything other than Idle.
 * Dispose disposes every MobaModeItemView in _items before clearing the list and calling the base.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;
using game_common.net_msg;
using UnityEngine.UI;
using ProtoBuf.Net;

public class WndMobaMode : WndBase
{
	GameObject _itemprefab;
	GameObject _gridGo;
	ScrollRect _scroll;
	GridLayoutGroup _grid;

	public override void Init ()
	{
		base.Init ();
		wndType = WndType.NeedBg;
	}

	protected override void InitUI ()
	{
		base.InitUI ();

		_scroll = GetComponent<ScrollRect> ("scroll");
		_grid = GetComponent<GridLayoutGroup> ("scroll/grid");
		_gridGo = _grid.gameObject;
		_itemprefab = GetGameObject ("itemprefab");
		var btnClose = GetComponent<Button> ("CommonCloseBtn");
		btnClose.onClick.AddListener (OnClickClose);

		var btnRule = UIButton.Get (GetGameObject ("btnRule"));
		btnRule._onClick = OnClickRule;
	}

	public override void Dispose ()
	{
		if (_items.Count > 0) {
			for (int i = 0; i < _items.Count; i++) {
				// Each item is disposed before the list is cleared, so no item is dropped while
				// still holding its resources.
				_items [i].Dispose ();
			}
			_items.Clear ();
		}
		base.Dispose ();
	}

	protected override void OnShow ()
	{
		base.OnShow ();
		EventManager.Regist (EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
	}

	protected override void OnHide ()
	{
		EventManager.UnRegist (EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
		base.OnHide ();
	}
	List<MobaModeItemView> _items = new List<MobaModeItemView> ();

	void OnClickItem (MobaModeItemView item)
	{
	}

	void OnClickClose ()
	{
		// Closing only hides the window and sends no request.
		IsVisible = false;
	}

	void OnMobaStatusUpdate (object obj)
	{
		var mod = ModelManager.Get<MobaModel> ();
		// Once the player has left the Idle state, for example by starting a match, this window
		// closes.
		if (mod.Status != MobaStatus.Idle) {
			IsVisible = false;
		}
	}

	void OnClickRule (GameObject go)
	{
		ViewManager.Get<WndTip> ().ShowNormal (LanguageManager.GetWord (14021), 360, TextAnchor.MiddleLeft);
	}
}
