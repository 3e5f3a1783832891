/*
 * Builds a scrollable panel listing an item's attribute groups (base, extended and stone) by
 * cloning template objects under scroll/info. Each group is stacked below the previous one, and
 * the running height is kept in _height. Assigning itemInfo, or calling Refresh, destroys the
 * groups built last time, recomputes the four scores, rebuilds each enabled group and then sizes
 * the content to the stacked height. When equipFirst is set and equipment data is present, the
 * equipment's own maps and score helpers win over the public BaseAttrList, ExtAttrList and
 * StoneAttrList. The Show flags and the lists are read only inside Refresh, so set them before
 * assigning itemInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class ItemAttrInfoView
{
	/// <summary>
	/// Cached format string, built on the first read of ATTRIBUT_FORMAT and reused after that.
	/// </summary>
	static String _attributeFmt;
	public static String ATTRIBUT_FORMAT
	{
		get
		{
			if (_attributeFmt == null)
			{
				// Opens a rich-text colour tag in the palette's green, and the rest of the pattern
				// comes from language entry 1001673. AddAttr fills it with the attribute name, its
				// value and its upper limit.
				_attributeFmt = "{0}  <color=#" + ColorUtil.ToHexString(ColorUtil.Colors32[(int)EColor.Green]) + LanguageManager.GetWord(1001673);
			}
			return _attributeFmt;
		}
	}
	private GameObject _go;
	/// <summary>
	/// Template for one titled group. It is cloned once for each group that is shown.
	/// </summary>
	private GameObject _attributeGroupPrefab;
	/// <summary>
	/// Template for one text cell inside a group's grid.
	/// </summary>
	private GameObject _attrbutePrefab;
	private GameObject _infoParent;
	private ScrollRect _scroll;
	/// <summary>
	/// Layout of the template group's grid. AddStoneAttr reads its column count and cell size.
	/// </summary>
	private GridLayoutGroup _grid;
	private Text _skill;
	/// <summary>
	/// Vertical extent of the groups laid out so far. Refresh resets it to 0 at the start and
	/// applies it to the info parent at the end.
	/// </summary>
	private float _height;

	public bool ShowBaseAttr = true;
	public bool ShowExtAttr = true;
	public bool ShowStoneAttr = true;
	public bool ShowSkill = true;
	public bool ShowUpLimit = true;
	/// <summary>
	/// When true and equipment data exists, the equipment's maps and score helpers are used instead
	/// of the public lists.
	/// </summary>
	public bool equipFirst = true;

	/// <summary>
	/// Group objects made by the current Refresh, which the next Refresh destroys.
	/// </summary>
	private List<GameObject> _attributes = new List<GameObject>();

	public ItemAttrInfoView(GameObject go)
	{
		_go = go;
		_attributeGroupPrefab = UGUITools.Find(_go, "attributeGroup");
		_grid = UGUITools.GetComponent<GridLayoutGroup>(_attributeGroupPrefab, "grid");
		_attrbutePrefab = UGUITools.Find(_go, "attribute");
		_infoParent = UGUITools.Find(_go, "scroll/info");
		_scroll = UGUITools.GetComponent<ScrollRect>(_go, "scroll");
		_skill = UGUITools.GetComponent<Text>(_go, "scroll/info/skill");
		if (null != _skill)
		{
			// Lets the skill text grow past its rect vertically instead of being cut off.
			_skill.verticalOverflow = VerticalWrapMode.Overflow;
		}
	}

	/// <summary>
	/// Scores cached by Refresh. The properties below return these snapshots, while the Get methods
	/// recompute on each call.
	/// </summary>
	private int _baseScore;
	private int _extScore;
	private int _stoneScore;
	private int _equipScore;

	public int BaseScore
	{
		get
		{
			return _baseScore;
		}
	}
	public int ExtScore
	{
		get
		{
			return _extScore;
		}
	}
	public int StoneScore
	{
		get
		{
			return _stoneScore;
		}
	}

	public int EquipScore
	{
		get
		{
			return _equipScore;
		}
	}

	/// <summary>
	/// With equipFirst and equipment present, the score comes from the equipment. Otherwise
	/// GetScore gets the possibly null _equipInfo together with the public list.
	/// </summary>
	public int GetBaseScore()
	{
		if (equipFirst && _equipInfo != null)
		{
			return AtrributeScoreUtil.GetEquipBaseScore(_equipInfo);
		}

		return AtrributeScoreUtil.GetScore(_equipInfo, BaseAttrList);
	}

	public int GetExtScore()
	{
		if (equipFirst && _equipInfo != null)
		{
			return AtrributeScoreUtil.GetEquipExtendScore(_equipInfo);
		}

		return AtrributeScoreUtil.GetScore(_equipInfo, ExtAttrList);
	}

	public int GetStoneScore()
	{
		if (equipFirst && _equipInfo != null)
		{
			return AtrributeScoreUtil.GetStoneScore(_equipInfo);
		}

		return AtrributeScoreUtil.GetScore(_equipInfo, StoneAttrList);
	}

	/// <summary>
	/// Returns 0 when no equipment is set.
	/// </summary>
	public int GetEquipScore()
	{
		if (_equipInfo != null)
		{
			return _equipInfo.score;
		}
		return 0;
	}

	ItemEquipInfo _equipInfo;
	public ItemEquipInfo itemInfo
	{
		get
		{
			return _equipInfo;
		}
		// Any assignment rebuilds the whole panel, even when the value is unchanged.
		set
		{
			_equipInfo = value;
			Refresh();
		}
	}

	public List<AttrInfo> BaseAttrList;
	public List<AttrInfo> ExtAttrList;
	public List<StoneInfo> StoneAttrList;

	public void Refresh()
	{
		// The objects are destroyed before the list is cleared; clearing alone would leave the old
		// groups under the info parent.
		if (_attributes != null && _attributes.Count > 0)
		{
			for (int i = 0; i < _attributes.Count; i++)
			{
				UnityEngine.Object.Destroy(_attributes[i]);
			}
			_attributes.Clear();
		}

		_baseScore = GetBaseScore();
		_extScore = GetExtScore();
		_stoneScore = GetStoneScore();
		_equipScore = GetEquipScore();

		var equipInfo = _equipInfo;
		// The root is hidden only when the equipment and all three lists are null. Empty lists
		// still keep it visible.
		_go.SetActive(equipInfo != null || BaseAttrList != null || ExtAttrList != null || null != StoneAttrList);
		_height = 0;
		if (ShowBaseAttr)
		{
			// Falls back to BaseAttrList when the equipment's map is missing or empty.
			if (equipFirst && equipInfo != null && equipInfo.baseAttrMap != null && equipInfo.baseAttrMap.Count > 0)
			{
				AddAttr(string.Format(LanguageManager.GetWord(1001674), _baseScore), equipInfo.baseAttrMap);
			}
			else
			{
				AddAttr(string.Format(LanguageManager.GetWord(1001674), _baseScore), BaseAttrList);
			}
		}

		if (ShowExtAttr)
		{
			if (equipFirst && equipInfo != null && equipInfo.extendAttrMap != null && equipInfo.extendAttrMap.Count > 0)
			{
				AddAttr(string.Format(LanguageManager.GetWord(1001675), _extScore), equipInfo.extendAttrMap);
			}
			else
			{
				AddAttr(string.Format(LanguageManager.GetWord(1001675), _extScore), ExtAttrList);
			}
		}
		if (ShowStoneAttr)
		{
			// The test uses stones.Count, but the drawing uses type2StonesMap.
			if (equipFirst && equipInfo != null && equipInfo.stones.Count > 0)
			{
				AddStoneAttr(string.Format(LanguageManager.GetWord(1001676), _stoneScore), equipInfo.type2StonesMap);
			}
			else
			{
				AddStoneAttr(string.Format(LanguageManager.GetWord(1001676), _stoneScore), StoneAttrList);
			}
		}

		// Once hidden here, the skill text stays hidden in later refreshes, because nothing in
		// this class enables it again.
		if (equipInfo != null && null != _skill)
		{
			_skill.gameObject.SetActive(false);
		}

		RectTransform rt = _infoParent.transform as RectTransform;
		// The content height is set to the stacked group height so the ScrollRect can scroll over
		// it. Setting y to 0 returns the view to the top.
		UIUtil.SetHeight(rt, _height);

		UIUtil.SetY(rt, 0);
	}

	/// <summary>
	/// Example: the first group starts with _height 0 and is placed at y 0. A grid anchored at -30
	/// raises _height to 30. Five attributes in 2 columns give ceil(5/2) = 3 rows; at a text height
	/// of 20 and spacing of 4, that adds 72, for 102. A second group then adds 4 spacing and is
	/// placed at y -106.
	/// </summary>
	void AddAttr(string title, Dictionary<int, AttrInfo> attrMap)
	{
		if (attrMap == null || attrMap.Count == 0)
		{
			return;
		}
		var child = UGUITools.AddChild(_infoParent, _attributeGroupPrefab);
		Text txt = UGUITools.GetComponent<Text>(child, "title");
		txt.text = title;
		GameObject grid = UGUITools.Find(child, "grid");
		GridLayoutGroup group = grid.GetComponent<GridLayoutGroup>();
		_attributes.Add(child);

		Vector2 gridSpace = group.spacing;
		// Spacing is added only between groups, not above the first one.
		if (_height > 0)
		{
			_height += gridSpace.y;
		}
		var rt = child.transform as RectTransform;
		UIUtil.SetY(rt, -_height);
		// Subtracting the grid's negative anchored y adds the title area's height.
		_height -= (group.transform as RectTransform).anchoredPosition.y;
		// Cells follow the dictionary's enumeration order.
		var it = attrMap.GetEnumerator();
		while (it.MoveNext())
		{
			AttrInfo attr = it.Current.Value;
			var cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(attr.attr_id);
			var go = UGUITools.AddChild(grid, _attrbutePrefab);
			txt = go.GetComponent<Text>();
			txt.supportRichText = true;

			// This map version shows attriName only. The list version prefers attriTipsName.
			var attrName = cfg.attriName;
			if (ShowUpLimit)
			{
				txt.text = string.Format(ATTRIBUT_FORMAT, attrName, attr.attr_value, AttributeUtil.GetUpLimit(attr.rand_id));
			}
			else
			{
				// Without the limit, WndEquip's format is used with just the name and the value.
				txt.text = string.Format(WndEquip.ATTRIBUT_FORMAT, attrName, attr.attr_value);
			}
		}
		int row = Mathf.CeilToInt(attrMap.Count / (float)group.constraintCount);
		// txt now points at the last cell created, so the row height comes from that cell's
		// preferred height.
		_height += row * (txt.preferredHeight + gridSpace.y);
	}

	/// <summary>
	/// Same layout as the map version, with cells in list order.
	/// </summary>
	void AddAttr(string title, List<AttrInfo> attrList)
	{
		if (attrList == null || attrList.Count == 0)
		{
			return;
		}
		var child = UGUITools.AddChild(_infoParent, _attributeGroupPrefab);
		Text txt = UGUITools.GetComponent<Text>(child, "title");
		txt.text = title;
		GameObject grid = UGUITools.Find(child, "grid");
		GridLayoutGroup group = grid.GetComponent<GridLayoutGroup>();
		_attributes.Add(child);

		Vector2 gridSpace = group.spacing;
		if (_height > 0)
		{
			_height += gridSpace.y;
		}
		var rt = child.transform as RectTransform;
		UIUtil.SetY(rt, -_height);
		_height -= (group.transform as RectTransform).anchoredPosition.y;
		for (int i = 0; i < attrList.Count; i++)
		{
			AttrInfo attr = attrList[i];
			var cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(attr.attr_id);
			var go = UGUITools.AddChild(grid, _attrbutePrefab);
			txt = go.GetComponent<Text>();
			txt.supportRichText = true;

			// Falls back to attriName when the tips name is empty.
			var attrName = string.IsNullOrEmpty(cfg.attriTipsName) ? cfg.attriName : cfg.attriTipsName;
			if (ShowUpLimit)
			{
				txt.text = string.Format(ATTRIBUT_FORMAT, attrName, attr.attr_value, AttributeUtil.GetUpLimit(attr.rand_id));
			}
			else
			{
				txt.text = string.Format(WndEquip.ATTRIBUT_FORMAT, attrName, attr.attr_value);
			}
		}
		int row = Mathf.CeilToInt(attrList.Count / (float)group.constraintCount);
		_height += row * (txt.preferredHeight + gridSpace.y);
	}

	/// <summary>
	/// Each socketed stone takes a name cell, a value cell and constraintCount - 2 hidden cells, so
	/// the next stone starts on a fresh row.
	/// </summary>
	void AddStoneAttr(string title, Dictionary<int, StoneInfo> stoneMap)
	{
		if (stoneMap == null || stoneMap.Count == 0)
		{
			return;
		}

		var child = UGUITools.AddChild(_infoParent, _attributeGroupPrefab);
		var rt = child.transform as RectTransform;

		GameObject grid = UGUITools.Find(child, "grid");
		GridLayoutGroup group = grid.GetComponent<GridLayoutGroup>();
		Text txt = UGUITools.GetComponent<Text>(child, "title");
		txt.text = title;
		_attributes.Add(child);

		Vector2 gridSpace = group.spacing;
		if (_height > 0)
		{
			_height += gridSpace.y;
		}
		UIUtil.SetY(rt, -_height);

		_height -= (group.transform as RectTransform).anchoredPosition.y;

		int addLine = 0;
		var it = stoneMap.GetEnumerator();
		int lineIndex = 0;
		while (it.MoveNext())
		{
			StoneInfo stoneInfo = it.Current.Value;
			// Holes with item_id 0 or less are skipped and add no cells.
			if (stoneInfo.item_id > 0)
			{
				ConfigItemstone itemInfo = StoneUtil.StoneTemplate(stoneInfo);
				List<List<float>> attrList = itemInfo.AttrList;
				for (int i = 0; i < attrList.Count; i++)
				{
					// Only the first attribute of each stone template is listed.
					if (i >= 1)
					{
						break;
					}
					ConfigAttributedefinenew attrInfo = ConfigManager.GetConfig<ConfigAttributedefinenew>((int)attrList[i][0]);
					var go = UGUITools.AddChild(grid, _attrbutePrefab);
					txt = go.GetComponent<Text>();
					txt.supportRichText = true;
					// The first cell of the row holds the stone's item name, and the next holds
					// its attribute and value.
					txt.text = itemInfo.ItemName;
					lineIndex++;
					go = UGUITools.AddChild(grid, _attrbutePrefab);
					txt = go.GetComponent<Text>();
					txt.supportRichText = true;
					var attrName = string.IsNullOrEmpty(attrInfo.attriTipsName) ? attrInfo.attriName : attrInfo.attriTipsName;
					txt.text = string.Format(WndEquip.ATTRIBUT_FORMAT, attrName, attrList[i][1]);
					lineIndex++;

					// Pads the row with hidden cells so it fills all constraintCount columns. With
					// 1 or 2 columns, no padding is added.
					if (_grid.constraintCount > 1)
					{
						for (int j = 2; j < _grid.constraintCount; j++)
						{
							go = UGUITools.AddChild(grid, _attrbutePrefab);
							txt = go.GetComponent<Text>();
							// A disabled Text still takes a grid slot but draws nothing.
							txt.enabled = false;
							lineIndex++;
						}
					}
				}

			}
		}
		lineIndex += addLine;
		// Example: with 4 columns, 3 stones make 12 cells, which is ceil(12/4) = 3 rows.
		lineIndex = (int)Math.Ceiling(lineIndex / (float)_grid.constraintCount);
		// The row height uses the template grid's fixed cellSize, not the text's preferred height.
		_height += lineIndex * (_grid.cellSize.y + gridSpace.y);
	}

	void AddStoneAttr(string title, List<StoneInfo> stoneList)
	{
	}

	/// <summary>
	/// Adds one cell with t1. With create2, it adds a second cell that shows t2, or stays hidden
	/// when t2 is empty while still taking its grid slot.
	/// </summary>
	private void AddToLine(GameObject grid, string t1, string t2, bool create2 = false)
	{
		var go = UGUITools.AddChild(grid, _attrbutePrefab);
		var txt = go.GetComponent<Text>();
		txt.text = t1;
		if (create2)
		{
			go = UGUITools.AddChild(grid, _attrbutePrefab);
			txt = go.GetComponent<Text>();
			if (!string.IsNullOrEmpty(t2))
			{
				txt.enabled = true;
				txt.text = t2;
			}
			else
			{
				txt.enabled = false;
			}
		}
	}
}
