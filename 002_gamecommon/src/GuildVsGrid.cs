/*
 * Shows the match list by filling one pooled GuildEliteVsItem for each entry. Each row gets the
 * current battle state, which greys its button and gates its clicks. Rows built on earlier calls
 * are reused, extra ones are cloned from the hidden contentItem template, and surplus rows are
 * hidden. InitView must have run first, since it creates the pool and the template reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildVsGrid : BaseGuildView
{
	private List<GuildEliteVsItem> _itemDataList;

	private GameObject _itemGo;

	private GameObject _gridGo;

	public GuildVsGrid(GameObject go = null) : base(go)
	{
	}

	protected override void InitView()
	{
		base.InitView();
		this._itemGo = base.GetGameObject("contentItem");
		this._gridGo = base.gameObject;
		this._itemGo.SetActive(false);
		this._itemDataList = new List<GuildEliteVsItem>();
	}

	public void ShowList(object obj, GuildEliteDataType type, GuildEliteState state)
	{
		List<GuildEliteDataVO> list = obj as List<GuildEliteDataVO>;
		List<GuildEliteDataVO>.Enumerator enumerator = list.GetEnumerator();
		int shownCount = 0;
		GuildEliteVsItem guildEliteVsItem = null;
		while (enumerator.MoveNext())
		{
			if (shownCount < this._itemDataList.Count)
			{
				guildEliteVsItem = this._itemDataList[shownCount];
				guildEliteVsItem.gameObject.SetActive(true);
			}
			else
			{
				GameObject go = UGUITools.AddChild(this._gridGo, this._itemGo);
				guildEliteVsItem = new GuildEliteVsItem(go);
				guildEliteVsItem.gameObject.SetActive(true);
				guildEliteVsItem.OnClick = new Action<BaseItemView>(this.ItemClickHandler);
				this._itemDataList.Add(guildEliteVsItem);
			}
			// Every row receives the same state, and rows only store it here, so a state change
			// reaches existing rows only through another ShowList call.
			guildEliteVsItem.SetItem(enumerator.Current, type, state);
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
