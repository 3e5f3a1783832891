/*
 * Groups the dungeon copy configs of one category: the name comes from the first config's
 * DungeonType, and the copies are wrapped and ordered by ascending sort.
 */
using System.Collections.Generic;
using BRIBETEC.Base;
using BRIBETEC.Linq;

public class CopyClassVo
{
    public readonly string Name;
    public readonly List<CopyVo> CopyList;

    public CopyClassVo(List<ConfigDungeoncopy> list)
    {
        // An empty group throws, so every category index passed in must have at least one config.
        if (list.Count == 0)
        {
            throw Error.NoElements("ConfigDungeoncopy Error");
        }
        Name = list.First().DungeonType;
        CopyList = list.OrderBy(v => v.sort).Select(v => new CopyVo(v)).ToList();
    }

    public bool AnyCopyCanDo()
    {
        return CopyList.Any(v => v.CanDo());
    }

    public bool AnyCopyCanShowRed()
    {
        return CopyList.Any(v => v.CanDo() && v.CanShowRedPoint());
    }
}
