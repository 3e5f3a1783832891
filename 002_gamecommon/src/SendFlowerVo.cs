/*
 * Tracks gift items for sending flowers. UpdateOwns records how many of each configured gift item
 * the bag holds, and Select and Unselect keep the chosen item and its count. Select clears the map
 * before adding, so at most one item is chosen, and UpdateOwns cuts that choice down when the bag
 * holds fewer. NumVote turns the choice into a vote total.
 */
using System.Collections.Generic;

public class SendFlowerVo
{
    private Dictionary<int, int> _ownDic = new Dictionary<int, int>();
    private Dictionary<int, int> _selectDic = new Dictionary<int, int>();
    public Dictionary<int, int> SelectDic
    {
        get
        {
            return _selectDic;
        }
    }

    public void UpdateOwns()
    {
        List<ConfigItemconsume> items = ModelManager.Get<FriendModel>().sendInfo.GiftItemList;
        for (int i = 0; i < items.Count; ++i)
        {
            ConfigItemconsume config = items[i];
            int ownCount = BagModel.NumOwn(config.ID, config.cfgPresent.IsGift > 0 ? true : false);
            _ownDic[config.ID] = ownCount;
            int itemid = config.ID;
            int n = 0;
            // A choice larger than what is owned is cut to the owned count. For example, 5 chosen
            // with 3 owned calls Unselect with 2, which leaves 3. With 0 owned, the entry is
            // removed.
            if (_selectDic.TryGetValue(itemid, out n) && n > ownCount)
            {
                Unselect(itemid, n - ownCount);
            }
        }
    }

    public void Select(int itemid, int count)
    {
        // Adds to any amount already chosen for the same id before the map is cleared. Choosing 2
        // and then 3 of one item gives 5. Choosing a different item drops the earlier one.
        count += NumSelect(itemid);
        _selectDic.Clear();
        _selectDic[itemid] = count;
    }

    public void Unselect(int itemid, int count)
    {
        int selectedCount;
        if (!_selectDic.TryGetValue(itemid, out selectedCount))
        {
            return;
        }
        // A count at or below zero removes the entry instead of storing it.
        selectedCount -= count;
        if (selectedCount > 0)
        {
            _selectDic[itemid] = selectedCount;
        }
        else
        {
            _selectDic.Remove(itemid);
        }
    }

    public void ClearSection()
    {
        _selectDic.Clear();
    }

    public void ClearAll()
    {
        _ownDic.Clear();
        _selectDic.Clear();
    }

    public int NumSelect(int itemid)
    {
        int selectedCount;
        _selectDic.TryGetValue(itemid, out selectedCount);
        return selectedCount;
    }

    public int NumVote(SpecialActivityType type)
    {
        var eItr = _selectDic.GetEnumerator();
        int vote = 0;
        while (eItr.MoveNext())
        {
            // Weight times count: 3 of an item worth 10 adds 30.
            vote += GetItemVoteNum(eItr.Current.Key, type) * eItr.Current.Value;
        }
        return vote;
    }

    public static int GetItemVoteNum(int itemid, SpecialActivityType type)
    {
        int vote = 0;
        // For Moment, the weight is the gift-present config's Renqi, or 0 when there is no config
        // row. Other types give weight only to three fixed item ids, read from constant-config
        // values, and 0 to any other id.
        if (type == SpecialActivityType.Moment)
        {
            ConfigGiftpresent cfgPresent = ConfigManager.GetConfig<ConfigGiftpresent>(itemid);
            if (cfgPresent != null)
            {
                vote = cfgPresent.Renqi;
            }
        }
        else
        {
            switch (itemid)
            {
                case 1027:
                    vote = (int)ConfigManager.GetConfig<ConfigConstconfig>(121004).ConstValue;
                    break;
                case 1028:
                    vote = (int)ConfigManager.GetConfig<ConfigConstconfig>(121005).ConstValue;
                    break;
                case 1029:
                    vote = (int)ConfigManager.GetConfig<ConfigConstconfig>(121006).ConstValue;
                    break;
            }
        }
        return vote;
    }

    /// <summary>
    /// 拥有的个数(背包里的实时更新的)
    /// </summary>
    public int NumOwn(int itemid)
    {
        // Ids that UpdateOwns has not seen report 0.
        int ownCount;
        _ownDic.TryGetValue(itemid, out ownCount);
        return ownCount;
    }
}
