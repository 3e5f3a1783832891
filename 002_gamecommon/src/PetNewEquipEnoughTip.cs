using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Pet new equip type select list.
/// </summary>
public class PetNewEquipTypeSelectList
{
	/// <summary>
	/// The type of the select.
	/// </summary>
	public enum SelectType
	{
		Quality,
		Rank
	}

	// 该组件挂在的物体
	public GameObject gameObject;
	private RectTransform _bgTrans;
	// bg 的初始高度
	private float _bgBaseHeight;

	// 选择范围
	private GameObject _grid;
	// 范围的模板
	private GameObject _templateItem;
	// cache 能选择的范围选项
	private List<PetNewEquipTypeSelectItem> _cacheItems = new List<PetNewEquipTypeSelectItem>();
	// 当前选中的项
	public string curSelectDesc;

	public void Dispose()
	{
		for(int i = 0; i < _cacheItems.Count; i++)
		{
			_cacheItems[i].Dipose();
		}
		_cacheItems.Clear();
		
		// Clears the mask handler set in the constructor, so a disposed list no longer hides its
		// object.
		UIEventListener.Get(UGUITools.Find(gameObject, "mask"))._onClick = null;
	}

	public PetNewEquipTypeSelectList(GameObject go)
	{
		gameObject = go;

		_bgTrans = UGUITools.GetComponent<RectTransform>(gameObject, "bg");
		_bgBaseHeight = _bgTrans.sizeDelta.y;
		_grid = UGUITools.Find(gameObject, "typeScroll/grid");
		_templateItem = UGUITools.Find(gameObject, "typeScroll/grid/item");
		
		UIEventListener.Get(UGUITools.Find(gameObject, "mask"))._onClick = ClosePanel;
		
	} 
	
	/// <summary>
	/// Sets the type item by quality.
	/// </summary>
	/// <param name="itemDict">Item dict.</param>
	public void SetTypeItemByQuality(List<List<string>> itemDict)
	{
		SetUpEquipTypeItem(itemDict, SelectType.Quality);
	}

	/// <summary>
	/// Sets the type item by rank.
	/// </summary>
	/// <param name="itemDict">Item dict.</param>
	public void SetTypeItemByRank(List<List<string>> itemDict)
	{
		SetUpEquipTypeItem(itemDict, SelectType.Rank);
	}
	
	private void SetUpEquipTypeItem(List<List<string>> itemDict, SelectType selectType)
	{	
		// Cached rows beyond itemDict.Count are hidden after this loop.
		for(int i = 0; i < itemDict.Count; i++)
		{
			// Each entry is expected as [label, numeric id]. A missing or non-numeric id makes
			// int.Parse throw.
			List<string> info = itemDict[i];
			PetNewEquipTypeSelectItem item;
			// 没有就 add
			if(i >= _cacheItems.Count)
			{
				GameObject itemGo = UGUITools.AddChild(_grid, _templateItem);
				item = new PetNewEquipTypeSelectItem(itemGo);
				_cacheItems.Add(item);
			}
			else
			{
				item = _cacheItems[i];
			}
			item.desc.transform.parent.gameObject.SetActive(true);
			
			item.desc.text = info[0];
			item.id = int.Parse(info[1]);
			item.type = selectType;
			if(selectType == SelectType.Quality)
			{
				// Only quality entries are tinted; rank entries keep the template's color.
				item.desc.color = ModelManager.Get<PetNewLogicMain>().GetQualityColor(item.id);
			}
		}
		for(int i = itemDict.Count; i < _cacheItems.Count; i++)
		{
			_cacheItems[i].desc.transform.parent.gameObject.SetActive(false);
		}
		
		// Only five rows count toward the height, so longer lists scroll inside the fixed box. The
		// height is added to the initial bg height, so repeated calls give the same box.
		int showCount = itemDict.Count >= 5 ? 5 : itemDict.Count;
		
		// Reads _cacheItems[0], so an empty first call throws. With a row height of 40 and 7
		// shown entries, the height is the initial height plus 40*5+20 = 220.
		_bgTrans.sizeDelta = new Vector2(_bgTrans.sizeDelta.x, _bgBaseHeight + _cacheItems[0].height * showCount + 20);
	}
	
	private void ClosePanel(GameObject go)
	{
		gameObject.SetActive(false);
	}
}

/// <summary>
/// Pet new equip type select item.
/// </summary>
public class PetNewEquipTypeSelectItem
{	
	/// <summary>
	/// The type.
	/// </summary>
	public PetNewEquipTypeSelectList.SelectType type;
	/// <summary>
	/// The identifier.
	/// </summary>
	public int id;
	
	/// <summary>
	/// The height.
	/// </summary>
	public float height;
	
	/// <summary>
	/// The desc.
	/// </summary>
	public Text desc;
	private GameObject _go;

	public void Dipose()
	{
		UIButton.Get(_go)._onClick = null;
	}

	public PetNewEquipTypeSelectItem(GameObject go)
	{
		_go = go;

		desc = UGUITools.GetComponent<Text>(go, "text");
		
		RectTransform bg = UGUITools.GetComponent<RectTransform>(go, "bg");
		// Row height is the bg height plus 4 of spacing, e.g. 36 gives 40.
		height = bg.sizeDelta.y + 4;
		
		UIButton.Get(_go)._onClick = OnEquipItemSelect;
	}
	
	private void OnEquipItemSelect(GameObject go)
	{
		// The item sends itself as the payload; the listener reads its id and type.
		EventManager.Send(EventEnum.OnEquipTypeItemSelect, this);
	}
}
