/*
 * Registers the four weapon record and entry classes with MsgFactory, under the same ids their
 * constructors assign to MsgId.
 */
namespace game_common.net_msg
{
	using XLua;


	public class GodWeapon_register
	{
		public static void Register()
		{
            MsgFactory.RegCreator<GodWeaponProperty>(3350342805);
            MsgFactory.RegCreator<GodWeaponPassiveSkill>(3154332668);
            MsgFactory.RegCreator<GodWeaponTrans>(356976673);
            MsgFactory.RegCreator<GodWeaponRecord>(1659381480);
		}
	}
}
