/*
 * Shows one match row between two teams. It holds each side's win count and a win marker beside
 * the side whose player id equals the winner id. A button calls ReqOb on the battle model with the
 * first side's player id. Clicks outside the Fighting state show an error tip instead of making
 * that call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuildEliteVsItem : BaseItemView
{
	private Text txt0;

	private Text txt1;

	private Text txt2;

	private Text txt3;

	private GameObject _button;

	private GameObject win1;

	private GameObject win2;

	private int playerId;

	private GuildEliteState state;

	public GuildEliteVsItem(GameObject go = null) : base(go, null)
	{
		this.intUI();
	}

	private void intUI()
	{
		this.txt0 = base.GetComponent<Text>("txt0");
		this.txt1 = base.GetComponent<Text>("txt1");
		this.txt2 = base.GetComponent<Text>("txt2");
		this.txt3 = base.GetComponent<Text>("txt3");
		this._button = base.GetGameObject("Button");
		this.win1 = base.GetGameObject("win1");
		this.win2 = base.GetGameObject("win2");
		// Both markers start hidden; SetItem sets each of them again on every call.
		this.win1.SetActive(false);
		this.win2.SetActive(false);
		UIButton.Get(this._button)._onClick = new Action<GameObject>(this.OnClickHandler);
	}

	private void OnClickHandler(GameObject obj)
	{
		if (this.state != GuildEliteState.Fighting)
		{
			QuickTips.ShowErrorMsg(460509);
			return;
		}
		ModelManager.Get<GuildEliteBattleModel>().ReqOb(this.playerId);
	}

	public void SetItem(GuildEliteDataVO vo, GuildEliteDataType type, GuildEliteState state)
	{
		this.state = state;
		this.playerId = vo.playerId;
		this.txt0.text = vo.team_name;
		this.txt1.text = vo.wincout.ToString();
		this.txt2.text = vo.wincout2.ToString();
		this.txt3.text = vo.team_name2;
		this.win1.SetActive(vo.playerId == vo.win_leader_id);
		this.win2.SetActive(vo.playerId2 == vo.win_leader_id);
		// Grey when the state is not Fighting or once a winner id above zero is set; win_leader_id
		// 0 during Fighting leaves the button normal. The click handler checks only the state, so
		// a grey button during Fighting still sends the request.
		UGUITools.SetGray(this._button, state != GuildEliteState.Fighting || vo.win_leader_id > 0, null);
	}
}
