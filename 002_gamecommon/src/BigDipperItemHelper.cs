/*
 * Keeps a player's Big Dipper items in two lists, equipment and materials, chosen by item type 30
 * on add and remove. The helper looks items up by UID and builds sorted and filtered views for the
 * bag. Every list query first re-sorts the stored lists in place by Evaluation and then copies
 * them into a new list before filtering. The filters therefore never shrink the stored lists, but
 * their order changes. Dispose disposes every item and empties both lists.
 */
using System;
using System.Collections.Generic;

using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

/// <summary>
///     <see cref="BigDipperItemVo">
/// </summary>
public class BigDipperItemHelper
{
    public List<BigDipperItemVo> MaterialList;

    public List<BigDipperItemVo> EquipList;

    public BigDipperItemHelper()
    {
        MaterialList = new List<BigDipperItemVo>();
        EquipList = new List<BigDipperItemVo>();
    }

    public BigDipperItemVo GetItem(int id)
    {
        BigDipperItemVo mat = null;
        // Equipment is searched before materials. If the same UID were in both lists, the
        // equipment entry would be returned.
        mat = EquipList.FirstOrDefault(v => v.UID == id);
        if (mat != null)
        {
            return mat;
        }

        mat = MaterialList.FirstOrDefault(v => v.UID == id);
        if (mat != null)
        {
            return mat;
        }

        return null;
    }

    /// <summary>
    ///     添加一个物品
    /// </summary>
    public void AddItem(int type, BigDipperItemVo vo)
    {
        if (type == 30)
        {
            EquipList.Add(vo);
        }
        else
        {
            MaterialList.Add(vo);
        }
    }

    public void RemoveItem(int type, BigDipperItemVo vo)
    {
        if (type == 30)
        {
            EquipList.Remove(vo);
        }
        else
        {
            MaterialList.Remove(vo);
        }
    }

    public List<BigDipperItemVo> GetStrengthBagsItemList(int quality)
    {
        // Materials are sorted high to low by score and equipment low to high. The comparer
        // returns the difference of the two scores.
        MaterialList.Sort((left, right) => Evaluation(right) - Evaluation(left));

        EquipList.Sort((left, right) => Evaluation(left) - Evaluation(right));

        List<BigDipperItemVo> list = new List<BigDipperItemVo>();
        list.AddRange(MaterialList);
        // With quality 1 the result holds only materials, and no quality filter is applied to
        // them.
        if (quality == 1)
        {
            return list;
        }

        list.AddRange(EquipList);

        // -1 turns off the filter. Any other value drops items whose quality is above it, so
        // quality 3 keeps items of quality 1 to 3.
        if (quality != -1)
        {
            for (int i = list.Count - 1; i >= 0; --i)
            {
                if (list[i].ItemConfig.Quality > quality)
                {
                    list.Remove(list[i]);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Equipment scores are built so that quality outranks part type, part type outranks extra
    /// attribute count, and equip score decides the rest. For example, quality 3, part 2, 4 extra
    /// attributes and score 560 give 30,000,000 + 2,000,000 + 400,000 + 560 = 32,400,560. Materials
    /// score only their quality, so they are compared only with other materials.
    /// </summary>
    public int Evaluation(BigDipperItemVo vo)
    {
        int count = 0;
        if(vo.ItemType == ItemEnum.BigDiggerEquip)
        {
            count += vo.ItemConfig.Quality * 1000 * 1000 * 10;
            count += vo.EquipConfig.PartType * 1000 * 1000;
            count += vo.EquipConfig.ExtendAttrNum * 1000 * 100;
            count += vo.EquipConfig.EquipScore;
        }
        else
        {
            count = vo.ItemConfig.Quality;
        }
        return count;
    }

    /// <summary>
    /// This is the same scale without part type and equip score. For example, quality 3 with 4
    /// extra attributes gives 30,400,000.
    /// </summary>
    public int EvaluationForStrength(BigDipperItemVo vo)
    {
        int count = 0;
        if (vo.ItemType == ItemEnum.BigDiggerEquip)
        {
            count += vo.ItemConfig.Quality * 1000 * 1000 * 10;
            count += vo.EquipConfig.ExtendAttrNum * 1000 * 100;
        }
        else
        {
            count = vo.ItemConfig.Quality;
        }
        return count;
    }


    public List<BigDipperItemVo> GetBagsItemList(int quality, int star)
    {
        List<BigDipperItemVo> list = new List<BigDipperItemVo>();
        // Both lists are sorted high to low, and equipment is placed before materials.
        MaterialList.Sort((left, right) => Evaluation(right) - Evaluation(left));

        EquipList.Sort((left, right) => Evaluation(right) - Evaluation(left));

        list.AddRange(EquipList);
        list.AddRange(MaterialList);

        if (quality != -1)
        {
            for (int i = list.Count - 1; i >= 0; --i)
            {
                // Unlike the strength list, this keeps only an exact quality match when quality is
                // not -1.
                if (list[i].ItemConfig.Quality != quality)
                {
                    list.Remove(list[i]);
                }
            }
        }

        // Any star value other than -1 removes all materials, because only equipment has an extra
        // attribute count to match.
        if (star != -1)
        {
            for (int i = list.Count - 1; i >= 0; --i)
            {
                if (!list[i].IsEquipment)
                {
                    list.Remove(list[i]);
                    continue;
                }

                if (list[i].EquipConfig.ExtendAttrNum != star)
                {
                    list.Remove(list[i]);
                }
            }
        }
        return list;
    }

    public List<BigDipperItemVo> GetSortedItemListByPartType(int parttype, int quality, int star)
    {
        List<BigDipperItemVo> result = new List<BigDipperItemVo>();
        List<BigDipperItemVo> list = GetBagsItemList(quality, star);
        // The loop walks backwards so removing from list does not skip entries. Matching items are
        // collected last-first, and the Reverse below restores their sorted order. The result is
        // the matching part type first, then everything else, each group still sorted by score.
        for (int i = list.Count-1; i >= 0; i--)
        {
            BigDipperItemVo vo = list[i];
            if (vo.IsEquipment)
            {
                if (vo.EquipConfig.PartType == parttype)
                {
                    result.Add(vo);
                    list.Remove(vo);
                }
            }
        }

        result.Reverse();

        result.AddRange(list);
        return result;
    }

    public void Dispose()
    {
        EquipList.Foreach(v =>
        {
            v.Dispose();
        });
        EquipList.Clear();

        MaterialList.Foreach(v =>
        {
            v.Dispose();
        });
        MaterialList.Clear();
    }
}
