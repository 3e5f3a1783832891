/*
 * Shows one guild ranking row with the rank and guild name joined by a comma, then total wins,
 * total score and two team leader names.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuildEliteGuildRankItem : BaseItemView
{
	private Text txt0;

	private Text txt1;

	private Text txt2;

	private Text txt3;

	private Text txt4;

	public GuildEliteGuildRankItem(GameObject go = null) : base(go, null)
	{
		this.intUI();
	}

	private void intUI()
	{
		this.txt0 = base.GetComponent<Text>("txt0");
		this.txt1 = base.GetComponent<Text>("txt1");
		this.txt2 = base.GetComponent<Text>("txt2");
		this.txt3 = base.GetComponent<Text>("txt3");
		this.txt4 = base.GetComponent<Text>("txt4");
	}

	public void SetItem(GuildEliteDataVO vo, GuildEliteDataType type, int order)
	{
		// order is the 1-based position passed in by the grid, so rank 3 reads "3," followed by
		// the guild name.
		this.txt0.text = string.Concat(new object[]
		{
			order,
			",",
			vo.guild_name
		});
		this.txt1.text = vo.wincout_total.ToString();
		this.txt2.text = vo.score_total.ToString();
		this.txt3.text = vo.team_leader_name1;
		this.txt4.text = vo.team_leader_name2;
	}
}
