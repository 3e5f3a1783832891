/*
 * Alternates row backgrounds: even indexes hide the background, odd ones show it, and rows with no
 * background are left alone.
 */
using UnityEngine;

public class GuildEliteSetLeaderGuildItem : BaseGuildItem
{
	public GuildEliteSetLeaderGuildItem() : base(null)
	{
	}

	protected override void UpdateBg()
	{
		if (this._bg == null)
		{
			return;
		}
		if(this._index % 2 == 0)
		{
			if (this._bg != null)
			{
				this._bg.SetVisible(false);
			}
		}
		else if (this._bg != null)
		{
			this._bg.SetVisible(true);
		}
	}
}
