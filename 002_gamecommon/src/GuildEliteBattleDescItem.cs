/*
 * Fills one description row for a tier index. The index picks an icon sprite from a four-name
 * array and a word looked up at 25412 plus the index. It also fills up to four item cells from the
 * constant config at 60431 plus the index. The grid calls SetItem with indexes 0 to 3, which
 * matches both the icon array and the four cells gathered in intUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GuildEliteBattleDescItem : BaseItemView
{
	private Text txt0;

	private Image icon;

	private TemplateItemCell ItemMerge1;

	private TemplateItemCell ItemMerge2;

	private TemplateItemCell ItemMerge3;

	private TemplateItemCell ItemMerge4;

	private List<TemplateItemCell> tlist = new List<TemplateItemCell>();

	private string[] icons = new string[]
	{
		"shen",
		"huang",
		"wang",
		"jiang"
	};

	public GuildEliteBattleDescItem(GameObject go = null) : base(go, null)
	{
		this.intUI();
	}

	private void intUI()
	{
		this.txt0 = base.GetComponent<Text>("txt0");
		this.icon = base.GetComponent<Image>("icon");
		this.ItemMerge1 = new TemplateItemCell();
		this.ItemMerge1.go = base.GetGameObject("item1");
		this.ItemMerge2 = new TemplateItemCell();
		this.ItemMerge2.go = base.GetGameObject("item2");
		this.ItemMerge3 = new TemplateItemCell();
		this.ItemMerge3.go = base.GetGameObject("item3");
		this.ItemMerge4 = new TemplateItemCell();
		this.ItemMerge4.go = base.GetGameObject("item4");
		// The order of this list is the order in which config entries are assigned to cells in
		// SetItem.
		this.tlist.Add(this.ItemMerge1);
		this.tlist.Add(this.ItemMerge2);
		this.tlist.Add(this.ItemMerge3);
		this.tlist.Add(this.ItemMerge4);
	}

	public void SetItem(int index)
	{
		// index must be 0 to 3; a larger value goes past the end of the icons array and throws.
		UGUITools.SetImageSprite(this.icon, "ui/guildbattle", this.icons[index], true, null);
		this.txt0.text = LanguageManager.GetWord(25412 + index);
		ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(60431 + index);
		// If no config is found, the cells keep whatever templates and visibility an earlier call
		// left on them.
		if (config != null)
		{
			// Each inner list holds a template id at position 0 and a count at position 1. With
			// three entries, for example, cells 0 to 2 are shown and cell 3 is hidden, and entries
			// past the fourth are ignored.
			List<List<int>> cacheList = RecyclePoolControl.GetCacheList<List<List<int>>>(config.ConstList, false);
			int i;
			for (i = 0; i < cacheList.Count; i++)
			{
				if (i >= this.tlist.Count)
				{
					break;
				}
				this.tlist[i].go.SetActive(true);
				this.tlist[i].templateId = cacheList[i][0];
				this.tlist[i].count = cacheList[i][1];
			}
			for (int j = i; j < this.tlist.Count; j++)
			{
				this.tlist[j].go.SetActive(false);
			}
		}
	}
}
