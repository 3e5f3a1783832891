/*
 * Popup of the StopKillByPlayer type. It formats a language entry with the killer's and the dead
 * player's names and shows both head icons.
 */
using UnityEngine;

public class SyncPvpKillTipsStopSkillByPlayer : SyncPvpKillTipsBase
{
    private int killerModelId;
    private int deathModelId;
    private string killer = "";
    private string death = "";
    public SyncPvpKillTipsStopSkillByPlayer(GameObject go) : base(go)
    {
        Type = KillTipsType.StopKillByPlayer;
    }

    public override void Deal()
    {
        var formatStr = getFormatStr();
        if (string.IsNullOrEmpty(formatStr))
        {
            End();
            return;
        }
        txt_word.text = string.Format(formatStr, killer, death);
        HeaderUtil.SetHeadIcon(img_l_head, killerModelId, ImageShape.Cycle);
        HeaderUtil.SetHeadIcon(img_r_head, deathModelId, ImageShape.Cycle);
        base.Deal();
    }

    private string getFormatStr()
    {
        // Unlike the other popups, there is no MOBA-scene variant; the same entry is used in every
        // scene.
        var id = 14044;
        var config = ConfigManager.GetConfig<ConfigLanguage>(id);
        if (config != null)
        {
            return config.Descript;
        }
        Log.LogError("不存在ID为14036的ConfigLanguage数据，检查language表");
        return null;
    }

    /// <summary>
    /// Expected order: killer name, dead player name, killer model id, dead player model id.
    /// </summary>
    public override void SetData(params object[] param)
    {
        killer = (string)param[0];
        death = (string)param[1];
        killerModelId = (int)param[2];
        deathModelId = (int)param[3];
    }
}
