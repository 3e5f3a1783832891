/*
 * Shows one team row in the leader-setting list: team name, leader name and fight value. It also
 * has a button that hands this row's Index to the select-leader window. The button is greyed out
 * whenever the guild elite rank activity is disabled. That check runs both in SetInfo and again on
 * each click, so the grey state follows the current activity state. InitView fills the fields, so
 * SetInfo must come after it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuildEliteLeaderItem : BaseGuildView
{
	private int _type;

	private Text txt0;

	private Text txt1;

	private Text txt2;

	private GameObject _button;

	/// <summary>
	/// Taken from the last data passed to SetInfo and sent on click; until SetInfo runs it stays 0.
	/// </summary>
	private int index;

	public GuildEliteLeaderItem(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		this.txt0 = base.GetComponent<Text>("txt0");
		this.txt1 = base.GetComponent<Text>("txt1");
		this.txt2 = base.GetComponent<Text>("txt2");
		this._button = base.GetGameObject("Button");
		UIButton.Get(this._button)._onClick = new Action<GameObject>(this.OnClickHandler);
	}

	public void SetInfo(GuildEliteDataVO vo, GuildEliteState state)
	{
		this.index = vo.Index;
		this.txt0.text = vo.team_name;
		this.txt1.text = vo.team_leader_name;
		this.txt2.text = vo.fight.ToString();
		GameActivityManager gameActivityManager = ModelManager.Get<GameActivityManager>();
		bool rankEnabled = gameActivityManager.IsEnabled(GameActivityIDReq.GuildEliteBattleRank);
		UGUITools.SetGray(this._button, !rankEnabled, null);
	}

	private void OnClickHandler(GameObject go)
	{
		GameActivityManager gameActivityManager = ModelManager.Get<GameActivityManager>();
		bool rankEnabled = gameActivityManager.IsEnabled(GameActivityIDReq.GuildEliteBattleRank);
		UGUITools.SetGray(this._button, !rankEnabled, null);
		// When disabled an error tip is shown and the selection call below is skipped.
		if (!rankEnabled)
		{
			QuickTips.ShowErrorMsg(460510);
			return;
		}
		UIManager.Instance.GetWndIntance<WndGuildEliteBattleSelectLeader>().SetIndexTeamLeader(this.index);
	}

	public void Clear()
	{
	}
}
