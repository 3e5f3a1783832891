/*
 * Shows the guild ranking. It sorts the passed list in place with the battle model's
 * compareGuildRank, then fills pooled GuildEliteGuildRankItem rows only for entries whose show
 * flag is set, numbering them from 1 in sorted order. Rows are reused across calls, new ones are
 * cloned from the hidden contentItem template, and leftover rows are hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildTopGuildGrid : BaseGuildView
{
	private List<GuildEliteGuildRankItem> _itemDataList;

	private GameObject _itemGo;

	private GameObject _gridGo;

	public GuildTopGuildGrid(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		this._itemGo = base.GetGameObject("contentItem");
		this._gridGo = base.gameObject;
		this._itemGo.SetActive(false);
		this._itemDataList = new List<GuildEliteGuildRankItem>();
	}

	public void ShowList(object obj, GuildEliteDataType type)
	{
		List<GuildEliteDataVO> list = obj as List<GuildEliteDataVO>;
		// The caller's own list object is reordered here, not a copy.
		list.Sort(new Comparison<GuildEliteDataVO>(ModelManager.Get<GuildEliteBattleModel>().compareGuildRank));
		List<GuildEliteDataVO>.Enumerator enumerator = list.GetEnumerator();
		int shownCount = 0;
		GuildEliteGuildRankItem guildEliteGuildRankItem = null;
		while (enumerator.MoveNext())
		{
			// Entries that are not shown take no rank number: if the second sorted entry is
			// hidden, the third is labelled 2.
			if (enumerator.Current.show)
			{
				if (shownCount < this._itemDataList.Count)
				{
					guildEliteGuildRankItem = this._itemDataList[shownCount];
					guildEliteGuildRankItem.gameObject.SetActive(true);
				}
				else
				{
					GameObject go = UGUITools.AddChild(this._gridGo, this._itemGo);
					guildEliteGuildRankItem = new GuildEliteGuildRankItem(go);
					guildEliteGuildRankItem.gameObject.SetActive(true);
					// The click handler is attached only when a row is created; pooled rows keep
					// it across calls.
					guildEliteGuildRankItem.OnClick = new Action<BaseItemView>(this.ItemClickHandler);
					this._itemDataList.Add(guildEliteGuildRankItem);
				}
				guildEliteGuildRankItem.SetItem(enumerator.Current, type, shownCount + 1);
				shownCount++;
			}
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
