/*
 * Defines one message class with its own protobuf Read and Write, followed by static helper pairs
 * that move values from one object of a type into another. In each helper, Copy assigns every
 * field from src to dest. Merge overwrites a dest field only when the src value is non-zero, true
 * or non-null, so a zero in src means leave dest alone. List fields are the exception: both Copy
 * and Merge clear dest's list and refill it from src. RuneSysDataHelper delegates its map members
 * to SyncMapHelper.
 */
using UnityEngine;

namespace game_common.net_msg
{
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseRuneCompose")]
    public class MsgResponseRuneCompose : global::ProtoBuf.Net.Msg
    {
        public MsgResponseRuneCompose()
        {
            MsgId = 2175536986u;
        }
        
        /// <summary>
        /// Holds fields other than result and compose_id met during Read, and is set back to null
        /// at the start of each Read.
        /// </summary>
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id;
        /// <summary>
        /// Reads fields 1 and 2 as signed varints until no header remains. Both members keep their
        /// earlier values when the stream omits them.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
                switch (fieldNumber)
				{
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        compose_id = reader.ReadInt32();
                        break;
                    default:
									var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
									LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Both fields are skipped at 0, so a result of 0 looks the same on the wire as a
            // response that carries no result.
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (compose_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
            }
        }
    }

    public class MsgRequestUseRuneHelper
    {
        /// <summary>
        /// Copy sets both members unconditionally, so a src with hole_index 0 resets dest's
        /// hole_index to 0.
        /// </summary>
        public static void Copy(MsgRequestUseRune dest, MsgRequestUseRune src)
        {
            dest.hole_index = src.hole_index;
            dest.uid = src.uid;
        }

