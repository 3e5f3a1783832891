/*
 * Builds one BigDipperVo per ConfigStars row, ordered by ID, and answers queries over them. It
 * finds a group by ID, gathers worn equipment across groups, optionally limited to groups in
 * battle and ranked by a weighted score, and sets each group's red-point flag from a given list.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

public class BigDipperVoHelper
{
    public readonly List<BigDipperVo> BigDipperList; // 七星列表

    public BigDipperVoHelper()
    {
        BigDipperList = ConfigManager.GetConfigs<ConfigStars>().Cast<ConfigStars>().Select(
            (v) => { return new BigDipperVo(v); }).OrderBy((v) => { return v.Info.ID; }).ToList();
    }

    public BigDipperVo Get(int id)
    {
        // Returns null when no group has that ID.
        return BigDipperList.FirstOrDefault((v) => { return v.Info.ID == id; });
    }

    public List<BigDipperItemVo> GetDressedEquip()
    {
        var result = new List<BigDipperItemVo>();
        BigDipperList.Foreach((v) =>
        {
            if (v.Equips.Count > 0)
            {
                result.AddRange(v.Equips.Values);
            }
        });

        return result;
    }

    public List<BigDipperItemVo> GetInBattleDressdEquip()
    {
        var result = new List<BigDipperItemVo>();
        BigDipperList.Foreach((v) =>
        {
            if (v.InBattle && v.Equips.Count > 0)
            {
                result.AddRange(v.Equips.Values);
            }
        });

        // The comparer subtracts left from right, so higher Evaluation values sort first.
        result.Sort((left, right) =>
        {
            return Evaluation(right) - Evaluation(left);
        });

        return result;
    }


    /// <summary>
    /// Packs the fields into one int in weighted tiers, so quality outranks part type, then
    /// extend-attribute count, then equip score. For example, quality 2, part 3, 1 attribute and
    /// score 450 give 20,000,000 + 3,000,000 + 100,000 + 450 = 23,100,450.
    /// </summary>
    public int Evaluation(BigDipperItemVo vo)
    {
        int score = 0;
        //品质
        score += vo.ItemConfig.Quality * 1000 * 1000 * 10;
        //部位
        score += vo.EquipConfig.PartType * 1000 * 1000;
        //前缀属性数目
        score += vo.EquipConfig.ExtendAttrNum * 1000 * 100;
        //装备评分
        score += vo.EquipConfig.EquipScore;
        return score;
    }

    /// <summary>
    /// Groups are matched by reference, so the list must hold the same instances as BigDipperList.
    /// A null list leaves every flag unchanged.
    /// </summary>
    public void UpdateRedPoint(List<BigDipperVo> list)
    {
        if (null == list) return;

        BigDipperList.ForEach((v) =>
        {
            if ((list.FirstOrDefault((vo) => { return vo == v; })) != null)
            {
                v.RedFlag = true;
            }
            else
            {
                v.RedFlag = false;
            }
        });
    }

}
