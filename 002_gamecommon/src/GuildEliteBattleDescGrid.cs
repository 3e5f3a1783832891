/*
 * Shows exactly four description rows, reusing row views made on earlier calls and cloning the
 * hidden "contentItem" template for any row not yet built. InitView must run before ShowList,
 * because it sets up the template, the parent and the pool list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildEliteBattleDescGrid : BaseGuildView
{
	private List<GuildEliteBattleDescItem> _itemDataList;

	private GameObject _itemGo;

	private GameObject _gridGo;

	public GuildEliteBattleDescGrid(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		this._itemGo = base.GetGameObject("contentItem");
		this._gridGo = base.gameObject;
		this._itemGo.SetActive(false);
		this._itemDataList = new List<GuildEliteBattleDescItem>();
	}

	public void ShowList()
	{
		GuildEliteBattleDescItem guildEliteBattleDescItem = null;
		int i = 0;
		for (i = 0; i < 4; i++)
		{
			if (i < this._itemDataList.Count)
			{
				guildEliteBattleDescItem = this._itemDataList[i];
				guildEliteBattleDescItem.gameObject.SetActive(true);
			}
			else
			{
				GameObject go = UGUITools.AddChild(this._gridGo, this._itemGo);
				guildEliteBattleDescItem = new GuildEliteBattleDescItem(go);
				guildEliteBattleDescItem.gameObject.SetActive(true);
				this._itemDataList.Add(guildEliteBattleDescItem);
			}
			guildEliteBattleDescItem.SetItem(i);
		}
		// The first loop always ends with i at 4, so only pooled rows from index 4 onward are
		// hidden; they are kept, not destroyed.
		for (int j = i; j < this._itemDataList.Count; j++)
		{
			this._itemDataList[j].gameObject.SetActive(false);
		}
	}
}
