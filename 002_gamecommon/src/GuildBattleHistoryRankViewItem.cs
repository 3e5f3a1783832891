/*
 * Wraps one row of the score ranking. SetInfo fills rank, guild name, level and score, or hides
 * the row when given null. Ranks 1–3 show a sprite instead of a number. SetBg is virtual, and the
 * own-guild subclass overrides it to drop the alternating background.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class GuildBattleHistoryRankViewItem : BaseItemView {
	private Text txt_rank;
	private Text txt_guild_name;
	private Text txt_lv;
	private Text txt_score;
	private Image img_rank;
	protected Image img_Bg;

	/// <summary>
	/// Looking up the widgets in the constructor ensures they exist before any SetInfo call.
	/// </summary>
	public GuildBattleHistoryRankViewItem(GameObject go) : base(go, null) {
		InitView();
	}

	void InitView() {
		txt_rank = GetComponent<Text>("rank");
		txt_guild_name = GetComponent<Text>("guildName");
		txt_lv = GetComponent<Text>("lv");
		txt_score = GetComponent<Text>("score");
		img_rank = GetComponent<Image>("img_rank");
		img_Bg = GetComponent<Image>("bg");
	}

	public void SetInfo(int index, GuildCptTopListData data) {
		if (data != null) {
			if (!Active) {
				Active = true;
			}
			// index is zero-based, so index 0 shows rank 1. Index 0–2 pick the sprites top1 to
			// top3 instead of the text.
			txt_rank.text = (index + 1).ToString();
			txt_guild_name.text = data.guild_name;
			txt_lv.text = data.level.ToString();
			txt_score.text = data.score.ToString();

			if (index < 3) {
				img_rank.gameObject.SetActive(true);
				txt_rank.gameObject.SetActive(false);
				UGUITools.SetImageSprite(img_rank, "ui/rank", "top" + (index + 1));
			} else {
				img_rank.gameObject.SetActive(false);
				txt_rank.gameObject.SetActive(true);
			}
			SetBg(index);
		} else {
			if (Active) {
				Active = false;
			}
		}
	}

    public virtual void SetBg(int index)
    {
        // Only odd indices get the background, which stripes alternate rows: index 1 (rank 2)
        // shows it and index 0 does not.
        img_Bg.gameObject.SetActive(index % 2 == 1);
    }
}

public class GuildBattleHistoryRankViewSelfItem : GuildBattleHistoryRankViewItem
{
    public GuildBattleHistoryRankViewSelfItem(GameObject go) : base(go)
    {
    }
    /// <summary>
    /// The own-guild row never shows the striped background, whatever its rank.
    /// </summary>
    public override void SetBg(int index)
    {
        img_Bg.gameObject.SetActive(false);
    }
}
