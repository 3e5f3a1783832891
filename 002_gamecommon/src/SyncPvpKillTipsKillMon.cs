/*
 * Popup for a player killing a monster. The text names the killer and the monster, whose name is
 * read from the monster config by id, and only the killer's head is shown.
 */
using UnityEngine;

public class SyncPvpKillTipsKillMon : SyncPvpKillTipsBase
{
    private int killerModelId;
    private int MonId;
    private string killer = "";

    public SyncPvpKillTipsKillMon(GameObject go) : base(go)
    {
        Type = KillTipsType.Kill_Mon;
    }

    public override void Deal()
    {
        var formatStr = getFormatStr();
        if (string.IsNullOrEmpty(formatStr))
        {
            End();
            return;
        }
        var monCfg = ConfigManager.GetConfig<ConfigMonster>(MonId);
        if (monCfg != null)
        {
            txt_word.text = string.Format(formatStr, killer, monCfg.Name);
        }
        else
        {
            // An unknown monster id still shows the popup, with empty text, and logs an error.
            txt_word.text = "";
            Log.LogError("不存在Id为：" + MonId + "的怪物，检查Monster表");
        }
        HeaderUtil.SetHeadIcon(img_l_head, killerModelId, ImageShape.Cycle);
        // This popup only uses the left head, for the killer.
        img_r_head.gameObject.SetActive(false);
        base.Deal();
    }

    private string getFormatStr()
    {
        var id = 14036;
        if (SceneControl.IsInMobaScene)
        {
            id = 14306;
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
    /// Expected order: killer name, killer model id, monster config id.
    /// </summary>
    public override void SetData(params object[] param)
    {
        killer = (string)param[0];
        killerModelId = (int)param[1];
        MonId = (int)param[2];
    }
}
