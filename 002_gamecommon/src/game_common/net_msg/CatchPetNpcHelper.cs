#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    /// <summary>
    /// Copy and merge helpers for a single NPC entry.
    /// </summary>
    public class CatchPetNpcHelper
    {
        public static void Copy(CatchPetNpc dest, CatchPetNpc src)
        {
			dest.npc_uid = src.npc_uid;
			dest.lock_pid = src.lock_pid;
			dest.status = src.status;
			dest.lock_time = src.lock_time;
			dest.pet_id = src.pet_id;
        }

        /// <summary>
        /// Merge skips zero fields, so a zero status or lock_time in src cannot clear dest.
        /// </summary>
        public static void Merge(CatchPetNpc dest, CatchPetNpc src)
        {
            if (src.npc_uid != default(uint))
                dest.npc_uid = src.npc_uid;
            if (src.lock_pid != default(uint))
                dest.lock_pid = src.lock_pid;
            if (src.status != default(int))
                dest.status = src.status;
            if (src.lock_time != default(int))
                dest.lock_time = src.lock_time;
            if (src.pet_id != default(int))
                dest.pet_id = src.pet_id;
        }
    }
}
