/*
 * Static Copy and Merge helpers move field values between two instances of the same inter-service
 * boss message type. Copy assigns every field outright, while Merge assigns a scalar field only
 * when the source holds a nonzero number or a non-empty string, so zero and empty mean "not set".
 * Both methods handle list fields the same way: the destination list is cleared and refilled with
 * new element instances, each filled through the element type's own Copy helper, so the two
 * messages never share list entries.
 */
using game_common.net_msg;
using ProtoBuf;

namespace game_common.net_msg
{
    public class InterServiceBossBaseInfoHelper
    {
        /// <summary>
        /// Assigns all three fields, so a zero in src also overwrites dest; Merge is the variant
        /// that keeps dest values where src is zero.
        /// </summary>
        public static void Copy(InterServiceBossBaseInfo dest, InterServiceBossBaseInfo src)
        {
            dest.id = src.id;
            dest.state = src.state;
            dest.next_time = src.next_time;
        }

        /// <summary>
        /// Each field is taken from src only when nonzero, so Merge cannot reset a field to zero.
        /// Example: dest {id 5, state 2, next_time 900} merged with src {id 0, state 4, next_time
        /// 0} gives {id 5, state 4, next_time 900}.
        /// </summary>
        public static void Merge(InterServiceBossBaseInfo dest, InterServiceBossBaseInfo src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
            if (src.state != 0)
            {
dest.state = src.state;
            }
            if (src.next_time != 0)
            {
dest.next_time = src.next_time;
            }
        }
    }

    public class InterServiceBossKillInfoHelper
    {
        public static void Copy(InterServiceBossKillInfo dest, InterServiceBossKillInfo src)
        {
            dest.id = src.id;
            dest.name = src.name;
            dest.time = src.time;
        }

        public static void Merge(InterServiceBossKillInfo dest, InterServiceBossKillInfo src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
            // Only the empty string is skipped; a null name is not equal to "" and is therefore
            // copied, leaving dest.name null.
            if (src.name != "")
            {
dest.name = src.name;
            }
            if (src.time != 0)
            {
dest.time = src.time;
            }
        }
    }

    public class InterServiceBossDropInfoHelper
    {
        public static void Copy(InterServiceBossDropInfo dest, InterServiceBossDropInfo src)
        {
            dest.id = src.id;
            dest.name = src.name;
            dest.time = src.time;
            dest.item_id = src.item_id;
            dest.boss_id = src.boss_id;
        }

        /// <summary>
        /// The five checks are independent, so a src with item_id 7 and everything else zero or
        /// empty changes only dest.item_id.
        /// </summary>
        public static void Merge(InterServiceBossDropInfo dest, InterServiceBossDropInfo src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
            if (src.name != "")
            {
dest.name = src.name;
            }
            if (src.time != 0)
            {
dest.time = src.time;
            }
            if (src.item_id != 0)
            {
dest.item_id = src.item_id;
            }
            if (src.boss_id != 0)
            {
dest.boss_id = src.boss_id;
            }
        }
    }

    public class MsgReqInterServiceBossInfoHelper
    {
        /// <summary>
        /// This type has no fields handled here, so both methods return without touching dest.
        /// </summary>
        public static void Copy(MsgReqInterServiceBossInfo dest, MsgReqInterServiceBossInfo src)
        {
        }

        public static void Merge(MsgReqInterServiceBossInfo dest, MsgReqInterServiceBossInfo src)
        {
        }
    }

    public class MsgInterServiceBossInfoHelper
    {
        /// <summary>
        /// The list is rebuilt rather than assigned, so dest.boss keeps its own List instance and
        /// holds new element objects; later edits to src entries do not show up in dest.
        /// </summary>
        public static void Copy(MsgInterServiceBossInfo dest, MsgInterServiceBossInfo src)
        {
dest.times = src.times;
// Clearing first makes dest end with exactly src's entries in src's order, instead of appending to
// what it already had.
dest.boss.Clear();
foreach (var item in src.boss)
{
    var inst = new InterServiceBossBaseInfo();
    InterServiceBossBaseInfoHelper.Copy(inst, item);
    dest.boss.Add(inst);
}
dest.buy_times = src.buy_times;
        }

        public static void Merge(MsgInterServiceBossInfo dest, MsgInterServiceBossInfo src)
        {
            if (src.times != 0)
            {
dest.times = src.times;
            }
// Unlike times and buy_times, the boss list is always replaced, even when src.boss is empty:
// merging a src with times 3 and no boss entries sets times to 3 and leaves dest.boss empty.
dest.boss.Clear();
foreach (var item in src.boss)
{
    var inst = new InterServiceBossBaseInfo();
    InterServiceBossBaseInfoHelper.Copy(inst, item);
    dest.boss.Add(inst);
}
            if (src.buy_times != 0)
            {
dest.buy_times = src.buy_times;
            }
        }
    }

