/*
 * Shows the team ranking by filling one pooled GuildEliteTeamItem for each list entry, in the
 * order given and numbered from 1. Rows left over from a longer earlier list are hidden. New rows
 * are cloned from the hidden contentItem template under this view's own game object and get the
 * click handler only once, when they are created.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildTopTeamGrid : BaseGuildView
{
	private List<GuildEliteTeamItem> _itemDataList;

	private GameObject _itemGo;

	private GameObject _gridGo;

	public GuildTopTeamGrid(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		this._itemGo = base.GetGameObject("contentItem");
		this._gridGo = base.gameObject;
		this._itemGo.SetActive(false);
		this._itemDataList = new List<GuildEliteTeamItem>();
	}

	public void ShowList(object obj, GuildEliteDataType type)
	{
		List<GuildEliteDataVO> list = obj as List<GuildEliteDataVO>;
		List<GuildEliteDataVO>.Enumerator enumerator = list.GetEnumerator();
		int shownCount = 0;
		GuildEliteTeamItem guildEliteTeamItem = null;
		while (enumerator.MoveNext())
		{
			if (shownCount < this._itemDataList.Count)
			{
				guildEliteTeamItem = this._itemDataList[shownCount];
				guildEliteTeamItem.gameObject.SetActive(true);
			}
			else
			{
				GameObject go = UGUITools.AddChild(this._gridGo, this._itemGo);
				guildEliteTeamItem = new GuildEliteTeamItem(go);
				guildEliteTeamItem.gameObject.SetActive(true);
				guildEliteTeamItem.OnClick = new Action<BaseItemView>(this.ItemClickHandler);
				this._itemDataList.Add(guildEliteTeamItem);
			}
			// shownCount + 1 turns the zero-based position into the displayed rank, so the first
			// entry shows 1 and the fifth shows 5.
			guildEliteTeamItem.SetItem(enumerator.Current, type, shownCount + 1);
			shownCount++;
		}
		for (int i = shownCount; i < this._itemDataList.Count; i++)
		{
			this._itemDataList[i].gameObject.SetActive(false);
		}
	}

	private void ItemClickHandler(BaseItemView obj)
	{
	}
}
