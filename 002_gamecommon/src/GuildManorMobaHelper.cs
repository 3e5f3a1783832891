/*
 * Keeps the guild manor battle state for two camps and the configured towers, and projects world
 * positions onto the minimap. UpdateFightInfo merges server lists into these fixed objects by camp
 * and tower id, then derives MyCamp and OtherCamp. WorldPos2UIPos uses the minimap origin and
 * scale read once in the constructor.
 */
using BRIBETEC.Linq;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.Base.Utils;

public class GuildManorMobaHelper
{
    public bool IsWin;
    public int MyCamp { get; private set; }
    public int OtherCamp { get; private set; }
    public readonly List<GuildManorTeamVo> GuildList;
    public readonly List<GuildManorTowerVo> TowerList;

    private readonly Vector2 _worldLbPos;
    private readonly float _ratio;
    private readonly float _mapWidth;
    private readonly float _mapHeight;

    public GuildManorMobaHelper()
    {
        // Two camp slots, 0 and 1; server entries whose camp matches neither are ignored.
        GuildList = new List<GuildManorTeamVo>
        {
            new GuildManorTeamVo(0),
            new GuildManorTeamVo(1),
        };

        // One tower object per config row; server updates find theirs by TowerId, and unknown ids
        // are skipped.
        TowerList = ConfigManager.GetConfigs<ConfigGuildlandmoba>().Cast<ConfigGuildlandmoba>().Select(
            v => new GuildManorTowerVo(v)).ToList();

        var battleMapConfig =
            ConfigManager.GetConfig<ConfigMapconfig>(
                ConfigManager.GetConfig<ConfigDungeonconfig>(SceneConst.Scene_GUildManor_Battle).MapId);
        var miniMapConfig = ConfigManager.GetConfig<ConfigMap>(battleMapConfig.mapResourceId);
        _worldLbPos = StringUtil.Str2V2(miniMapConfig.worldLbPos);
        _ratio = miniMapConfig.ratio;
        // Fixed minimap size in UI units; half of each is used to move the origin to the
        // lower-left corner.
        _mapWidth = 225;
        _mapHeight = 163;
    }

    public void UpdateFightInfo(List<ManorFightGuild> guildList, List<TowerManorFight> towerList)
    {
        guildList.Foreach((v) =>
        {
            var guild = GuildList.FirstOrDefault(vv => vv.Camp == v.camp);
            if (guild != null)
            {
                guild.Update(v);
            }
        });

        towerList.Foreach((v) =>
        {
            var guild = TowerList.FirstOrDefault(vv => vv.TowerId == v.tower_id);
            if (guild != null)
            {
                guild.Update(v);
            }
        });

        var roleModel = ModelManager.Get<RoleModel>();
        // MyCamp is reassigned only when the local player has a nonzero guid_id, otherwise it
        // keeps its previous value (0 at first). First needs some camp whose GuildName equals the
        // player's guild name.
        if (roleModel.SelfScenePlayer != null && roleModel.SelfScenePlayer.player.guid_id != 0)
        {
            MyCamp =
                GuildList.First(v => v.GuildName.Equals(roleModel.SelfScenePlayer.player.guild_name)).Camp;
        }
        OtherCamp = (MyCamp == 0) ? 1 : 0;
    }

    public Vector2 WorldPos2UIPos(Vector3 worldPos)
    {
        // World x/z form the ground plane. The position is taken relative to the map's lower-left
        // point, rotated 30 degrees about the view axis, scaled by the map ratio and offset by
        // half the minimap size.
        var arrWorldPos = new Vector2(worldPos.x, worldPos.z);
        var relaWorldPos = arrWorldPos - _worldLbPos;
        relaWorldPos = Quaternion.Euler(0, 0, 30) * relaWorldPos;
        relaWorldPos *= _ratio;
        var uiPos = new Vector2(-_mapWidth / 2, -_mapHeight / 2) + relaWorldPos;

        return uiPos;
    }
}
