/*
 * Registers each mount-equipment message type with MsgFactory under its numeric id, so that a
 * received id can produce an instance of the matching class for Read to fill.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace game_common.net_msg{ 
public class MountEquipMsg_register
{
	public static void Register()
	{
		// Each number must equal the MsgId set in the constructor of the registered class, for
		// example 1997799942 for MsgRequestMountEquipDress.
		MsgFactory.RegCreator<MsgRequestMountEquipDress>(1997799942);
		MsgFactory.RegCreator<MsgResponseMountEquipDress>(2424137774);
		MsgFactory.RegCreator<MsgRequestMountEquipUnDress>(3717743227);
		MsgFactory.RegCreator<MsgResponseMountEquipUnDress>(765625342);
		MsgFactory.RegCreator<MsgRequestMountEquipStrengthHole>(595911947);
		MsgFactory.RegCreator<MsgRespMountEquipStrengthHole>(1431693604);
		MsgFactory.RegCreator<MsgRequestMountEquipAttachGhost>(3980085987);
		MsgFactory.RegCreator<MsgRespMountEquipAttachGhost>(3765892515);
		MsgFactory.RegCreator<MountEquipGridGhost>(1223002229);
		MsgFactory.RegCreator<MountEquipGridData>(524247110);
		MsgFactory.RegCreator<MsgRequestMountEquipGridList>(1150883946);
		MsgFactory.RegCreator<MsgRespMountEquipGridList>(1872128158);
		MsgFactory.RegCreator<MsgRespUpdateMountEquipGrid>(2906353914);
		MsgFactory.RegCreator<MsgRequestMountEquipCompose>(2370932051);
		MsgFactory.RegCreator<MsgResponseMountEquipCompose>(2104184022);
	}
}
}
#pragma warning restore CS1591, CS0612, CS3021
