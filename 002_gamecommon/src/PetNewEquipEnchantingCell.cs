/*
 * Drives one enchanting slot in the pet equipment enchanting panel. SetData takes a
 * PetEquipGridGhost and shows either an empty slot with an add button (level 0) or the enchant's
 * icon, level name and attributes. Both click handlers read the static
 * PetUtil.Select_Pet_Equip_Enchanting_Part, so a part must be chosen before they fire. The icon
 * opens the upgrade window unless the slot is at top level, and the add button opens the operate
 * window. The constructor registers for bag updates and OnDispose removes that registration.
 */
using game_common.net_msg;
using System.Text;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class PetNewEquipEnchantingCell
{
    BagModel _bagModel;
    PetEquipModel _petEquipModel;
    GameObject _gameObject;
    PetEquipGridGhost _curGridGhost;

    Text m_txtAttr;
    Text m_txtName;
    IconHelper _useItem;
    GameObject m_tip;

    GameObject m_btnAdd;

    /// <summary>
    /// Set in SetData's leveled branch, true when no next-level config exists; the icon click
    /// checks it.
    /// </summary>
    bool isFullLvl = false;
    public PetNewEquipEnchantingCell(GameObject go)
    {
        _gameObject = go;
        _bagModel = ModelManager.Get<BagModel>();
        _petEquipModel = ModelManager.Get<PetEquipModel>();
        m_txtAttr = UGUITools.GetComponent<Text>(go, "attrTxt");
        m_txtName = UGUITools.GetComponent<Text>(go, "nameText");
        _useItem = new IconHelper(UGUITools.Find(go, "needGoodsCell"));
        _useItem.SetClickEvent(g => 
        {
            if (isFullLvl)
            {
                QuickTips.ShowMsg("淬灵已满级");
                return;
            }
            // The upgrade window receives the selected part and the whole ghost entry.
            UIManager.Instance.ShowWnd<WndPetNewEquipEnchantingUpgrade>(PetUtil.Select_Pet_Equip_Enchanting_Part, _curGridGhost);
        });
        m_tip = UGUITools.Find(go, "tip");
        m_btnAdd = UGUITools.Find(go, "add");
        UIUtil.SetClickFunc(m_btnAdd, a =>
        {
            // If the pack holds enchant items for this part and slot, the operate window opens
            // with the part; otherwise it receives -1 in place of the part.
            var list = _petEquipModel.GetPackPetEquipEnchantingList(PetUtil.Select_Pet_Equip_Enchanting_Part, _curGridGhost.index);
            if (list != null && list.Count > 0)
            {         
                UIManager.Instance.ShowWnd<WndPetNewEquipEnchantingOperate>(PetUtil.Select_Pet_Equip_Enchanting_Part, _curGridGhost.index);
            }
            else
            {
                UIManager.Instance.ShowWnd<WndPetNewEquipEnchantingOperate>(-1, _curGridGhost.index);
            }        
        },null);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    public void SetData(object data)
    {
        _curGridGhost = data as PetEquipGridGhost;
        // Owned count of this slot's enchant item, used to decide whether the tip marker shows.
        int count = BagModel.NumOwn(_curGridGhost.item_id);
        ConfigItemBase _Config = ConfigManager.GetConfig<ConfigItemBase>(_curGridGhost.item_id);
        if (_curGridGhost.lv == 0) {
            //无属性
            _useItem.SetIconVisible(false);
            _useItem.SetIconBorder("ui/common", GetBorderName(0));
            m_btnAdd.SetActive(true);
            m_txtAttr.text = "";
            // For an empty slot, the tip shows once at least one of the item is owned.
            m_tip.SetActive(count > 0);
            m_txtName.text = "";
        }
        else {
            m_btnAdd.SetActive(false);
            //有属性
            _useItem.SetIconVisible(true);
            _useItem.SetIcon(_Config.Folder, _Config.Icon);
            _useItem.SetIconBorder("ui/common", GetBorderName(_Config.Quality));
            ConfigPetcuilinglevel _tempConfig = _petEquipModel.GetConfigPetcuilinglevel(_curGridGhost.item_id, _curGridGhost.lv);
            m_txtName.text = _tempConfig.Name;

            ConfigPetcuilinglevel _tempNextConfig = _petEquipModel.GetConfigPetcuilinglevel(_curGridGhost.item_id, _curGridGhost.lv+1);
            // A missing next-level row marks the slot as full level and hides the tip.
            if (_tempNextConfig == null)
            {
                isFullLvl = true;
                m_tip.SetActive(false);
            }
            else
            {
                isFullLvl = false;
                int cost = _tempNextConfig.Cost;
                // Otherwise the tip shows when the owned count covers the next level's cost, so
                // owning 5 against a cost of 6 hides it.
                m_tip.SetActive(count >= cost);
            }     

            //属性描述
            StringBuilder txtAttrs = new StringBuilder();
            if (_tempConfig != null)
            {
                List<List<int>> attr = _tempConfig.AttriList;
                for (int i = 0; i < attr.Count; ++i)
                {
                    // Each attribute pair becomes "name：value", with two spaces between pairs.
                    txtAttrs.Append(string.Format("{0}：{1}", AttriUtil.GetAttriNameById(attr[i][0]), AttriUtil.GetAttriValue(attr[i][0], attr[i][1])));
                    txtAttrs.Append("  ");
                }
            }
            m_txtAttr.text = txtAttrs.ToString();
        }
        RefreshRedPointState();
    }


    private void DoEnchanting()
    {
        _petEquipModel.OnMsgRequestPetEquipAttachGhost((uint)PetUtil.Select_Pet_Equip_Enchanting_Part, _curGridGhost.index);
    }

    public string GetBorderName(int quality)
    {
        string[] borderNames = new string[]
        {
            "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai",
        };

        // Quality indexes the border name table after clamping, so -1 gives the first name and 9
        // gives the last.
        if (quality < 0) quality = 0;
        else if (quality >= borderNames.Length) quality = borderNames.Length - 1;
        return borderNames[quality];
    }

    //响应背包更新
    private void OnBagUpdate(object obj)
    {
        RefreshRedPointState();
    }

    //刷新红点状态
    private void RefreshRedPointState()
    {
    }

    public void OnDispose()
    {
        // Matches the registration in the constructor; the enchanting view calls this for each
        // cell from its own OnDispose.
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        UIEventListener.Get(_gameObject)._onClick = null;
    }
}
