/*
 * Builds the reminder list. For each ConfigSetting it clones the grid's item template and wraps
 * the clone in a SettingItemView, which it keeps in _itemViewList. InitView creates all the rows
 * in one pass; UpdateView adds nothing beyond the base panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WarnPanel : BaseSettingPanel
{	
	private ScrollRect _scrollRect;
	private GameObject _gridGo;
	private GameObject _itemTemplateGo;

	private List<SettingItemView> _itemViewList;

	public override void InitView (GameObject go)
	{
		base.InitView (go);

		_itemViewList = new List<SettingItemView>();

		_scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollRect");
		_gridGo = UGUITools.Find(_go, "scrollRect/grid");
		_itemTemplateGo = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");

		var configs = ConfigManager.GetConfigs<ConfigSetting>();
		
		for(int i = 0;i < configs.Count;i++)
		{
			// The config order sets the row order in the grid.
			var item = configs[i] as ConfigSetting;

			CreateItemView(item);
		}
	}

	private void CreateItemView(ConfigSetting template)
	{
		var clone = UGUITools.AddChild(_gridGo,_itemTemplateGo);

		var itemView = new SettingItemView(clone,_scrollRect);

		itemView.Template = template;

		_itemViewList.Add(itemView);
	}

	public override void UpdateView ()
	{
		base.UpdateView ();
	}
}
