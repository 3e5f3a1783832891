/*
 * Model for runes that reads the player's synced data through RoleControl.SelfData: the rune point
 * count, the rune bag map and lookups over the bag's grids. The request methods first check local
 * state and show a language-table tip when there is nothing to act on. RequestUnloadRuneAll then
 * sends its message through NetManager.
 */
using UnityEngine;
using game_common.net_msg;

/// <summary>
/// 装备model
/// </summary>
public class RunesModel : ModelBase
{

    #region 初始化
    public override void Init()
    {
        base.Init();
    }
    #endregion

    #region Sync 数据
    //孔槽
    public SyncMap runeholelist
    {
        get
        {
            return null;
        }
    }
    //符文点数
    public int runepoint
    {
        get
        {
            // Returns 0 instead of failing when the self data or its player record has not been
            // synced yet.
            if (RoleControl.SelfData != null && null != RoleControl.SelfData.SyncData.player)
            {
                return RoleControl.SelfData.SyncData.player.rune_point;
            }
            return 0;
        }
    }

    //符文战力
    public int runeScore
    {
        get
        {
            return 0;
        }
    }

    //符文背包
    public SyncMap runesbags
    {
        get
        {
            // Each link of the chain is checked, so the bag reads as null until the self set and
            // its rune store have arrived.
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.syncselfset != null && RoleControl.SelfData.SyncData.syncselfset.rune_depdata != null)
            {
                return RoleControl.SelfData.SyncData.syncselfset.rune_depdata.baggrids;
            }
            return null;
        }
    }

    // 根据符文ID（类型）从背包拿符文
    public BagGrid GetBagRuneByType(int runeId)
    {
        // Returns the first grid whose item id matches; any later grids holding the same rune are
        // not looked at.
        var iter = runesbags.GetMapIEnumerator();
        while (iter.MoveNext())
        {
            var bgr = iter.Current.Value as BagGrid;
            if (bgr.itemid == runeId)
            {
                return bgr;
            }
        }
        return null;
    }
    public int GetBagRuneCountByID(int runeId)
    {
        int count = 0;
        // Unlike GetBagRuneByType, this walks the whole bag and adds up num, so two grids of the
        // same rune holding 3 and 5 give 8.
        var iter = runesbags.GetMapIEnumerator();
        while (iter.MoveNext())
        {
            var bgr = iter.Current.Value as BagGrid;
            if (bgr.itemid == runeId)
            {
                count += bgr.num;
            }
        }
        return count;
    }

    public void RequestUseRune(int hole_id, int rune_id)
    {
        var msg = new MsgRequestUseRune();
    }

    public void RequestUnloadRune(int rune_id)
    {
        var msg = new MsgRequestUnloadRune();
    }
    public void RequestUnloadRuneAll()
    {
        if (runeholelist == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001873));//当前符文槽暂无符文
            return;
        }
        var iter = runeholelist.GetMapIEnumerator();
        // Set to true as soon as one slot holds a value, and the loop stops there, since one
        // filled slot is enough to send the request.
        bool ChangePage = false;
        while (iter.MoveNext())
        {
            if (iter.Current.Value != null)
            {
                ChangePage = true;
                break;
            }
        }
        if (!ChangePage)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001873));//"当前符文页暂无符文"
            return;
        }
        MsgRequestAllUnloadRune msg = new MsgRequestAllUnloadRune();

        NetManager.SendMsg(msg);
    }

    public void RequestComposeRune(int rune_id)
    {

    }

    public void RequestDecomposeRune(int oneId,BagGrid bgr)
    {
        if (bgr == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001874));//对应符文数量不足
            return;
        }
    }
    #endregion

    //切换
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    public bool IsRune(int id)
    {
        return false;
    }

}
