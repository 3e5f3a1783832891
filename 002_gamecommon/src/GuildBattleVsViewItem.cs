/*
 * Draws one pairing row, with the blue guild's id and name on the left and the red guild's on the
 * right. Once win_guild_name is set, both result icons appear, each chosen by comparing the
 * winner's name with that side's name, and the VS image replaces the VS text. Otherwise the text
 * is shown and the icons are hidden. Passing null hides the whole row.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class GuildBattleVsViewItem : BaseItemView {
	private Text txt_guild_l;
	private Text txt_guild_r;
	private Text txt_id_l;
	private Text txt_id_r;
	private Text txt_vs;
	private Image img_result_l;
	private Image img_result_r;
	private Image img_vs;

	public GuildBattleVsViewItem(GameObject go) : base(go, null) {
		InitView();
	}

	void InitView() {
		txt_guild_l = GetComponent<Text>("guildL");
		txt_guild_r = GetComponent<Text>("guildR");
		txt_id_l = GetComponent<Text>("idL");
		txt_id_r = GetComponent<Text>("idR");
		txt_vs = GetComponent<Text>("txtVs");
		img_result_l = GetComponent<Image>("resultL");
		img_result_r = GetComponent<Image>("resultR");
		img_vs = GetComponent<Image>("imgVs");
	}

	public void SetInfo(GuildCptSidesData data) {
		if (data != null) {
			if (!Active) {
				Active = true;
			}
			txt_id_l.text = data.blue_guild_id.ToString();
			txt_guild_l.text = data.blue_guild_name;
			txt_id_r.text = data.red_guild_id.ToString();
			txt_guild_r.text = data.red_guild_name;
			// An empty or null winner name means the match is not decided yet.
			if (!string.IsNullOrEmpty(data.win_guild_name)) {
				img_result_l.gameObject.SetActive(true);
				img_result_r.gameObject.SetActive(true);
				txt_vs.gameObject.SetActive(false);
				img_vs.gameObject.SetActive(true);
				// Each side is judged separately by name, so a winner name that matches neither
				// guild shows lose_icon on both sides.
				UGUITools.SetImageSprite(img_result_l, "ui/guildbattle", data.win_guild_name == data.blue_guild_name ? "win_icon" : "lose_icon", false);
				UGUITools.SetImageSprite(img_result_r, "ui/guildbattle", data.win_guild_name == data.red_guild_name ? "win_icon" : "lose_icon", false);
			} else {
				img_result_l.gameObject.SetActive(false);
				img_result_r.gameObject.SetActive(false);
				txt_vs.gameObject.SetActive(true);
				img_vs.gameObject.SetActive(false);
			}
			
		} else {
			if (Active) {
				Active = false;
			}
		}
	}
}
