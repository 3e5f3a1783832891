/*
 * The lobby window for the mode. InitUI hides or disables several parts of the layout, wires the
 * match, close, rule and chat buttons, and shows a friend list whose visibility follows the
 * window's. While shown, the window listens for room, status and matching-count events. A status
 * other than Start or Matching closes the window, and the match button's label follows the
 * Matching state. The match button cancels an ongoing match or starts one, first asking to stop a
 * team match if TeamModel reports one running. Closing asks for confirmation before requesting to
 * leave the room.
 */
using UnityEngine;
using System.Collections.Generic;

using DG.Tweening;
using game_common.net_msg;
using UnityEngine.UI;

public class WndMobaMain : WndBase
{
	MobaModel _mod;

	Text _numplayerText;
	Text _mapText;
	Text _txtBtn;
	UIButton _btnMatch;
	ScrollRect _scroll;
	GridLayoutGroup _grid;
	GameObject _playerPrefab;
	GameObject _gridGo;
	ViewMobaFriendList _viewFriend;
	Button _btnClose;

	Text _txtNumMatching;

	public override void Init ()
	{
		base.Init ();
		wndType = WndType.NeedBg;

		_mod = ModelManager.Get<MobaModel> ();
	}

	protected override void InitUI()
	{
		base.InitUI ();

		_viewFriend = new ViewMobaFriendList ();
		_viewFriend.CachedGo = GetGameObject ("friendlistview");

		// imgNum is optional here and is hidden only if it exists.
		GameObject go = GetGameObject ("imgNum");

		if (null != go)
		{
			go.SetActive (false);
		}

		_numplayerText = GetComponent<Text> ("numplayer");
		_numplayerText.gameObject.SetActive (true);

		_mapText = GetComponent<Text> ("map");
		_mapText.enabled = false;

		_scroll = GetComponent<ScrollRect> ("scroll");
		// Scrolling, Mask clipping and the background Image of the scroll area are all switched
		// off.
		_scroll.enabled = false;
		var mask = _scroll.gameObject.GetComponent<Mask> ();
		mask.enabled = false;
		var image = _scroll.gameObject.GetComponent<Image> ();
		image.enabled = false;

		_grid = GetComponent<GridLayoutGroup> ("scroll/grid");
		_gridGo = _grid.gameObject;
		_playerPrefab = GetGameObject ("scroll/itemprefab");
		// The player prefab is a hidden template, not a visible slot.
		_playerPrefab.SetActive (false);
		_btnMatch = UIButton.Get (GetGameObject ("btnMatch"));
		_btnMatch._onClick = OnClickMatch;
		_txtBtn = GetComponent<Text> ("btnMatch/Text");
		_btnClose = GetComponent<Button> ("CommonCloseBtn");
		// The close button uses Unity's Button.onClick, which passes no argument. The other
		// buttons use UIButton._onClick, which passes the clicked GameObject.
		_btnClose.onClick.AddListener (OnClickClose);

		var btnRule = UIButton.Get (GetGameObject ("btnRule"));
		btnRule._onClick = OnClickRule;
		var btnChat = UIButton.Get (GetGameObject ("btnChat"));
		btnChat._onClick = OnClickChat;

		_txtNumMatching = GetComponent<Text> ("_txtNumMatching");
	}

	protected override void OnShow ()
	{
		base.OnShow ();
		// The friend list is shown here and hidden in OnHide, so it follows the window's own
		// visibility.
		_viewFriend.IsVisible = true;
		EventManager.Regist (EventEnum.MobaRoomUpdate, OnMobaRoomUpdate);
		EventManager.Regist (EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
		EventManager.Regist (EventEnum.MobaMatchingCountUpdate, OnMobaMatchingCountUpdate);
	}

	protected override void OnHide ()
	{
		EventManager.UnRegist (EventEnum.MobaRoomUpdate, OnMobaRoomUpdate);
		EventManager.UnRegist (EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
		EventManager.UnRegist (EventEnum.MobaMatchingCountUpdate, OnMobaMatchingCountUpdate);
		_viewFriend.IsVisible = false;
		base.OnHide ();
	}

	void OnMobaRoomUpdate (object obj)
	{
	}

	void OnMobaStatusUpdate (object obj)
	{
		// For example, the window stays open for Start or Matching, and any other status such as
		// Idle closes it; the label and count are updated either way.
		if (MobaStatus.Start != _mod.Status && MobaStatus.Matching != _mod.Status) {
			IsVisible = false;
		}

		UpdateBtnText ();
		UpdateMatchingCount ();
	}

	void UpdateBtnText ()
	{
		// While matching, the button shows a different localized label, so the same button doubles
		// as cancel.
		if (_mod.Status == MobaStatus.Matching) {
			_txtBtn.text = LanguageManager.GetWord (1001565);
		} else {
			_txtBtn.text = LanguageManager.GetWord (1000479);
		}
	}

	List<MobaMainItemView> _playerList = new List<MobaMainItemView> ();

	void OnClickMatch (GameObject go)
	{
		// A click during Matching only cancels and never starts a new match.
		if (_mod.Status == MobaStatus.Matching) {
			_mod.ReqCancleMatch ();
			return;
		}

		var teamMod = ModelManager.Get<TeamModel> ();
		if (teamMod.IsMatching ()) {
			var t = LanguageManager.GetWord (1000042);
			var s = LanguageManager.GetWord (1001426);
			// When the player confirms, the team match is stopped before the start request is
			// sent.
			WndCommonConfirm.ShowConfirm (t, s,
				() => {
					teamMod.StopMatching ();
					_mod.ReqStartMatch ();
				}, null, 0, 0, ConfirmTickType.Cancel);
		} else {
			_mod.ReqStartMatch ();
		}
	}

	void OnClickClose ()
	{
		var _t = LanguageManager.GetWord (1000042);
		var _s = LanguageManager.GetWord (1001566);
		// The quit request is sent only from the confirm callback.
		WndCommonConfirm.ShowConfirm (_t, _s, ()=> {
			_mod.ReqQuitMobaRoom();
		}, null, 0, 0, ConfirmTickType.Cancel);
	}

	void OnClickRule (GameObject go)
	{
		// Shows a localized rule text, passing 360 and middle-left alignment to WndTip.ShowNormal.
		ViewManager.Get<WndTip> ().ShowNormal (LanguageManager.GetWord (14021), 360, TextAnchor.MiddleLeft);
	}

	void OnClickChat (GameObject go)
	{
		var wnd = ViewManager.Get<WndChat> ();
		// Setting the chat window hidden then visible forces a full hide and show cycle, even when
		// it is already open.
		wnd.IsVisible = false;
		wnd.IsVisible = true;
	}

	void UpdateMatchingCount ()
	{
	}

	void OnMobaMatchingCountUpdate (object obj)
	{
		UpdateMatchingCount ();
	}
}
