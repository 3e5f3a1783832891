/*
 * Popup of the StopKillByMonster type. It formats a scene-dependent language entry with one dead
 * player's name and shows only that player's head icon.
 */
using UnityEngine;

public class SyncPvpKillTipsStopSkillByMonster : SyncPvpKillTipsBase
{
    private int deathModelId;
    private string death = "";

    public SyncPvpKillTipsStopSkillByMonster(GameObject go) : base(go)
    {
        Type = KillTipsType.StopKillByMonster;
    }

    public override void Deal()
    {
        var formatStr = getFormatStr();
        // With no format the popup ends at once without being shown.
        if (string.IsNullOrEmpty(formatStr))
        {
            End();
            return;
        }
        txt_word.text = string.Format(formatStr, death);
        HeaderUtil.SetHeadIcon(img_l_head, deathModelId, ImageShape.Cycle);
        // The right head is not used here, so it is hidden.
        img_r_head.gameObject.SetActive(false);
        base.Deal();
    }

    private string getFormatStr()
    {
        var id = 14045;
        if (SceneControl.IsInMobaScene)
        {
            id = 14315;
        }
        var config = ConfigManager.GetConfig<ConfigLanguage>(id);
        if (config != null)
        {
            return config.Descript;
        }
        Log.LogError("不存在ID为14036的ConfigLanguage数据，检查language表");
        return null;
    }

    /// <summary>
    /// Expected order: dead player's name, then that player's model id.
    /// </summary>
    public override void SetData(params object[] param)
    {
        death = (string)param[0];
        deathModelId = (int)param[1];
    }
}
