/*
 * Rebuilds the first-round and second-round pairing lists from server data, filling each reused
 * slot by its index. When exactly two bye guilds arrive, slot 0 of round one holds the first bye
 * and slot 0 of round two holds the second. The remaining slots map to the round records shifted
 * down by one.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;

public class InterGuildManorFightInfoHelper
{
    /// <summary>
    /// 第一轮的匹配结果
    /// </summary>
    public List<InterGuildManorFightVo> FirstFightList;

    /// <summary>
    /// 第二轮的匹配结果
    /// </summary>
    public List<InterGuildManorFightVo> SecondFightList;
    public InterGuildManorFightInfoHelper()
    {
        FirstFightList = new List<InterGuildManorFightVo>();
        SecondFightList = new List<InterGuildManorFightVo>();
    }

    public void UpdateFightList(List<game_common.net_msg.InterManorFight> firstRoundList, List<game_common.net_msg.InterManorFight> secondRoundList, List<string> luckyList)
    {
        // Only a bye list of exactly two gives bye slots, and any other count, one included, adds
        // none and the byes are not shown. For example, 3 first-round records with 2 byes give 4
        // slots: slot 0 is the bye and slots 1 to 3 read records 0 to 2.
        int luckyNum = luckyList.Count == 2 ? 1 : 0;
        Extensions.EnsureCapacity(FirstFightList, firstRoundList.Count + luckyNum);
        FirstFightList.Foreach((v, index) =>
                                   {
                                       if (luckyNum > 0 && index < luckyNum)
                                       {
                                           v.SetLuckyData(luckyList[0]);
                                       }
                                       else
                                       {
                                           // Index minus luckyNum reads the round record, so the
                                           // list is expected to hold exactly firstRoundList.Count
                                           // + luckyNum entries here.
                                           v.SetData(firstRoundList[index - luckyNum]);
                                       }
                                   });
        Extensions.EnsureCapacity(SecondFightList, secondRoundList.Count + luckyNum);
        SecondFightList.Foreach((v, index) =>
        {
            if (luckyNum > 0 && index < luckyNum)
            {
                v.SetLuckyData(luckyList[1]);
            }
            else
            {
                // Same shift as in the first round, using luckyList[1] for slot 0.
                v.SetData(secondRoundList[index - luckyNum]);
            }
        });
    }
}
