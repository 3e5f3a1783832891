/*
 * Static Copy and Merge helpers for the abyss-boss messages, each taking a destination and a
 * source of the same type. Copy makes dest match src. Merge takes a scalar from src only when it
 * is non-zero, so zero acts as "not set" and never overwrites. Both methods treat list fields the
 * same way: dest's list is emptied and refilled with new elements, each filled by the element
 * type's own Copy helper. Nested boss objects are handed to WorldBossBaseInfoHelper.
 */
using XLua;
using XLua.LuaDLL;
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg
{
    public class MsgResponseAbyssBossInfoHelper
    {
        /// <summary>
        /// A new WorldBossBaseInfo is built for each source entry, so dest ends up with its own
        /// element objects rather than the ones held by src. An empty src list leaves dest.boss
        /// empty.
        /// </summary>
        public static void Copy(MsgResponseAbyssBossInfo dest, MsgResponseAbyssBossInfo src)
        {
            dest.boss.Clear();
            foreach (var val in src.boss)
            {
                var val2 = new WorldBossBaseInfo();
                WorldBossBaseInfoHelper.Copy(val2, val);
                dest.boss.Add(val2);
            }
        }
        /// <summary>
        /// Same steps as Copy: the list is replaced, not appended to. Merging a src with no bosses
        /// therefore empties dest.boss.
        /// </summary>
        public static void Merge(MsgResponseAbyssBossInfo dest, MsgResponseAbyssBossInfo src)
        {
            dest.boss.Clear();
            foreach (var val in src.boss)
            {
                var val2 = new WorldBossBaseInfo();
                WorldBossBaseInfoHelper.Copy(val2, val);
                dest.boss.Add(val2);
            }
        }
    }
    public class MsgResponseAbyssBossChangeHelper
    {
        public static void Copy(MsgResponseAbyssBossChange dest, MsgResponseAbyssBossChange src)
        {
            // A null boss in src is carried over as null, dropping whatever dest held.
            if (src.boss == null)
            {
                dest.boss = null;
            }
            else
            {
                // An existing dest.boss object is reused and overwritten in place; a new one is
                // allocated only when dest has none.
                if (dest.boss == null)
                    dest.boss = new WorldBossBaseInfo();
                WorldBossBaseInfoHelper.Copy(dest.boss, src.boss);
            }
        }
        public static void Merge(MsgResponseAbyssBossChange dest, MsgResponseAbyssBossChange src)
        {
            // Unlike Copy, a null src.boss leaves dest.boss untouched. A present one is merged
            // field by field through WorldBossBaseInfoHelper.Merge instead of copied.
            if (src.boss != null)
            {
                if (dest.boss == null)
                    dest.boss = new WorldBossBaseInfo();
                WorldBossBaseInfoHelper.Merge(dest.boss, src.boss);
            }
        }
    }
    public class MsgResponseAbyssBossJoinNumHelper
    {
        public static void Copy(MsgResponseAbyssBossJoinNum dest, MsgResponseAbyssBossJoinNum src)
        {
            dest.join_num = src.join_num;
        }
        public static void Merge(MsgResponseAbyssBossJoinNum dest, MsgResponseAbyssBossJoinNum src)
        {
            // Zero counts as unset. With dest.join_num 5 and src.join_num 0, dest keeps 5, so
            // Merge can never bring the value down to zero.
            if (src.join_num != 0)
            {
                dest.join_num = src.join_num;
            }
        }
    }
    public class MsgRequestAbyssBossKillInfoHelper
    {
        public static void Copy(MsgRequestAbyssBossKillInfo dest, MsgRequestAbyssBossKillInfo src)
        {
            dest.id = src.id;
        }
        public static void Merge(MsgRequestAbyssBossKillInfo dest, MsgRequestAbyssBossKillInfo src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
        }
    }
    public class MsgResponseAbyssBossKillInfoHelper
    {
        public static void Copy(MsgResponseAbyssBossKillInfo dest, MsgResponseAbyssBossKillInfo src)
        {
            dest.id = src.id;

            dest.kills.Clear();
            foreach (var val in src.kills)
            {
                var val2 = new WorldBossKillInfo();
                WorldBossKillInfoHelper.Copy(val2, val);
                dest.kills.Add(val2);
            }
        }
        public static void Merge(MsgResponseAbyssBossKillInfo dest, MsgResponseAbyssBossKillInfo src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }

            // The id follows the non-zero rule, but kills is always replaced by a fresh copy of
            // src.kills, exactly as in Copy.
            dest.kills.Clear();
            foreach (var val in src.kills)
            {
                var val2 = new WorldBossKillInfo();
                WorldBossKillInfoHelper.Copy(val2, val);
                dest.kills.Add(val2);
            }
        }
    }
    public class MsgRequestAbyssBossDropInfoHelper
    {
        /// <summary>
        /// Both methods have empty bodies, so calling them leaves dest unchanged.
        /// </summary>
        public static void Copy(MsgRequestAbyssBossDropInfo dest, MsgRequestAbyssBossDropInfo src)
        {

        }
        public static void Merge(MsgRequestAbyssBossDropInfo dest, MsgRequestAbyssBossDropInfo src)
        {

        }
    }
    public class MsgResponseAbyssBossDropInfoHelper
    {
        public static void Copy(MsgResponseAbyssBossDropInfo dest, MsgResponseAbyssBossDropInfo src)
        {
            dest.drops.Clear();
            foreach (var val in src.drops)
            {
                var val2 = new WorldBossDropInfo();
                WorldBossDropInfoHelper.Copy(val2, val);
                dest.drops.Add(val2);
            }
        }
        public static void Merge(MsgResponseAbyssBossDropInfo dest, MsgResponseAbyssBossDropInfo src)
        {
            dest.drops.Clear();
            foreach (var val in src.drops)
            {
                var val2 = new WorldBossDropInfo();
                WorldBossDropInfoHelper.Copy(val2, val);
                dest.drops.Add(val2);
            }
        }
    }
    public class MsgRequestEnterAbyssBossHelper
    {
        public static void Copy(MsgRequestEnterAbyssBoss dest, MsgRequestEnterAbyssBoss src)
        {
            dest.id = src.id;
        }
        public static void Merge(MsgRequestEnterAbyssBoss dest, MsgRequestEnterAbyssBoss src)
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
        }
    }
}
