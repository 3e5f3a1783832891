/*
 * Registers four message types with MsgFactory by id; three of the ids equal the MsgId that those
 * types' constructors set.
 */
namespace game_common.net_msg
{
    public class StarEquip_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<StarEquipAttr>(2791165685u);
            MsgFactory.RegCreator<StarEquip>(1984278388u);
            MsgFactory.RegCreator<StarData>(635365744u);
            MsgFactory.RegCreator<StarEquipData>(265297538u);
        }
    }
}
