/*
 * A collapsible panel with the local player's basic attributes and an embedded
 * MobaDetailPropertyView for the full list. InitView wires three clicks: btn_open folds or unfolds
 * the panel, btn_tip toggles the detail view, and clicking the detail view itself hides it. While
 * the panel is visible it subscribes to five fields of final_fight_attr, each routed to
 * UpdateProperty, and it unsubscribes from the same five when hidden. Open sets isActive and
 * refreshes the values on activation.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using ProtoBuf.Net;
public class MobaPropertyView : BaseSubView
{
	MobaDetailPropertyView detailView;

	private GameObject view;
	private Transform t_arrow;
	private RectTransform rt_open;

	private Text hp;
	private Text attack;
	private Text pDef;
	private Text mDef;

	/// <summary>
	/// The panel starts unfolded, and ClickOpen flips this flag before UpdateView applies it.
	/// </summary>
	private bool isOpen = true;

	public MobaPropertyView (GameObject go) : base (go)
	{
	}

	protected override void InitView ()
	{
		// The detail view is built on the detailProperty child. That same object is also made
		// clickable below so it can close itself.
		detailView = new MobaDetailPropertyView (GetGameObject ("detailProperty"));
		UIButton.Get (GetGameObject ("btn_open"))._onClick = ClickOpen;
		UIButton.Get (GetGameObject ("view/btn_tip"))._onClick = ClickTips;
		UIButton.Get (GetGameObject ("detailProperty"))._onClick = ClickCloseTip;
		t_arrow = GetGameObject ("btn_open/arrow").transform;
		rt_open = GetGameObject ("btn_open").GetComponent<RectTransform> ();
		view = GetGameObject ("view");
		hp = GetComponent<Text> ("view/words/hp");
		attack = GetComponent<Text> ("view/words/attack");
		pDef = GetComponent<Text> ("view/words/pdef");
		mDef = GetComponent<Text> ("view/words/mdef");

		// Places the panel 75 units up in its parent's local space.
		transform.localPosition = new Vector3 (0, 75, 0);
	}

	protected override void OnVisible ()
	{
		if (RoleControl.SelfData != null) {
			// Every field name registered here has a matching RemoveFieldUpdateCallBack in
			// OnInvisible with the same delegate. Adding a field means adding it in both places,
			// or the handler stays attached after hiding.
			RoleControl.SelfData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack (
				"max_hp", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack (
				"physc_hurt", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack (
				"magic_hurt", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack (
				"physc_defense", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack (
				"magic_defense", PropertyUpdate);
		}
	}

	protected override void OnInvisible ()
	{
		if (RoleControl.SelfData != null) {
			RoleControl.SelfData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack (
				"max_hp", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack (
				"physc_hurt", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack (
				"magic_hurt", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack (
				"physc_defense", PropertyUpdate);
			RoleControl.SelfData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack (
				"magic_defense", PropertyUpdate);
		}
	}

	void PropertyUpdate ()
	{
		UpdateProperty ();
	}

	void ClickOpen (GameObject go)
	{
		isOpen = !isOpen;
		UpdateView ();
	}

	void ClickTips (GameObject go)
	{
		detailView.SetOpen ();
	}

	void ClickCloseTip (GameObject go)
	{
		detailView.Reset ();
	}

	void UpdateView ()
	{

		// SetActive is called only when the state actually differs.
		if (view.activeSelf != isOpen) {
			view.SetActive (isOpen);
		}
		// A y scale of -1 flips the arrow vertically when folded. The button sits at y -6.4 when
		// open and moves down to -82.5 when folded.
		t_arrow.localScale = new Vector3 (1, isOpen ? 1 : -1, 1);
		rt_open.anchoredPosition = new Vector2 (0, isOpen ? -6.4f : -82.5f);
	}

	void UpdateProperty ()
	{
		var role = RoleControl.SelfData;
		if (role == null)
			return;

		var fight_atrr = role.SyncData.final_fight_attr;
		// HP text comes from role.MaxLife rather than from the fight attribute record.
		hp.text = role.MaxLife.ToString ();

		var config = ConfigManager.GetConfig<ConfigCareerconfig> (role._templateId);
		if (config != null) {
			if (config.CareerType == 1) {
				return;
			} else if (config.CareerType == 2) {
				return;
			}
		} else {
			// The attack text is cleared only when no career config exists for the role's template
			// id.
			attack.text = "";
		}
	}

	public void Open (bool active)
	{
		isActive = active;
		if (active) {
			UpdateProperty ();
		}
	}

	/// <summary>
	/// Only the detail popup is reset; the fold state in isOpen is kept.
	/// </summary>
	public void Reset ()
	{
		detailView.Reset ();
	}
}
