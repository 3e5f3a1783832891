/*
 * Shows the local player's final combat attributes as two rich-text columns. Each column is built
 * with String.Format from a localized format string and an argument array read from
 * RoleControl.SelfData.SyncData.final_fight_attr. While the view is visible it listens for updates
 * to that synced field and redraws both columns. SetOpen toggles the view and redraws when it
 * opens, and Reset marks it inactive.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using ProtoBuf.Net;
public class MobaDetailPropertyView : BaseSubView
{
	private Text txt_l;
	private Text txt_r;

	/// <summary>
	/// Both format strings are fetched once, when the instance is built. String.Format throws
	/// FormatException if a string refers to an index beyond the seven arguments each builder
	/// supplies.
	/// </summary>
	string formaterL = LanguageManager.GetWord (1001563);
	string formaterR = LanguageManager.GetWord (1001564);

	public MobaDetailPropertyView (GameObject go) : base (go)
	{
	}

	protected override void InitView ()
	{
		txt_l = GetComponent<Text> ("pL");
		// Rich text is enabled so any tags in the localized format strings render as styling.
		txt_l.supportRichText = true;
		txt_r = GetComponent<Text> ("pR");
		txt_r.supportRichText = true;
	}

	protected override void OnVisible ()
	{
		if (RoleControl.SelfData != null) {
			// Registration is skipped when there is no SelfData. OnInvisible removes the same
			// delegate, so the callback is detached whenever the view hides.
			RoleControl.SelfData.SyncData.RegisterFieldUpdateCallBack (
				"final_fight_attr", PropertyUpdate);
		}
	}

	protected override void OnInvisible ()
	{
		if (RoleControl.SelfData != null) {
			RoleControl.SelfData.SyncData.RemoveFieldUpdateCallBack (
				"final_fight_attr", PropertyUpdate);
		}
	}

	void PropertyUpdate ()
	{
		UpdateProperty ();
	}

	public void SetOpen ()
	{
		// Each call flips the state, so the first call opens and the second closes. The text is
		// redrawn only on opening.
		isActive = !isActive;
		if (isActive)
			UpdateProperty ();
	}

	public void Reset ()
	{
		isActive = false;
	}

	void UpdateProperty ()
	{
		if (RoleControl.SelfData != null)
		{
			// The career type comes from the career config keyed by the role's template id and is
			// passed to both column builders.
			var config = ConfigManager.GetConfig<ConfigCareerconfig> (RoleControl.SelfData._templateId);
			int career = config.CareerType;
			UpdateL (career);
			UpdateR (career);
		}
	}

	void UpdateL (int type)
	{
		txt_l.text = string.Format (formaterL, GetPropertyL (type));
	}

	object[] GetPropertyL (int type)
	{
		var fight_attr = RoleControl.SelfData.SyncData.final_fight_attr;
		// The order of these seven values fixes which placeholder each one fills. The integer rate
		// fields are divided by 100 as floats, so an inc_hurt_rate of 1250 is shown as 12.5.
		return new object[] {
			fight_attr.max_hp,
			fight_attr.attack,
			fight_attr.crit,
			fight_attr.recover_rate,
			0,
			((float)fight_attr.inc_hurt_rate) / 100,
			((float)fight_attr.decr_hurt_rate) / 100
		};
	}

	void UpdateR (int type)
	{
		txt_r.text = string.Format (formaterR, GetPropertyR (type));
	}

	object[] GetPropertyR (int type)
	{
		var fight_attr = RoleControl.SelfData.SyncData.final_fight_attr;
		// This array is matched to formaterR by position. suck_blood_rate is scaled the same way
		// as the left-column rates, so 500 becomes 5.
		return new object[] {
			fight_attr.defense,
			fight_attr.defense,
			0,
			((float)fight_attr.suck_blood_rate) / 100,
			fight_attr.dodge,
			fight_attr.toughness,
			fight_attr.move_speed
		};
	}
}
