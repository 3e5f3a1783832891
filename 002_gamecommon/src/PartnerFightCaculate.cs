/*
 * Static partner fight-value calculation; as written, it returns 0 for every input.
 */
using game_common.net_msg;

public class PartnerFightCaculate
{
    public static int CaculatePartnerFight(game_common.net_msg.EntityFightAttr combatFightAttr, int careerType)
    {
        int fightValue = 0;
        return fightValue;
    }
}