        /// <summary>
        /// With dest {hole_index 2, uid 9} and src {hole_index 0, uid 4}, Merge leaves hole_index
        /// at 2 and sets uid to 4. A zero in src never clears a dest field.
        /// </summary>
        public static void Merge(MsgRequestUseRune dest, MsgRequestUseRune src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }
            if (src.uid != 0)
            {
                dest.uid = src.uid;
            }
        }
    }

    public class MsgRequestUnloadRuneHelper
    {
        public static void Copy(MsgRequestUnloadRune dest, MsgRequestUnloadRune src)
        {
            dest.hole_index = src.hole_index;
        }

        public static void Merge(MsgRequestUnloadRune dest, MsgRequestUnloadRune src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }
        }
    }

    public class MsgRequestDecomposeRuneHelper
    {
        public static void Copy(MsgRequestDecomposeRune dest, MsgRequestDecomposeRune src)
        {
            // Clearing first makes dest hold src's items instead of appending them. If dest and
            // src are the same object, the list ends up empty, because the loop then walks a list
            // that has just been cleared.
            dest.decompose_list.Clear();
            foreach (int item in src.decompose_list)
            {
                dest.decompose_list.Add(item);
            }
        }

        /// <summary>
        /// Merge does the same as Copy here: the list is replaced, not combined, so merging a src
        /// with an empty decompose_list empties dest's list.
        /// </summary>
        public static void Merge(MsgRequestDecomposeRune dest, MsgRequestDecomposeRune src)
        {
            dest.decompose_list.Clear();
            foreach (int item in src.decompose_list)
            {
                dest.decompose_list.Add(item);
            }
        }
    }

    public class MsgRequestAllUnloadRuneHelper
    {
        /// <summary>
        /// Neither method reads or writes any field, so both calls leave dest as it was.
        /// </summary>
        public static void Copy(MsgRequestAllUnloadRune dest, MsgRequestAllUnloadRune src)
        {
        }

        public static void Merge(MsgRequestAllUnloadRune dest, MsgRequestAllUnloadRune src)
        {
        }
    }

    /// <summary>
    /// uid is the only member handled, and Merge skips it when src.uid is 0.
    /// </summary>
    public class MsgRequestRuneStrengthHelper
    {
        public static void Copy(MsgRequestRuneStrength dest, MsgRequestRuneStrength src)
        {
            dest.uid = src.uid;
        }

        public static void Merge(MsgRequestRuneStrength dest, MsgRequestRuneStrength src)
        {
            if (src.uid != 0)
            {
                dest.uid = src.uid;
            }
        }
    }

    public class MsgRequestBuyRuneHelper
    {
        public static void Copy(MsgRequestBuyRune dest, MsgRequestBuyRune src)
        {
            dest.rune_buy_id = src.rune_buy_id;
        }

        public static void Merge(MsgRequestBuyRune dest, MsgRequestBuyRune src)
        {
            if (src.rune_buy_id != 0)
            {
                dest.rune_buy_id = src.rune_buy_id;
            }
        }
    }

    public class MsgResponseBuyRuneHelper
    {
        public static void Copy(MsgResponseBuyRune dest, MsgResponseBuyRune src)
        {
            dest.rune_id_list.Clear();
            foreach (int runeId in src.rune_id_list)
            {
                dest.rune_id_list.Add(runeId);
            }
        }

        /// <summary>
        /// As with the decompose helper, Merge replaces rune_id_list as a whole and keeps src's
        /// element order.
        /// </summary>
        public static void Merge(MsgResponseBuyRune dest, MsgResponseBuyRune src)
        {
            dest.rune_id_list.Clear();
            foreach (int runeId in src.rune_id_list)
            {
                dest.rune_id_list.Add(runeId);
            }
        }
    }

    public class MsgRequestRuneComposeHelper
    {
        public static void Copy(MsgRequestRuneCompose dest, MsgRequestRuneCompose src)
        {
            dest.compose_id = src.compose_id;
            dest.runes.Clear();
            foreach (int rune in src.runes)
            {
                dest.runes.Add(rune);
            }
        }

        /// <summary>
        /// compose_id follows the non-zero rule, but runes is always replaced by src's list, even
        /// when that list is empty.
        /// </summary>
        public static void Merge(MsgRequestRuneCompose dest, MsgRequestRuneCompose src)
        {
            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
            dest.runes.Clear();
            foreach (int rune in src.runes)
            {
                dest.runes.Add(rune);
            }
        }
    }

    public class MsgResponseRuneComposeHelper
    {
        public static void Copy(MsgResponseRuneCompose dest, MsgResponseRuneCompose src)
        {
            dest.result = src.result;
            dest.compose_id = src.compose_id;
        }

        /// <summary>
        /// A result of 0 in src leaves dest.result unchanged, so this merge cannot set a response's
        /// result back to 0.
        /// </summary>
        public static void Merge(MsgResponseRuneCompose dest, MsgResponseRuneCompose src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.compose_id != 0)
            {
                dest.compose_id = src.compose_id;
            }
        }
    }

    public class RuneHoleDataHelper
    {
        public static void Copy(RuneHoleData dest, RuneHoleData src)
        {
            dest.hole_index = src.hole_index;
            dest.uid = src.uid;
            dest.rune_type = src.rune_type;
            dest.open_state = src.open_state;
        }

        /// <summary>
        /// Each of the four fields is merged separately: src {hole_index 0, uid 0, rune_type 5,
        /// open_state 0} changes only rune_type.
        /// </summary>
        public static void Merge(RuneHoleData dest, RuneHoleData src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }
            if (src.uid != 0)
            {
                dest.uid = src.uid;
            }
            if (src.rune_type != 0)
            {
                dest.rune_type = src.rune_type;
            }
            if (src.open_state != 0)
            {
                dest.open_state = src.open_state;
            }
        }
    }

    public class RuneStructHelper
    {
        /// <summary>
        /// Copy takes is_using as it is, so a false value in src sets dest to false.
        /// </summary>
        public static void Copy(RuneStruct dest, RuneStruct src)
        {
            dest.rune_id = src.rune_id;
            dest.rune_type = src.rune_type;
            dest.level = src.level;
            dest.is_using = src.is_using;
        }

        public static void Merge(RuneStruct dest, RuneStruct src)
        {
            if (src.rune_id != 0)
            {
                dest.rune_id = src.rune_id;
            }
            if (src.rune_type != 0)
            {
                dest.rune_type = src.rune_type;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            // is_using is merged only when true, so Merge can switch it on but never off; Copy is
            // the path that carries a false value across.
            if (src.is_using)
            {
                dest.is_using = src.is_using;
            }
        }
    }

    public class RuneBuyDataHelper
    {
        public static void Copy(RuneBuyData dest, RuneBuyData src)
        {
            dest.buy_count = src.buy_count;
            dest.last_free_buy_time = src.last_free_buy_time;
        }

        public static void Merge(RuneBuyData dest, RuneBuyData src)
        {
            if (src.buy_count != 0)
            {
                dest.buy_count = src.buy_count;
            }
            // A last_free_buy_time of 0 in src counts as unset and keeps dest's time.
            if (src.last_free_buy_time != 0)
            {
                dest.last_free_buy_time = src.last_free_buy_time;
            }
        }
    }

    public class RuneSysDataHelper
    {
        /// <summary>
        /// For each of the three SyncMap members, a null in src makes dest null too. Otherwise dest
        /// gets a new SyncMap if it has none, and SyncMapHelper.Copy fills it, so an existing dest
        /// map object is kept and reused.
        /// </summary>
        public static void Copy(RuneSysData dest, RuneSysData src)
        {
            if (src.runeholelist == null)
            {
                dest.runeholelist = null;
            }
            else
            {
                if (dest.runeholelist == null)
                {
                    dest.runeholelist = new SyncMap();
                }
                SyncMapHelper.Copy(dest.runeholelist, src.runeholelist);
            }
            if (src.runebuydata == null)
            {
                dest.runebuydata = null;
            }
            else
            {
                if (dest.runebuydata == null)
                {
                    dest.runebuydata = new SyncMap();
                }
                SyncMapHelper.Copy(dest.runebuydata, src.runebuydata);
            }
            if (src.runedatalist == null)
            {
                dest.runedatalist = null;
            }
            else
            {
                if (dest.runedatalist == null)
                {
                    dest.runedatalist = new SyncMap();
                }
                SyncMapHelper.Copy(dest.runedatalist, src.runedatalist);
            }
            // The two scalar members are assigned directly, zeros included.
            dest.rune_score = src.rune_score;
            dest.uid_record = src.uid_record;
        }

        /// <summary>
        /// A null map in src leaves dest's map untouched rather than nulling it. A non-null map is
        /// merged in through SyncMapHelper.Merge, after dest's map is created if missing.
        /// </summary>
        public static void Merge(RuneSysData dest, RuneSysData src)
        {
            if (src.runeholelist != null)
            {
                if (dest.runeholelist == null)
                {
                    dest.runeholelist = new SyncMap();
                }
                SyncMapHelper.Merge(dest.runeholelist, src.runeholelist);
            }
            if (src.runebuydata != null)
            {
                if (dest.runebuydata == null)
                {
                    dest.runebuydata = new SyncMap();
                }
                SyncMapHelper.Merge(dest.runebuydata, src.runebuydata);
            }
            if (src.runedatalist != null)
            {
                if (dest.runedatalist == null)
                {
                    dest.runedatalist = new SyncMap();
                }
                SyncMapHelper.Merge(dest.runedatalist, src.runedatalist);
            }
            // rune_score and uid_record follow the same non-zero rule as the helpers above.
            if (src.rune_score != 0)
            {
                dest.rune_score = src.rune_score;
            }
            if (src.uid_record != 0)
            {
                dest.uid_record = src.uid_record;
            }
        }
    }
}
