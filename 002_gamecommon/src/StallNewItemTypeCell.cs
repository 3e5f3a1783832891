/*
 * Drives one row of the stall item-type list. It shows a StallTypeData's name, count and icon, and
 * reports clicks on the row. The row wraps its GameObject once, and UpdateView can then run on
 * every list refresh. Each update takes a resource reference for the new icon and releases the
 * previous one. OnDispose releases the last reference and clears the click handler.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StallNewItemTypeCell
{
	private Image _border;

	private Text _name;

	private Text _num;

	private Text _itemNum;

	private Image _itemIcon;

	private string _path;

	private string _assetName;

	private GameObject _go;

    public StallTypeData data
    {
        get;
        private set;
    }

    public GameObject go
    {
        get
        {
            return _go;
        }
    }

	public StallNewItemTypeCell(GameObject go)
	{
		_go = go;
		InitUI();
	}

	public void OnDispose()
	{
		UIEventListener.Get(_go)._onClick = null;
		RemoveIconRef(_path, _assetName);
	}

	/// <summary>
	/// Releases by folder when one is configured and by asset name otherwise, which matches the key
	/// AddRef used in UpdateView.
	/// </summary>
	private static void RemoveIconRef(string path, string assetName)
	{
		if (path != string.Empty)
		{
			ResourceManager.RemoveRef(path, true);
		}
		else
		{
			ResourceManager.RemoveRef(assetName, true);
		}
	}

	public void UpdateView(StallTypeData info)
	{
		data = info;
		// The count text updates even when the subtype has no config entry; in that case the name
		// and icon keep their old values.
		_num.text = LanguageManager.GetWord(1002224) + data.num;
		Dictionary<int, ConfigStallnewconfig> subType2ConfigMap = ModelManager.Get<StallNewModel>().subType2ConfigMap;
		int subtype = info.subtype;
		if (subType2ConfigMap.ContainsKey(subtype))
		{
			ConfigStallnewconfig configStallnewconfig = subType2ConfigMap[subtype];
			// The old keys are kept so their reference is released only after the new one is
			// taken, which means a repeat of the same asset is counted up before it is counted
			// down.
			string oldPath = _path;
			string oldAssetName = _assetName;
			_name.text = configStallnewconfig.Name;
			_path = configStallnewconfig.Folder;
			_assetName = configStallnewconfig.Icon;
			if (_path != string.Empty)
			{
				ResourceManager.AddRef(_path, false);
				ResourceManager.LoadAsset(_path, OnIconLoaded, _assetName);
			}
			else
			{
				ResourceManager.AddRef(_assetName, false);
				ResourceManager.LoadAsset(_assetName, OnIconLoaded, "");
			}
			// Releases the reference taken by the previous update, if any.
			if (oldPath != null)
			{
				RemoveIconRef(oldPath, oldAssetName);
			}
		}
	}

	public void OnSelfClicked(GameObject go = null)
	{
		// A row with a zero or negative count only shows a tip and never opens the item view.
		if (data.num <= 0)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1002225));
		}
		else
		{
			EventManager.Send(EventEnum.OnStallNewTypeItemClicked, this);
		}
	}

	private void InitUI()
	{
		_name = UGUITools.GetComponent<Text>(_go, "infoGo/name");
		_num = UGUITools.GetComponent<Text>(_go, "infoGo/num");
		_border = UGUITools.GetComponent<Image>(_go, "itemCell/border");
		_itemNum = UGUITools.GetComponent<Text>(_go, "itemCell/text");
		_itemIcon = UGUITools.GetComponent<Image>(_go, "itemCell/icon");
		_itemNum.gameObject.SetActive(false);
		UIEventListener.Get(_go)._onClick = OnSelfClicked;
		// The cast uses Unity's object check, which is false for a missing border; moving the
		// border into the icon's sibling slot changes which of the two draws on top.
		if ((bool)_border)
		{
			_border.transform.SetSiblingIndex(_itemIcon.transform.GetSiblingIndex());
		}
		ResourceManager.AddRef("ui/skillicon", false);
	}

	private void OnIconLoaded(UnityEngine.Object obj, string path)
	{
		Sprite icon = obj as Sprite;
		UGUITools.SetSprite(_itemIcon, icon);
	}
}
