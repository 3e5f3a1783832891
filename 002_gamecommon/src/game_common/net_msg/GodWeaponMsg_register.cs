/*
 * Hands MsgFactory.RegCreator twelve message types, each paired with its own numeric id; none of
 * these ids repeats here or in GodWeapon_register.
 */
namespace game_common.net_msg
{
	using XLua;


	public class GodWeaponMsg_register
	{
		public static void Register()
		{
            MsgFactory.RegCreator<PropertyData>(136057702);
            MsgFactory.RegCreator<GodPassiveSkill>(43815768);
            MsgFactory.RegCreator<GodTrans>(812546412);
            MsgFactory.RegCreator<MsgGodWeaponRequestInfo>(865902504);
            // Ids such as 4281934728 are above int.MaxValue, so RegCreator's id parameter must
            // accept unsigned 32-bit values.
            MsgFactory.RegCreator<MsgGodWeaponInfoResponse>(4281934728);
            MsgFactory.RegCreator<MsgGodWeaponPropUpRequest>(3348029656);
            MsgFactory.RegCreator<MsgGodWeaponPropUpResponse>(3594503847);
            MsgFactory.RegCreator<MsgGodWeaponPropAutoUp>(2154699940);
            MsgFactory.RegCreator<MsgGodWeaponLvUp>(434353983);
            MsgFactory.RegCreator<MsgChangeGodWeaponId>(3046304134);
            MsgFactory.RegCreator<MsgRequestGodWeaponTrans>(319868481);
            MsgFactory.RegCreator<MsgRequestChangeTrans>(2149190797);
		}
	}
}
