/*
 * Provides two UI helpers for equipment strengthening. The first is a slot cell with a selection
 * frame, an index and a "+level" label. The second is a row that shows a strengthening level and
 * up to two attribute lines read from a strengthening config. With no config, the row falls back
 * to the part's level 1 config, lists the attribute names with zero values and shows level 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using game_common.net_msg;

public class EquipStrengCell : ItemCell
{
    private GameObject _gokuang;
    private Text _strengLvText;

    private int _index;
    protected override void Init()
    {
        base.Init();
        _gokuang = UGUITools.Find(go, "kuang");
        _strengLvText = UGUITools.GetComponent<Text>(go, "strengLv");
    }

    /// <summary>
    /// Reads and writes the active state of the "kuang" child; when that child is missing, the
    /// getter returns false and the setter does nothing.
    /// </summary>
    public bool IsSelect
    {
        get { return (null != _gokuang && _gokuang.activeSelf); }
        set
        {
            if (null != _gokuang)
            {
                _gokuang.SetActive(value);
            }
        }
    }

    public int Index
    {
        get { return _index; }
        set { _index = value; }
    }

    /// <summary>
    /// Example: 3 shows "+3".
    /// </summary>
    public void SetStrengLv(uint lv)
    {
        _strengLvText.text = string.Format("+{0}", lv.ToString());
    }
}


/// <summary>
/// 强化基础属性 
/// </summary>
public class EquipStrengBaseInfoItem:UIHelper
{
    private GameObject _root;
    private Text _levelText;
    private Text _attrText1;
    private Text _attrText2;

    public EquipStrengBaseInfoItem(GameObject go)
    {
        _root = go;
        _levelText = this.Search<Text>(_root, "level");
        _attrText1 = this.Search<Text>(_root, "desc1");
        _attrText2 = this.Search<Text>(_root, "desc2");
    }
    /// <summary>
    /// 强化属性
    /// </summary>
    public void SetData(ConfigStrengthequipconfig data,int equipPart = 0)
    {
        if (data != null)
        {
            _levelText.text = string.Format(LanguageManager.GetWord(1000667), data.Level);

            // Attribute parses into id, value pairs. The first pair is required; the second, when
            // present, fills desc2, which is cleared otherwise.
            List<List<int>> attriList = StringUtil.FormatStr2Int2D(data.Attribute, null, ',');
            _attrText1.text = string.Format("{0}:{1}", AttriUtil.GetAttriNameById(attriList[0][0]), attriList[0][1]);
            if (attriList.Count >= 2)
            {
                _attrText2.text = string.Format("{0}:{1}", AttriUtil.GetAttriNameById(attriList[1][0]), attriList[1][1]);
            }
            else
            {
                _attrText2.text = string.Empty;
            }
        }
        else
        {
            // Fallback looks up grid equipPart+1 at level 1, so part 0 reads grid 1, and only its
            // attribute names are used while every value is shown as 0.
            ConfigStrengthequipconfig config = ModelManager.Get<EquipModel>().GetEquipGridStrengConfig(equipPart + 1, 1);
            _levelText.text = string.Format(LanguageManager.GetWord(1000667), 0);
            List<List<int>> attriList = StringUtil.FormatStr2Int2D(config.Attribute, null, ',');
            _attrText1.text = string.Format("{0}:{1}", AttriUtil.GetAttriNameById(attriList[0][0]), 0);
            if (attriList.Count >= 2)
            {
                _attrText2.text = string.Format("{0}:{1}", AttriUtil.GetAttriNameById(attriList[1][0]), 0);
            }
            else
            {
                _attrText2.text = string.Empty;
            }
        }
    }
}
