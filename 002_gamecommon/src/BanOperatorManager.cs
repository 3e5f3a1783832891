/*
 * Decides whether a player action is blocked in the current scene. Init fills a static map from
 * scene id to a BaseBanOperator subclass. CheckOperator looks up the current scene in that map.
 * When the entry covers the requested operator or BanOperator.All, it returns the entry's own
 * Check result. Init has to run before CheckOperator, since the map is only created there.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
public class BanOperatorManager : ModelBase
{
    private static Dictionary<int, BaseBanOperator> dicCheckMap;

    public override void Init()
    {
        InitData();
    }

    private void InitData()
    {
        dicCheckMap = new Dictionary<int, BaseBanOperator>();

        var banOperInGuildBattleScene = new BanOperInGuildBattleScene();
        dicCheckMap.Add(banOperInGuildBattleScene.SceneId, banOperInGuildBattleScene);
    }

    /// <summary>
    /// Returns BanType.None when there is no current scene, when the scene has no entry, or when
    /// the entry covers neither op nor All.
    /// </summary>
    public static BanType CheckOperator(BanOperator op)
    {
        if (SceneControl.CurScene == null)
        {
            return BanType.None;
        }
        var scenceId = SceneControl.CurScene.SceneId;

        if (dicCheckMap.ContainsKey(scenceId))
        {
            if (dicCheckMap[scenceId].HasOperator(BanOperator.All) || dicCheckMap[scenceId].HasOperator(op))
            {
                return dicCheckMap[scenceId].Check();
            }
        }

        return BanType.None;
    }
}

public class BaseBanOperator
{
    /// <summary>
    /// Cache for Operators. -1 means it is not built yet, so InitList and the sum below run only on
    /// first access.
    /// </summary>
    private int Opers = -1;
    protected List<BanOperator> OperList;

    protected int Operators
    {
        get
        {
            if (Opers != -1) return Opers;

            InitList();
            Opers = 0;
            if (OperList.Contains(BanOperator.All))
            {
                // All puts a 1 in each of ten decimal places: 10^0 + ... + 10^9 = 1111111111,
                // which still fits in an int.
                for (int i = 0, len = 10; i < len; i++)
                {
                    Opers += (int)Mathf.Pow(10, i);
                }

                return Opers;
            }

            // Otherwise each listed operator adds 10 to the power of its enum value; values 2 and
            // 5 would give 100 + 100000 = 100100.
            for (int i = 0, len = OperList.Count; i < len; i++)
            {
                int j = (int)OperList[i];
                Opers += (int)Mathf.Pow(10, j);
            }

            return Opers;
        }
    }

    protected virtual void InitList()
    {
        OperList = new List<BanOperator>() { BanOperator.All };
    }

    public bool HasOperator(BanOperator op)
    {
        // Tests Operators with Util.GetBinaryBitByIndex at the operator's enum value and treats a
        // result of 1 as covered.
        var i = (int)op;
        Log.LogError(Util.GetBinaryBitByIndex(Operators, i));
        return Util.GetBinaryBitByIndex(Operators, i) == 1;
    }

    public virtual int SceneId
    {
        get
        {
            return 0;
        }
    }

    public virtual BanType Check()
    {
        return BanType.None;
    }
}

public class BanOperInGuildBattleScene : BaseBanOperator
{
    public override int SceneId
    {
        get
        {
            return SceneConst.Scene_GuildManor_Ready;
        }
    }

    /// <summary>
    /// Blocks with Confirm while the guild manor activity is in its ready or battle phase,
    /// otherwise returns None.
    /// </summary>
    public override BanType Check()
    {
        GuildManorModel gvgModel = ModelManager.Get<GuildManorModel>();
        var guildManorActivityStatusVo = gvgModel.ActivityStatusHelper.GetGuildManorTimeVoNow();

        if (guildManorActivityStatusVo.IsInReady() || guildManorActivityStatusVo.IsInBattle())
        {
            return BanType.Confirm;
        }

        return BanType.None;
    }

}
