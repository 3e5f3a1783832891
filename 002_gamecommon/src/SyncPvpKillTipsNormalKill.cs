/*
 * Popup for a player's kill count. The count selects a language format, and in a MOBA scene the
 * format comes from a parallel set of entries. The format is filled with the killer's name only,
 * and both head icons are set.
 */
using UnityEngine;

public class SyncPvpKillTipsNormalKill : SyncPvpKillTipsBase
{
    private int killerModelId;
    private int killedModelId;
    private int killNum;
    private string killer = "";

    public SyncPvpKillTipsNormalKill(GameObject go) : base(go)
    {
        Type = KillTipsType.Normal_Combo_Kill;
    }

    public override void Deal()
    {
        // Counts below 3 give no format, so Deal ends the popup without showing it.
        var formatStr = getFormatStr(killNum);
        if (string.IsNullOrEmpty(formatStr))
        {
            End();
            return;
        }
        txt_word.text = string.Format(formatStr, killer);
        HeaderUtil.SetHeadIcon(img_l_head, killerModelId, ImageShape.Cycle);
        HeaderUtil.SetHeadIcon(img_r_head, killedModelId, ImageShape.Cycle);
        base.Deal();
    }

    private string getFormatStr(int kill)
    {
        int id = 0;
        // Counts 3 to 8 each have their own entry. For example, killNum 5 picks the entry for 5,
        // or its MOBA counterpart.
        switch (kill)
        {
            case 3:
                id = 14038;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14308;
                }
                break;
            case 4:
                id = 14039;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14309;
                }
                break;
            case 5:
                id = 14040;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14310;
                }
                break;
            case 6:
                id = 14041;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14311;
                }
                break;
            case 7:
                id = 14042;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14312;
                }
                break;
            case 8:
                id = 14043;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14313;
                }
                break;
            default:
                // Counts above 8 reuse the entry for 8, so killNum 12 shows the same text as 8.
                // Counts below 3, including zero and negatives, leave id at 0.
                if (kill > 8)
                {
                    id = 14043;
                    if (SceneControl.IsInMobaScene)
                    {
                        id = 14313;
                    }
                }
                break;
        }

        // An id of 0 means there is no popup for this count. A missing config entry is logged and
        // also yields null.
        if (id != 0)
        {
            var config = ConfigManager.GetConfig<ConfigLanguage>(id);
            if (config != null)
            {
                return config.Descript;
            }
            Log.LogError("不存在ID为" + id + "的ConfigLanguage数据，检查language表");
        }
        return null;
    }

    /// <summary>
    /// Expected order: killer name, killer model id, victim model id, kill count.
    /// </summary>
    public override void SetData(params object[] param)
    {
        killer = (string)param[0];
        killerModelId = (int)param[1];
        killedModelId = (int)param[2];
        killNum = (int)param[3];
    }
}
