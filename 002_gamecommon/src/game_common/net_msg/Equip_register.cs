/*
 * Registers a creator with MsgFactory for each of seven message types under its own id; AttrInfo's
 * id equals the MsgId its constructor sets, so the two must change together.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    public class Equip_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<AttrInfo>(773951034u);
            MsgFactory.RegCreator<StoneInfo>(3167990824u);
            MsgFactory.RegCreator<EquipInfo>(1564633725u);
            MsgFactory.RegCreator<EquipExtendData>(2906944398u);
            MsgFactory.RegCreator<EquipGridData>(892538216u);
            MsgFactory.RegCreator<EquipSyncData>(1625328363u);
            MsgFactory.RegCreator<EquipSaveData>(1410608404u);
        }
    }
}
