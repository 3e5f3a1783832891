/*
 * Replaces the npcs list of one MsgResponseCatchNpcInfo with new CatchPetNpc objects copied from
 * another. Both methods clear dest.npcs and then add a field-by-field copy of each source element
 * made through CatchPetNpcHelper.Copy. As a result, the two lists share no element objects, and
 * the copies start with a null extend.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgResponseCatchNpcInfoHelper
    {
        public static void Copy(MsgResponseCatchNpcInfo dest, MsgResponseCatchNpcInfo src)
        {
            dest.npcs.Clear();
			foreach (var item_npcs in src.npcs)
            {
                var tempnpcs = new CatchPetNpc();
                CatchPetNpcHelper.Copy(tempnpcs, item_npcs);
                dest.npcs.Add(tempnpcs);
            }
        }

        /// <summary>
        /// Behaves exactly like Copy: the list is replaced rather than appended to or merged
        /// element by element.
        /// </summary>
        public static void Merge(MsgResponseCatchNpcInfo dest, MsgResponseCatchNpcInfo src)
        {
            dest.npcs.Clear();
            foreach (var item_npcs in src.npcs)
            {
                var tempnpcs = new CatchPetNpc();
                CatchPetNpcHelper.Copy(tempnpcs, item_npcs);
                dest.npcs.Add(tempnpcs);
            }
        }
    }
}
