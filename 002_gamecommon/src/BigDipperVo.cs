/*
 * Holds one star group's state, built from its ConfigStars row. The constructor fills SkillList
 * with the configured skills first and then the buffs. Update replaces the worn equipment from a
 * server StarData snapshot and recomputes activation and score. Dispose releases the equipped
 * items.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

/// <summary>
/// One entry in a group's skill list; Level is set only for buff entries.
/// </summary>
public class DipperSkillInfo 
{
    public int SkillId { get; set; }
    public bool IsBuffer { get; set; }
    public int Level { get; set; }
}

public class BigDipperVo
{
    /// <summary>Equipment parts of one star group; all worn activates it.</summary>
    public const int equipPartNum = 5;

    public ConfigStars Info;
    public Dictionary<int, BigDipperItemVo> Equips;
    public List<DipperSkillInfo> SkillList;

    /// <summary>
    /// 是否激活；七星是否已经被激活
    /// </summary>
    public bool IsAcitive { get; set; }

    /// <summary>
    /// 是否上阵
    /// </summary>
    public bool InBattle { get; set; }

    public int Score { get; set; }

    public bool RedFlag { get; set; }

    public BigDipperVo(ConfigStars config)
    {
        Equips = new Dictionary<int, BigDipperItemVo>();
        SkillList = new List<DipperSkillInfo>();
        Info = config;
        InBattle = false;
        IsAcitive = false;
        Score = Info.Score;

        for (int i = 0; i < Info.StarsSkillList.Count; ++i)
        {
            SkillList.Add(new DipperSkillInfo() { SkillId = Info.StarsSkillList[i], IsBuffer = false });
        }

        if (Info.BuffList != null)
        {
            for (int i = 0; i < Info.BuffList.Count; ++i)
            {
                // Each BuffList entry is read as a pair, index 0 the buff id and index 1 its
                // level, so {101, 3} gives SkillId 101 and Level 3.
                SkillList.Add(new DipperSkillInfo() { SkillId = Info.BuffList[i][0], Level = Info.BuffList[i][1], IsBuffer = true });
            }
        }
    }

    /// <summary>
    /// Rebuilds Equips from scratch: each StarEquip is wrapped and keyed by its map key, and a
    /// repeated key keeps the first item. The score is taken from the server value, not from the
    /// config.
    /// </summary>
    public void Update(StarData data)
    {
        InBattle = data.is_fight == 1 ? true : false;
        Equips.Clear();
        var enumerator = data.equips.GetMapIEnumerator();
        while (enumerator.MoveNext())
        {
            var item = new BigDipperItemVo();
            item.Update(enumerator.Current.Value as StarEquip, BigDipperItemType.BIT_INEQUIPS);
            // Stamps each item with the server cid, so later code can tell which group wears it.
            item.OwnerId = (int)data.cid; // 要记住归属
            if (!Equips.ContainsKey((int)enumerator.Current.Key))
            {
                Equips.Add((int)enumerator.Current.Key, item);
            }
        }
        // Active only when exactly five parts are worn, matching equipPartNum.
        IsAcitive = Equips.Count == 5;
        Score = (int)data.score;
    }

    public void Dispose()
    {
        // Each item is disposed before the dictionary is cleared, so none stays alive outside it.
        Equips.Values.Foreach((v) => { v.Dispose(); });
        Equips.Clear();
        SkillList.Clear();
    }
}
