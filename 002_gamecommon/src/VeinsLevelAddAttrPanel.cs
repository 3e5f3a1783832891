/*
 * Shows the level bonus of a given entry and of the entry reached by its NextId side by side in
 * two columns. Each column has a title and four text slots. The constructor finds item1 and item2
 * and the attr1 to attr4 slots under each. Show hides all slots of a column, fills one slot per
 * LevelAttriList pair, and puts the LevelRate percentage in the first unused slot. When there is
 * no next entry, the second column is hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VeinsLevelAddAttrPanel
{
    private GameObject _root;
    private List<GameObject> _itemList;
    private List<Text> _titleList;
    private List<Text> _attrList1;
    private List<Text> _attrList2;
    private VeinsModel _veinsModel;

    public VeinsLevelAddAttrPanel(GameObject go)
    {
        _root = go;
        _veinsModel = ModelManager.Get<VeinsModel>();
        _itemList = new List<GameObject>();
        _titleList = new List<Text>();
        _attrList1 = new List<Text>();
        _attrList2 = new List<Text>();
        for (int i = 0; i < 2; i++)
        {
            _itemList.Add(_root.Find("item" + (i+1)));
            _titleList.Add(_itemList[i].GetComponent<Text>("title"));
        }
        // Slots are added in order, so index i in _attrList1 and _attrList2 is child attr(i+1) of
        // item1 and item2.
        for (int i = 0; i < 4; i++)
        {
            _attrList1.Add(_itemList[0].GetComponent<Text>("attr"+(i+1)));
            _attrList2.Add(_itemList[1].GetComponent<Text>("attr"+(i+1)));
        }
    }

    public void Show(int veinsId)
    {
        SetVisible(true);
        ConfigVeins curData = _veinsModel.GetVeinsBaseData(veinsId);
        ConfigVeins nextData = _veinsModel.GetVeinsNextLevelBaseData(veinsId);
        // Every slot is hidden first so that slots filled by an earlier Show with a longer list do
        // not stay visible.
        for (int i = 0; i < _attrList1.Count; i++)
        {
            Util.SetActiveExt(_attrList1[i].gameObject, false);
        }
        List<List<int>> attrList = curData.LevelAttriList;
        for (int i = 0; i < attrList.Count; i++)
        {
            // Only four slots exist, so attributes past the fourth are dropped.
            if (i > 3)
                break;
            int attrId = attrList[i][0];
            int attrValue = attrList[i][1];
            Util.SetActiveExt(_attrList1[i].gameObject, true);
            _attrList1[i].text = string.Format("{0}+<color=#75bb29>{1}</color>",
                AttriUtil.GetAttriNameById(attrId),
                AttriUtil.GetAttriValue(attrId, attrValue));
        }
        // The rate line takes the slot right after the last attribute, so it appears only when
        // fewer than four attributes are listed. Example: two attributes fill attr1 and attr2, and
        // a LevelRate of 0.05 shows as 5.00% in attr3.
        if (_attrList1.Count > curData.LevelAttriList.Count)
        {
            Util.SetActiveExt(_attrList1[curData.LevelAttriList.Count].gameObject, true);
            _attrList1[curData.LevelAttriList.Count].text = string.Format("{0}+<color=#75bb29>{1}</color>",
                LanguageManager.GetWord(1002281),(curData.LevelRate * 100f).ToString("#0.00") + "%");
        }

        // The first title is formatted with the current entry's Rank only.
        _titleList[0].text = string.Format(LanguageManager.GetWord(1000206), curData.Rank);
        // The second column depends on the entry that NextId points to. If none is returned, the
        // whole item2 object is hidden and its slots are left as they were.
        if (nextData != null)
        {
            Util.SetActiveExt(_itemList[1],true);
            _titleList[1].text = string.Format(LanguageManager.GetWord(1000206), nextData.Rank);
            for (int i = 0; i < _attrList2.Count; i++)
            {
                Util.SetActiveExt(_attrList2[i].gameObject, false);
            }
            List<List<int>> attrList2 = nextData.LevelAttriList;
            for (int i = 0; i < attrList2.Count; i++)
            {
                if (i > 3)
                    break;
                int attrId = attrList2[i][0];
                int attrValue = attrList2[i][1];
                Util.SetActiveExt(_attrList2[i].gameObject, true);
                _attrList2[i].text = string.Format("{0}+<color=#75bb29>{1}</color>",
                    AttriUtil.GetAttriNameById(attrId),
                    AttriUtil.GetAttriValue(attrId, attrValue));
            }
            // Same rule as the first column: the rate takes the slot after the last attribute, and
            // only if one is free.
            if (_attrList2.Count > nextData.LevelAttriList.Count)
            {
                Util.SetActiveExt(_attrList2[nextData.LevelAttriList.Count].gameObject, true);
                _attrList2[nextData.LevelAttriList.Count].text = string.Format("{0}+<color=#75bb29>{1}</color>",
                LanguageManager.GetWord(1002281),(nextData.LevelRate * 100f).ToString("#0.00") + "%");
            }
        }
        else
        {
            Util.SetActiveExt(_itemList[1],false);
        }
    }
    
    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root,visible);
    }

    public void Dispose()
    {
        
    }
}
