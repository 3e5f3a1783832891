/*
 * Drives one stone hole slot on the inlay panel's right side. SetGridIndex has to be called before
 * SetData, which reads _gridIndex to choose the unlock rule and to query the inlay and upgrade
 * hints. SetData first calls Reset to put the slot back into a locked, empty look. It then shows
 * the name and up to four attribute lines of a socketed stone, or works out whether an empty hole
 * is open. _isOpen gates both click handlers, which open the stone windows for the part held in
 * EquipUtil.Select_Stone_Inlay_Part.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;

public class Inlay_StoneItem
{
	private GameObject _root;
	private TemplateItemCell _cell;
	private UnityEngine.UI.Text _nameText;
	private GameObject _attributePanel;
	
	private List<UnityEngine.UI.Text> _attributeTextList;
	
	private UnityEngine.UI.Text _unlockText;
	
	private GameObject _unlockGo;
	
	private GameObject _addBtn;
	
	private GameObject _tipGo;
	
	/// <summary>
	/// Set only in SetData; before the first SetData it is false, so clicks just show message
	/// 1000006.
	/// </summary>
	private bool _isOpen;
	
	private int _gridIndex;
	
	private StoneInfo _dynamicData;
	
	private EquipModel _equipModel;

	public Inlay_StoneItem(GameObject go)
	{
		_equipModel = ModelManager.Get<EquipModel>();
		
		_root = go;
		
		GameObject iconCellGo = UGUITools.Find(_root, "iconCell");
		_cell = new TemplateItemCell();
		_cell.go = iconCellGo;
		
		// Clears the cell's own click callback and sends the listener's click to OnClickStoneIcon
		// instead.
		_cell._onClick = null;
		_cell.listener._onClick = delegate(GameObject g) {

            this.OnClickStoneIcon();
        };
		
		_nameText = UGUITools.GetComponent<UnityEngine.UI.Text>(_root, "name");

        _attributePanel = UGUITools.Find(_root, "attributePanel");
		
		_attributeTextList = new List<UnityEngine.UI.Text>();
		// Four attribute text children, item1 to item4; SetData never fills more lines than this.
		for (int t = 0; t < 4; t++)
		{
            UnityEngine.UI.Text tmpText = UGUITools.GetComponent<UnityEngine.UI.Text>(_attributePanel, string.Format("item{0}", t + 1));
			_attributeTextList.Add(tmpText);
		}
		
		_unlockText = UGUITools.GetComponent<UnityEngine.UI.Text>(_root, "unlock");

		_addBtn = UGUITools.Find(_root, "add");
		UIUtil.SetClickFunc(_addBtn, delegate(GameObject a) {

            this.OnClickAddStoneBtn();
		}, null);
		
		_unlockGo = UGUITools.Find(_root, "lockImg");
		
		_tipGo = UGUITools.Find(_root, "tip");
		
		Util.SetActiveExt(_tipGo, false);
		
		Reset();
	}
	
	/// <summary>
	/// Restores the empty, locked look; _isOpen is left as it is, and SetData assigns it on every
	/// path.
	/// </summary>
	private void Reset()
	{
		_cell.templateId = 0;

        Util.SetActiveExt(_attributePanel, false);
		_unlockText.text = LanguageManager.GetWord(1000678);
		
		Util.SetActiveExt(_unlockGo, true);
		
		_nameText.text = string.Empty;
		
		Util.SetActiveExt(_addBtn.gameObject, false);
		
		Util.SetActiveExt(_tipGo, false);
	}
	
	public void SetData(StoneInfo si)
	{
		// Reset runs first so text and panels from the previous stone do not linger.
		Reset();

        _dynamicData = si;
		
		if (null != _dynamicData)
		{
			_cell.templateId = si.item_id;
			_unlockText.text = string.Empty;
			
			Util.SetActiveExt(_unlockGo, false);
			
			// The template comes from the templateId set just above, so that assignment must
			// happen first.
			_nameText.text = _cell.template.ItemName;
			
			_isOpen = true;
			
			ConfigItemstone cis = ConfigManager.GetConfig<ConfigItemstone>(si.item_id);
			if (cis != null)
			{
				Util.SetActiveExt(_attributePanel, true);
				List<List<float>> list = cis.AttrList;
				for (int t = 0; t < list.Count; t++)
				{
					// Caps the lines at the four text slots; any further attributes are not shown.
					if (t == 4)
					{
						break;
					}
					List<float> data = list[t];
					// Each attribute entry is read as [attribute id, value], both floats cast to
					// int.
					int attriId = (int)(data[0]);
					string attriName = AttriUtil.GetAttriNameById(attriId);
					string attriValue = AttriUtil.GetAttriValue((int)(data[0]), (int)(data[1]));
					_attributeTextList[t].text = string.Format("{0}+{1}", attriName, attriValue);
					Util.SetActiveExt(_attributeTextList[t].gameObject, true);
				}
				
				// Hides the unused lines, e.g. with 2 attributes item3 and item4 are hidden.
				if (list.Count < _attributeTextList.Count)
				{
					for (int t = list.Count; t < _attributeTextList.Count; t++)
					{
						Util.SetActiveExt(_attributeTextList[t].gameObject, false);
					}
				}
			}
			else
			{
				Util.SetActiveExt(_attributePanel, false);
			}


		}
		else
		{
			// Hole index 5, the sixth hole, unlocks by VIP level; every other hole unlocks by its
			// grid level.
			if (_gridIndex != 5)
			{
				int gridNeedLevel;
				_isOpen = EquipUtil.IsStoneGridOpenLv(_gridIndex, out gridNeedLevel);
				
				ItemInfo item = ModelManager.Get<BagModel>().Equip.GetItem(EquipUtil.Select_Stone_Inlay_Part);
				// A hole only counts as open while the selected part has an item equipped. Even if
				// the level is met, an empty part shows the lock with the required level text.
				_isOpen = _isOpen && (null != item);
				
				Util.SetActiveExt(_unlockGo, !_isOpen);
				_unlockText.text = _isOpen? "" : string.Format(LanguageManager.GetWord(1000679), gridNeedLevel);
				Util.SetActiveExt(_addBtn.gameObject, _isOpen);
			}
			else
			{
				int vipNeedLevel;
				_isOpen = EquipUtil.IsStoneGridOpenVip(out vipNeedLevel);
				ItemInfo item = ModelManager.Get<BagModel>().Equip.GetItem(EquipUtil.Select_Stone_Inlay_Part);
				
				_isOpen = _isOpen && (null != item);
				
				Util.SetActiveExt(_unlockGo, !_isOpen);
			    _unlockText.text = _isOpen ? "" : string.Format(LanguageManager.GetWord(1000680), vipNeedLevel);
				Util.SetActiveExt(_addBtn.gameObject, _isOpen);
			}
		}
		
		// The tip marker is computed for both filled and empty holes.
		bool isCanInlay = _equipModel.IsCanInlayStoneByEquipPartAndHold(EquipUtil.Select_Stone_Inlay_Part, _gridIndex);
		
		bool isCanUp = _equipModel.IsCanUpgradeStoneHold(EquipUtil.Select_Stone_Inlay_Part, _gridIndex);
		
		Util.SetActiveExt(_tipGo, isCanInlay || isCanUp);
    }

    private void OnClickAddStoneBtn()
    {
        if (!_isOpen)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000006));
            return;
        }

        // The hole index is stored before the window opens; the panel's effect handler later reads
        // it to place the effect on item{index+1}.
        StoneModel.curEquipHoldIndex = _gridIndex;
        // Passes mode 1 here; the icon click passes 2 for the same window.
        UIManager.Instance.ShowWnd<WndStoneOperate>(StoneUtil.Stone, EquipUtil.Select_Stone_Inlay_Part, _gridIndex, 1);
    }

    private void OnClickStoneIcon()
    {
        if (!_isOpen)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000006));
            return;
        }

        if (_dynamicData != null)
        {
            ConfigItemstone curConfig = StoneUtil.StoneTemplate(_dynamicData);
            // A config with no positive next-level id cannot be upgraded, so message 1000677 is
            // shown.
            if (curConfig.NextLevelStoneId <= 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000677));
                return;
            }

            // If the pack holds higher-level stones of the same subtype, the operate window opens
            // in mode 2; otherwise the upgrade window opens for this stone.
            List<ItemInfo> itemInfoList = EquipUtil.GetPackHightLevelStoneListBySubType(StoneUtil.StoneType(_dynamicData), _dynamicData.item_id);
            if (itemInfoList.Count > 0)
            {
                UIManager.Instance.ShowWnd<WndStoneOperate>(StoneUtil.Stone, EquipUtil.Select_Stone_Inlay_Part, _gridIndex, 2);

            }
            else
            {
                UIManager.Instance.ShowWnd<WndStoneUpgrade>(StoneUtil.Stone, _dynamicData);
            }
            // Unlike the add button, this stores the hole index after the window is shown, and
            // only when a stone is present.
            StoneModel.curEquipHoldIndex = _gridIndex;
        }
    }

	public void SetGridIndex(int gridIndex)
	{
		_gridIndex = gridIndex;
	}
	
	public void Dispose()
	{
		_cell.Dispose();
	}
}
