/*
 * Lays out one GuildEliteLeaderItem for each entry of the data list. Rows made on earlier calls
 * are reused, the hidden contentItem template is cloned when more are needed, and surplus rows are
 * hidden. The list arrives as object and is cast with as, so anything other than a
 * List<GuildEliteDataVO> gives null and the enumeration throws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildSetTeamGrid : BaseGuildView
{
	private List<GuildEliteLeaderItem> _itemDataList;

	private GameObject _itemGo;

	private GameObject _gridGo;

	public GuildSetTeamGrid(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		this._itemGo = base.GetGameObject("contentItem");
		this._gridGo = base.gameObject;
		this._itemGo.SetActive(false);
		this._itemDataList = new List<GuildEliteLeaderItem>();
	}

	public void ShowList(object obj, GuildEliteDataType type, GuildEliteState state)
	{
		List<GuildEliteDataVO> list = obj as List<GuildEliteDataVO>;
		List<GuildEliteDataVO>.Enumerator enumerator = list.GetEnumerator();
		int shownCount = 0;
		GuildEliteLeaderItem guildEliteLeaderItem = null;
		while (enumerator.MoveNext())
		{
			if (shownCount < this._itemDataList.Count)
			{
				guildEliteLeaderItem = this._itemDataList[shownCount];
				guildEliteLeaderItem.gameObject.SetActive(true);
			}
			else
			{
				GameObject go = UGUITools.AddChild(this._gridGo, this._itemGo);
				guildEliteLeaderItem = new GuildEliteLeaderItem(go);
				guildEliteLeaderItem.gameObject.SetActive(true);
				this._itemDataList.Add(guildEliteLeaderItem);
			}
			guildEliteLeaderItem.SetInfo(enumerator.Current, state);
			shownCount++;
		}
		// Rows stay pooled: five rows built earlier with three entries now leaves rows 3 and 4
		// hidden for later reuse.
		for (int i = shownCount; i < this._itemDataList.Count; i++)
		{
			this._itemDataList[i].gameObject.SetActive(false);
		}
	}
}
