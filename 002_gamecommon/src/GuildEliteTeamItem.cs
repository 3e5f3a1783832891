/*
 * Shows one team ranking row with the rank and team name joined by a comma, then win count, score
 * and leader name.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuildEliteTeamItem : BaseItemView
{
	private Text txt0;

	private Text txt1;

	private Text txt2;

	private Text txt3;

	public GuildEliteTeamItem(GameObject go = null) : base(go, null)
	{
		this.intUI();
	}

	private void intUI()
	{
		this.txt0 = base.GetComponent<Text>("txt0");
		this.txt1 = base.GetComponent<Text>("txt1");
		this.txt2 = base.GetComponent<Text>("txt2");
		this.txt3 = base.GetComponent<Text>("txt3");
	}

	public void SetItem(GuildEliteDataVO vo, GuildEliteDataType type, int order)
	{
		// order comes from the grid as a 1-based count, so the first row reads "1," followed by
		// the team name.
		this.txt0.text = string.Concat(new object[]
		{
			order,
			",",
			vo.team_name
		});
		this.txt1.text = vo.wincout.ToString();
		this.txt2.text = vo.score.ToString();
		this.txt3.text = vo.team_leader_name;
	}
}
