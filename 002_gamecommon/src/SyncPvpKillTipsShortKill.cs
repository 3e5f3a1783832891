/*
 * Popup for a combo count. The count picks a language format, and MOBA scenes use a parallel set.
 * The format is filled with the killer's and the victim's names, and both head icons are set.
 */
using UnityEngine;

public class SyncPvpKillTipsShortKill : SyncPvpKillTipsBase
{
    private int killerModelId;
    private int killedModelId;
    private int killNum;
    private string killer = "";
    private string killed = "";

    public SyncPvpKillTipsShortKill(GameObject go) : base(go)
    {
        Type = KillTipsType.Short_Combo_Kill;
    }

    public override void Deal()
    {
        var formatStr = getFormatStr(killNum);
        if (string.IsNullOrEmpty(formatStr))
        {
            End();
            return;
        }
        txt_word.text = string.Format(formatStr, killer, killed);
        HeaderUtil.SetHeadIcon(img_l_head, killerModelId, ImageShape.Cycle);
        HeaderUtil.SetHeadIcon(img_r_head, killedModelId, ImageShape.Cycle);
        base.Deal();
    }

    private string getFormatStr(int kill)
    {
        int id = 0;
        // Counts 1 to 5 map to their own entries; any other count leaves id at 0 at this point.
        switch (kill)
        {
            case 1:
                id = 14031;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14301;
                }
                break;
            case 2:
                id = 14032;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14302;
                }
                break;
            case 3:
                id = 14033;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14303;
                }
                break;
            case 4:
                id = 14034;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14304;
                }
                break;
            case 5:
                id = 14035;
                if (SceneControl.IsInMobaScene)
                {
                    id = 14305;
                }
                break;
        }
        // Counts over 5 reuse the entry for 5, so 7 shows the same text as 5. Zero or negative
        // counts stay at 0 and return null, which makes Deal end the popup unseen.
        if (kill > 5)
        {
            id = 14035;
            if (SceneControl.IsInMobaScene)
            {
                id = 14305;
            }
        }

        if (id != 0)
        {
            var config = ConfigManager.GetConfig<ConfigLanguage>(id);
            if (config != null)
            {
                return config.Descript;
            }
            // A missing config entry is logged and also returns null.
            Log.LogError("不存在ID为" + id + "的ConfigLanguage数据，检查language表");
        }
        return null;
    }

    /// <summary>
    /// Expected order: killer name, victim name, killer model id, victim model id, combo count.
    /// </summary>
    public override void SetData(params object[] param)
    {
        killer = (string)param[0];
        killed = (string)param[1];
        killerModelId = (int)param[2];
        killedModelId = (int)param[3];
        killNum = (int)param[4];
    }
}
