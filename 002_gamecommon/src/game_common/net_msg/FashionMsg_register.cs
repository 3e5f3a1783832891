/*
 * Registers each fashion-related message type with MsgFactory under a numeric id. Each id here
 * equals the MsgId that the type's own constructor assigns. Changing an id in only one of the two
 * places leaves the registered id and the sent MsgId out of step.
 */
using ProtoBuf.Net;
using ProtoBuf;

namespace game_common.net_msg
{
	public class FashionMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestUseFashion>(29935099u);
			MsgFactory.RegCreator<MsgRequestClothesColorUnlock>(3675153766u);
			MsgFactory.RegCreator<MsgResponseClothesColorUnlock>(1177298952u);
			MsgFactory.RegCreator<MsgRequestHairColorChange>(922229172u);
			MsgFactory.RegCreator<MsgRequestOrnamentColorChange>(2664088497u);
			MsgFactory.RegCreator<MsgRequestResolveItem>(1798879541u);
			// This type is registered like the others, although its Read and Write handle no
			// fields.
			MsgFactory.RegCreator<MsgResponseResolveItem>(3355615460u);
			MsgFactory.RegCreator<MsgRequestUseWeaponFashion>(988686145u);
			MsgFactory.RegCreator<MsgRequestUnlockWeaponFashionColor>(1269747946u);
			MsgFactory.RegCreator<MsgRequestUseWingFashion>(18347254u);
			MsgFactory.RegCreator<MsgRequestUnlockWingFashionColor>(3309602685u);
			MsgFactory.RegCreator<MsgRequestUseRoleHeadBgFashion>(1527959696u);
			MsgFactory.RegCreator<MsgRequestUnlockOrUpgradeRoleHeadBgFashion>(375864060u);
			MsgFactory.RegCreator<MsgRequestUseChatBubbleFashion>(2600605213u);
			MsgFactory.RegCreator<MsgRequestUnlockOrUpgradeChatBubbleFashion>(3598187633u);
			MsgFactory.RegCreator<MsgRequestUseHeadIconFashion>(1494466570u);
			MsgFactory.RegCreator<MsgRequestUnlockOrUpgradeHeadIconFashion>(93262961u);
		}
	}
}
