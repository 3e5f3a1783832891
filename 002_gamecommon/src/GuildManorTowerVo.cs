/*
 * Holds one tower's configured identity, icon and position plus its live hp. IsDirty marks
 * alive/dead changes for the view, which must clear it.
 */
using UnityEngine;

public class GuildManorTowerVo
{
    public bool IsDead { get { return _hpLeft == 0; } }
    public readonly int TowerId;
    public readonly int MonsterId;

    public readonly int Camp;
    public readonly int Type;
    public readonly string Icon;
    public readonly string IconBg;
    public readonly Vector2 Pos;
    public float BooldPercent { get; private set; }
    private int _hpLeft;

    public bool IsDirty;

    public GuildManorTowerVo(ConfigGuildlandmoba info)
    {
        TowerId = info.ID;
        MonsterId = info.monsterid;
        Camp = info.camp;
        Type = info.type;
        // Type 3 uses suffix 0, all other types use suffix 1, combined with the camp number.
        Icon = (info.type == 3) ? string.Format("tower_{0}0", Camp) : string.Format("tower_{0}1", Camp);
        IconBg = (info.type == 3) ? string.Format("towerbg_{0}0", Camp) : string.Format("towerbg_{0}1", Camp);
        var posList = StringUtil.FormatStr2ListFloat(info.xy);
        Pos = new Vector2(posList[0], posList[1]);
        _hpLeft = 0;
        IsDirty = true;
    }

    public void Update(game_common.net_msg.TowerManorFight info)
    {
        // Marked dirty only when hp crosses zero in either direction.
        if (((_hpLeft > 0) && (info.hp_left == 0))
            || ((_hpLeft == 0) && (info.hp_left > 0)))
        {
            IsDirty = true;
        }
        // hp_left is read as a percentage, so 75 gives 0.75.
        BooldPercent = info.hp_left / 100f;
        _hpLeft = info.hp_left;
    }
}
