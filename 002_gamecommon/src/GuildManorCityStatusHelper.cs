/*
 * Builds one city record per territory config row, sorted by Id, and applies server updates to
 * them in place by position.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC;
using BRIBETEC.Linq;

/// <summary> 公会领地 领土占领状态 </summary>
public class GuildManorCityStatusHelper
{
    public readonly List<GuildManorCityVo> ManorVoList;

    public GuildManorCityStatusHelper()
    {
        ManorVoList = ConfigManager.GetConfigs<ConfigGuildlandinfo>()
            .Cast<ConfigGuildlandinfo>().Select(info => new GuildManorCityVo(info)).OrderBy(v => v.Id).ToList();
    }

    public void UpdateManorList(List<GuildManorCityGame> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            GuildManorCityGame manor = list[i];
            // The position is id - 1, so server ids must run 1, 2, 3… in step with the sorted
            // config ids; for example, city id 3 updates the third record.
            ManorVoList[manor.id - 1].Update(manor);
        }

    }
}
