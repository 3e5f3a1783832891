/*
 * Static helpers for treasure-map items and the sealed-demon boss entry.
 * TreasureMapItemExchangeCount and ShortItemList both read the shared static
 * TreasureMap_ItemID_List and check bag counts for each ID in it. The first returns how many full
 * sets the bag holds, and the second returns the config entries for the IDs the bag lacks. When
 * the list is null or empty they give 0 and an empty list. EnterBigBossCopy runs a chain of checks
 * and sends the enter request only when every check passes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using ProtoBuf;
using game_common;


public class TreasureMapUtil
{
    public const int NormalTreasureMapItemId = 9104;
    public const int SuperTreasureMapItemId = 9112;
    public static ItemInfo lastUseTreasureMapItemInfo = null;
    public static List<int> TreasureMap_ItemID_List;


    public static int TreasureMapItemExchangeCount()
    {
        int result = 0;
        var bagModel = ModelManager.Get<BagModel>();
        if (TreasureMap_ItemID_List != null && TreasureMap_ItemID_List.Count > 0)
        {
            //有缺失
            int min = 1000;

            for (int i = 0; i < TreasureMap_ItemID_List.Count; i++)
            {
                int t = bagModel.Pack.NumOf(TreasureMap_ItemID_List[i]);
                if (min >= t)
                    min = t;
            }
            // The result is the smallest count across all listed IDs, starting from 1000, so the
            // result never exceeds 1000. Example: counts 3, 0 and 5 give 0, and counts 4 and 6
            // give 4.
            result = min;
        }
        return result;
    }

    public static List<ConfigItemBase> ShortItemList()
    {
        var bagModel = ModelManager.Get<BagModel>();
        List<ConfigItemBase> item_list = new List<ConfigItemBase>();
        if (TreasureMap_ItemID_List != null && TreasureMap_ItemID_List.Count > 0)
        {
            //有缺失
            for (int i = 0; i < TreasureMap_ItemID_List.Count; i++)
            {
                int t = bagModel.Pack.NumOf(TreasureMap_ItemID_List[i]);
                // Only IDs the bag holds none of are reported, so an ID held once is skipped. An
                // ID with no item config is dropped rather than added as null.
                if(t == 0)
                {
                    var item_info = ConfigManager.GetConfig<ConfigItemBase>(TreasureMap_ItemID_List[i]);
                    if(item_info != null)
                    item_list.Add(item_info);
                }
            }
        }
        return item_list;
    }

    public static void ShowHightTreasureMapTips()
    {
        string content = LanguageManager.GetWord(2015);
        // The language text marks line breaks with '|'. Width, wrap and left anchoring are set on
        // the shared tip window before Show so the multi-line text wraps at 360.
        content = content.Replace("|", "\n");
        var wnd = ViewManager.Get<WndTip>();
        wnd.wrapModeH = HorizontalWrapMode.Wrap;
        wnd.textAnchor = UnityEngine.TextAnchor.MiddleLeft;
        wnd.width = 360.0f;
        wnd.Show(content, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, UnityEngine.TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// The checks run in order and stop at the first failure, which shows its own message. A
    /// monster already fighting fails first, then a team of fewer than 3, then the first member
    /// below level 40, whose name and level fill the message. Only if all pass is the
    /// SealDemonModel request sent.
    /// </summary>
    public static void EnterBigBossCopy(int npcTemplateId, uint npcId, Monster_Logic_State state)
    {
        TeamModel tmpTeamModel = ModelManager.Get<TeamModel>();

        //如果副本怪物状态是战斗中，那么不通知服务器进入副本，而提示玩家当前怪物已经战斗中，进入，只能围观。
        if (state == Monster_Logic_State.fight)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002245));
            return;
        }
        if (tmpTeamModel.selfTeamPlayerList.Count < 3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002246));
            return;
        }
        for (int i = 0; i < tmpTeamModel.selfTeamPlayerList.Count; i++)
        {
            game_common.net_msg.TeamPlayer tmpPlayer = tmpTeamModel.selfTeamPlayerList[i];
            if (tmpPlayer.level < 40)
            {
                string tmpWord = LanguageManager.GetWord(1002247);
                QuickTips.ShowMsg(string.Format(tmpWord, tmpPlayer.name, tmpPlayer.level));
                return;
            }
        }

        ModelManager.Get<SealDemonModel>().ReqEnterSealDemonBoss(npcTemplateId, npcId);
    }

    public static string GetTreasureMapDeatialInfo(int templateId)
    {
        string infoString = "";

        if (templateId == NormalTreasureMapItemId)
        {
            int normalCount = CommonDataManager.Get(CommonDataEnum.OnTreasureMapId).int_value;
        }
        else if (templateId == SuperTreasureMapItemId)
        {
            int superCount = CommonDataManager.Get(CommonDataEnum.OnSuperTreasureMapId).int_value;
        }


        return infoString;
    }
}