    public class MsgReqInterServiceBossKillInfoHelper
    {
        public static void Copy(MsgReqInterServiceBossKillInfo dest, MsgReqInterServiceBossKillInfo src)
        {
dest.id = src.id;
        }

        public static void Merge(MsgReqInterServiceBossKillInfo dest, MsgReqInterServiceBossKillInfo src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
        }
    }

    public class MsgInterServiceBossKillInfoHelper
    {
        public static void Copy(MsgInterServiceBossKillInfo dest, MsgInterServiceBossKillInfo src)
        {
dest.id = src.id;
// Each kill entry is cloned through InterServiceBossKillInfoHelper.Copy, so name and time come
// across even when they are empty or zero.
dest.kills.Clear();
foreach (var item in src.kills)
{
    var inst = new InterServiceBossKillInfo();
    InterServiceBossKillInfoHelper.Copy(inst, item);
    dest.kills.Add(inst);
}
        }

        public static void Merge(MsgInterServiceBossKillInfo dest, MsgInterServiceBossKillInfo src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
// The kills list is replaced wholesale whatever src.kills holds; only id follows the nonzero rule.
dest.kills.Clear();
foreach (var item in src.kills)
{
    var inst = new InterServiceBossKillInfo();
    InterServiceBossKillInfoHelper.Copy(inst, item);
    dest.kills.Add(inst);
}
        }
    }

    public class MsgReqInterServiceBossDropInfoHelper
    {
        public static void Copy(MsgReqInterServiceBossDropInfo dest, MsgReqInterServiceBossDropInfo src)
        {
        }

        public static void Merge(MsgReqInterServiceBossDropInfo dest, MsgReqInterServiceBossDropInfo src)
        {
        }
    }

    public class MsgInterServiceBossDropInfoHelper
    {
        public static void Copy(MsgInterServiceBossDropInfo dest, MsgInterServiceBossDropInfo src)
        {
dest.drops.Clear();
foreach (var item in src.drops)
{
    var inst = new InterServiceBossDropInfo();
    InterServiceBossDropInfoHelper.Copy(inst, item);
    dest.drops.Add(inst);
}
        }

        public static void Merge(MsgInterServiceBossDropInfo dest, MsgInterServiceBossDropInfo src)
        {
// Merge behaves exactly like Copy for this type because its only field is the drops list, which
// both methods clear and refill from src.
dest.drops.Clear();
foreach (var item in src.drops)
{
    var inst = new InterServiceBossDropInfo();
    InterServiceBossDropInfoHelper.Copy(inst, item);
    dest.drops.Add(inst);
}
        }
    }

    public class InterServiceBossInfoHelper
    {
        public static void Copy(InterServiceBossInfo dest, InterServiceBossInfo src)
        {
            dest.id = src.id;
            dest.scene_id = src.scene_id;
            dest.npc_id = src.npc_id;
            dest.state = src.state;
            dest.ungeon_uid = src.ungeon_uid;
        }

        /// <summary>
        /// Applies the nonzero rule to all five fields, ungeon_uid included; a src carrying only
        /// scene_id 12 changes just dest.scene_id.
        /// </summary>
        public static void Merge(InterServiceBossInfo dest, InterServiceBossInfo src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
            if (src.scene_id != 0)
            {
dest.scene_id = src.scene_id;
            }
            if (src.npc_id != 0)
            {
dest.npc_id = src.npc_id;
            }
            if (src.state != 0)
            {
dest.state = src.state;
            }
            if (src.ungeon_uid != 0)
            {
dest.ungeon_uid = src.ungeon_uid;
            }
        }
    }

    public class MsgReqEnterInterServiceBossHelper
    {
        public static void Copy(MsgReqEnterInterServiceBoss dest, MsgReqEnterInterServiceBoss src)
        {
            dest.id = src.id;
            dest.type = src.type;
        }

        /// <summary>
        /// Both id and type follow the nonzero rule, so merging from a src with type 0 keeps dest's
        /// existing type.
        /// </summary>
        public static void Merge(MsgReqEnterInterServiceBoss dest, MsgReqEnterInterServiceBoss src)
        {
            if (src.id != 0)
            {
dest.id = src.id;
            }
            if (src.type != 0)
            {
dest.type = src.type;
            }
        }
    }
}
