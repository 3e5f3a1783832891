/*
 * First-blood popup: fills a language format, picked by scene type, with the killer's and the
 * victim's names, and shows both players' head icons.
 */
using UnityEngine;

public class SyncPvpKillTipsFirstBlood : SyncPvpKillTipsBase
{
    private int killerModelId;
    private int killedModelId;
    private string killer = "";
    private string killed = "";

    public SyncPvpKillTipsFirstBlood(GameObject go) : base(go)
    {
        Type = KillTipsType.First_Blood;
    }

    public override void Deal()
    {
        var formatStr = getFormatStr();
        // A missing format ends the popup at once, so no timer is started and nothing is shown.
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

    private string getFormatStr()
    {
        var id = 14037;
        // A MOBA scene uses a separate language entry.
        if(SceneControl.IsInMobaScene)
        {
            id = 14307;
        }
        var config = ConfigManager.GetConfig<ConfigLanguage>(id);
        if (config != null)
        {
            return config.Descript;
        }
        Log.LogError("不存在ID为14037的ConfigLanguage数据，检查language表");
        return null;
    }

    /// <summary>
    /// Expected order: killer name, victim name, killer model id, victim model id. Values of the
    /// wrong type throw on these casts.
    /// </summary>
    public override void SetData(params object[] param)
    {
        killer = (string)param[0];
        killed = (string)param[1];
        killerModelId = (int)param[2];
        killedModelId = (int)param[3];
    }
}
