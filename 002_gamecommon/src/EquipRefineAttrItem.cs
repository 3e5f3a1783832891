/*
 * Displays one attribute row on the equipment refine screen and lets the player lock or unlock it.
 * A row is filled in one of three ways: SetData shows a rolled attribute styled by the quality and
 * rate stored in the grid's extended attribute map, SetDataEx shows the perfect attribute row with
 * its lock controls hidden, and SetDefualtValue shows a numbered placeholder for an empty slot.
 * Each of these reads the part in EquipUtil.Select_Equip_Refine_Part, and so do Reset and
 * HandleEffect, so that part must be set before calling them. Lock clicks only flip _isSelect and
 * send events carrying _attrIndex; the listening panel keeps the lock lists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

/// <summary>
/// 完美属性
/// </summary>
public class EquipRefineAttrItem
{
    private GameObject _root;
    private Text _name;
    private Text _arrangeText;
    private Button _lockBtn;
    private Image _lockIcon;
    private GameObject _lockTextGo;
    /// <summary>
    /// 1 when this row is locked, 0 when not; the click handler acts only on these two values.
    /// </summary>
    private int _isSelect;
    private int _attrId;
    private int _attrIndex;
    private int _attrValue;
    /// <summary>
    /// Offset handed to the quality effect in HandleEffect; it is set once, in the constructor.
    /// </summary>
    private Vector2 _effectPos;
    private ItemPos _itemPos;
    /// <summary>
    /// Last quality seen for each "part_row" key, so that HandleEffect can tell a real change from
    /// the first fill; it is cleared in Dispose.
    /// </summary>
    private Dictionary<string, uint> _qualityDic = new Dictionary<string, uint>();

    public EquipRefineAttrItem(GameObject go)
    {
        _root = go;
        _name = UGUITools.GetComponent<Text>(_root, "name");
        _arrangeText = UGUITools.GetComponent<Text>(_root, "other");
        _lockBtn = UGUITools.GetComponent<Button>(_root, "lockBtn");
        _lockIcon = UGUITools.GetComponent<Image>(_root, "lockBtn/select");
        _lockTextGo = UGUITools.Find(_root, "lockText");
        _isSelect = 0;
        _effectPos = new Vector2(-250f, 0f);
        // _attrIndex still holds its default 0 here, so this first Reset reads row 0's lock state;
        // the panel calls Reset again on every row after SetAttrIndex.
        Reset();
        _lockBtn.onClick.AddListener(() =>
        {
            if (_isSelect == 0)
            {
                // Locking is refused with a tip once the current lock list already holds 4
                // entries, so this handler never lets a fifth row lock.
                if (EquipUtil.GetCurRefineLockIndexList().Count >= 4)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000660));
                    return;
                }
                _isSelect = 1;
                Util.SetActiveExt(_lockIcon.gameObject, true);
                // The panel handles this event by adding the index to its lock list and saved
                // per-part list, and by redrawing the material cost.
                EventManager.Send(EventEnum.OnLockEquipRefineItem, _attrIndex);
            }
            else if (_isSelect == 1)
            {
                _isSelect = 0;
                Util.SetActiveExt(_lockIcon.gameObject, false);
                EventManager.Send(EventEnum.OnUnLockEquipRefineItem, _attrIndex);
            }
        });
    }

    /// <summary>
    /// Takes the lock icon and _isSelect from the lock list saved for the selected refine part, so
    /// the row matches stored state after a part switch or a reopen.
    /// </summary>
    public void Reset()
    {
        bool isLocked = EquipUtil.IsSelectRefineLockIndexByEquipPart(EquipUtil.Select_Equip_Refine_Part, _attrIndex);
        _isSelect = (isLocked ? 1 : 0);
        Util.SetActiveExt(_lockIcon.gameObject, isLocked);
    }

    /// <summary>
    /// A state of 1 shows both the lock button and its label, and 0 hides both; any other value
    /// leaves them unchanged.
    /// </summary>
    public void SetLockVisible(int state)
    {
        if (state == 1)
        {
            Util.SetActiveExt(_lockTextGo, true);
            Util.SetActiveExt(_lockBtn.gameObject, true);
        }
        else if (state == 0)
        {
            Util.SetActiveExt(_lockTextGo, false);
            Util.SetActiveExt(_lockBtn.gameObject, false);
        }
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void SetData(AttrInfo data)
    {
        SetLockVisible(1);
        _attrId = data.attr_id;
        _attrValue = data.attr_value;
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Equip_Refine_Part);
        if (equipGridInfo != null)
        {
            SyncMap extendattrlist = equipGridInfo.extendattrlist;
            // With no extended attributes recorded, the row shows the base value in the quality 0
            // colour and a range line from base to the upper limit of data.rand_id, then returns
            // without running HandleEffect.
            if (extendattrlist == null || extendattrlist.count == 0)
            {
                string attriNameById = AttriUtil.GetAttriNameById(_attrId);
                string str = "<color=#" + Quality.GetQualityColorStr(0) + ">{0}+{1}</color>";
                string attriValue = AttriUtil.GetAttriValue(_attrId, _attrValue);
                string text = string.Format(str, attriNameById, attriValue);
                _name.text = text;
                int upLimit = AttributeUtil.GetUpLimit(data.rand_id);
                string upLimitValue = AttriUtil.GetAttriValue(_attrId, upLimit);
                _arrangeText.text = string.Format(LanguageManager.GetWord(1000661), attriValue, upLimitValue);
                return;
            }
            else
            {
                // The extended entry is looked up by the attribute's own attr_index, not by this
                // row's _attrIndex.
                object value = extendattrlist.GetValue(data.attr_index);
                if (value != null)
                {
                    EquipExtendData equipExtendData = value as EquipExtendData;
                    int upLimit = AttributeUtil.GetUpLimit(data.rand_id);
                    string upLimitValue = AttriUtil.GetAttriValue(_attrId, upLimit);
                    ConfigAttributedefinenew config = ConfigManager.GetConfig<ConfigAttributedefinenew>(data.attr_id);
                    if (config == null)
                    {
                        // Without an attribute config, only a label plus the raw id is shown, and
                        // the range line keeps its previous text.
                        _name.text = LanguageManager.GetWord(1000277) + data.attr_id;
                    }
                    else
                    {
                        string str = "<color=#" + Quality.GetQualityColorStr((int)equipExtendData.quality) + ">{0}  +{1}</color>";
                        // Shown value is base plus rate_value/10000 of the gap up to the limit,
                        // rounded down. Example: base 100, limit 300, rate 5000 gives 100 +
                        // floor(200*5000/10000) = 200, and rate 10000 gives exactly 300.
                        int attrValue = data.attr_value + Mathf.FloorToInt((1f * (upLimit - data.attr_value) * equipExtendData.rate_value) / 10000f);
                        string curValue = AttriUtil.GetAttriValue(_attrId, attrValue);
                        str = string.Format(str, config.attriName, curValue);
                        _name.text = str;
                        string baseValue = AttriUtil.GetAttriValue(_attrId, data.attr_value);
                        // The range line always shows the base value, not the boosted one, next to
                        // the upper limit.
                        _arrangeText.text = string.Format(LanguageManager.GetWord(1000661), baseValue, upLimitValue);
                    }
                }
            }
        }
        HandleEffect(data);
    }

    /// <summary>
    /// Compares the quality now stored for this slot with the last one recorded under the key, e.g.
    /// part 2 row 0 gives "2_0". On a key's first visit 10086 is written and treated as "nothing
    /// recorded", so the first fill only records. A later change to quality 4 or 5 plays one of two
    /// effects; other changes just update the record.
    /// </summary>
    private void HandleEffect(AttrInfo data)
    {
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Equip_Refine_Part);
        string key = string.Format("{0}_{1}", EquipUtil.Select_Equip_Refine_Part, _attrIndex);
        if (!_qualityDic.ContainsKey(key))
        {
            _qualityDic[key] = 10086u;
        }
        if (equipGridInfo != null)
        {
            SyncMap extendattrlist = equipGridInfo.extendattrlist;
            if (extendattrlist != null)
            {
                if (extendattrlist.count > 0)
                {
                    object value = extendattrlist.GetValue(data.attr_index);
                    if (value != null)
                    {
                        EquipExtendData equipExtendData = value as EquipExtendData;
                        if (equipExtendData.quality != _qualityDic[key])
                        {
                            if (_qualityDic[key] != 10086u)
                            {
                                if (equipExtendData.quality == 4)
                                {
                                    // Rows are named item1 to item5 while _attrIndex counts from
                                    // 0, hence the +1.
                                    string parent = string.Format("ViewForge/refinePanel/rightPanel/attributePanel/item{0}/name", _attrIndex + 1);
                                    EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_xilianshuxing_huang", parent, _effectPos, null);
                                }
                                else if (equipExtendData.quality == 5)
                                {
                                    string parent2 = string.Format("ViewForge/refinePanel/rightPanel/attributePanel/item{0}/name", _attrIndex + 1);
                                    EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_xilianshuxing_hong", parent2, _effectPos, null);
                                }
                            }
                        }
                        // Recorded after every comparison, even when nothing changed, so the next
                        // refresh compares against this value.
                        _qualityDic[key] = equipExtendData.quality;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Zero-based row position; the panel sets 0 to 4 on the five rows and never calls this on the
    /// perfect row, which keeps 0.
    /// </summary>
    public void SetAttrIndex(int index)
    {
        _attrIndex = index;
    }

    /// <summary>
    /// Fills the perfect attribute row. When the selected part has an equipped item, its template's
    /// PerfectAttr pair (id, value) supplies the name and value; otherwise data supplies them.
    /// </summary>
    public void SetDataEx(AttrInfo data)
    {
        SetLockVisible(0);
        _arrangeText.text = string.Empty;
        _name.text = string.Empty;
        int attrId = 0;
        int attrValue = 0;
        int quality = 0;
        int attrIndex = -1;
        ItemEquipInfo itemEquipInfo = ModelManager.Get<BagModel>().Equip.GetItem(EquipUtil.Select_Equip_Refine_Part) as ItemEquipInfo;
        ConfigItemequip configItemequip = null;
        if (itemEquipInfo != null)
        {
            configItemequip = (itemEquipInfo.template as ConfigItemequip);
        }
        // A null data or an attr_id of 0 means the perfect attribute is not obtained, and
        // attrIndex stays -1.
        if (data == null || data.attr_id == 0)
        {
            attrIndex = -1;
        }
        else
        {
            quality = data.attr_quality;
            attrIndex = data.attr_index;
        }
        if (configItemequip != null)
        {
            attrId = configItemequip.PerfectAttr[0];
            attrValue = configItemequip.PerfectAttr[1];
        }
        else if (data != null)
        {
            attrId = data.attr_id;
            attrValue = data.attr_value;
        }
        string attriNameById = AttriUtil.GetAttriNameById(attrId);
        string attriValue = AttriUtil.GetAttriValue(attrId, attrValue);
        // If the attribute is not obtained, the row uses the quality 8 colour and a third text
        // formatted with constant config 734's value. If it is obtained, the row uses
        // data.attr_quality and an empty third argument.
        if (attrIndex == -1)
        {
            quality = 8;
        }
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(734);
        double constValue = config.ConstValue;
        // The language text completes the colour tag and holds the three placeholders: name, value
        // and extra note.
        string str = "<color=#" + Quality.GetQualityColorStr(quality) + LanguageManager.GetWord(1000662);
        string text = (attrIndex == -1) ? string.Format(LanguageManager.GetWord(1000663), constValue) : "";
        str = string.Format(str, attriNameById, attriValue, text);
        _name.text = str;
    }

    /// <summary>
    /// For a slot with no attribute: clears the range line and shows a numbered placeholder (index
    /// 3 shows 4), coloured by the quality stored at that index in the extended map, or by quality
    /// 0 when there is none.
    /// </summary>
    public void SetDefualtValue(int index)
    {
        int quality = 0;
        EquipGridData equipGridInfo = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Equip_Refine_Part);
        if (equipGridInfo != null)
        {
            SyncMap extendattrlist = equipGridInfo.extendattrlist;
            if (extendattrlist != null)
            {
                object value = extendattrlist.GetValue(index);
                if (value != null)
                {
                    EquipExtendData equipExtendData = value as EquipExtendData;
                    quality = (int)equipExtendData.quality;
                }
            }
        }
        _arrangeText.text = string.Empty;
        string str = "<color=#" + Quality.GetQualityColorStr(quality) + LanguageManager.GetWord(1000664);
        _name.text = string.Format(str, index + 1);
    }

    public void SetSkillData(ItemPos itemPos, int skillId, int skillLv, int skillValid)
    {
    }

    /// <summary>
    /// Clears only the quality history; the UI references stay as they are.
    /// </summary>
    public void Dispose()
    {
        _qualityDic.Clear();
    }
}
