/*
 * Defines the wire messages for refreshing and replacing attendant equipment, inlaying stones and
 * upgrading stones, each with its own protobuf Write and Read, plus static Copy and Merge helpers
 * for these and other attendant messages. Write emits fields in field-number order and leaves out
 * any int equal to zero, so a freshly built receiver sees zero and absent alike. Read walks the
 * field headers until the stream ends, fills the fields it knows, and hands any unknown field
 * number to LuaProtoUtility, which collects it in a per-message Lua table. Copy overwrites every
 * field, while Merge takes only nonzero scalars from the source and replaces each list with fresh
 * copies of its elements.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// A response that carries result and equip_uid; the other two-int responses below use the same
    /// layout and the same Write and Read logic.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgResponseAttendantEquipRefreshReplace")]
    public class MsgResponseAttendantEquipRefreshReplace : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds the fields whose numbers Read does not recognize, and is created only when the
        /// first such field arrives. Read resets it to null, and Write never emits it, so unknown
        /// fields are not written back out.
        /// </summary>
        public LuaTable extend;

        public MsgResponseAttendantEquipRefreshReplace()
        {
            // MsgId identifies this message type, and Read also passes it to LuaProtoUtility when
            // it creates and fills extend.
            MsgId = 3393671050;
        }

        /// <summary>
        /// Each field number appears both in these attributes and in the hand-written Write and
        /// Read below, so changing it in one place means changing it in the others.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;

        [ProtoMember(2, IsRequired = false, Name=@"equip_uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int equip_uid;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // The header and the value are guarded by the same test and must stay paired, because
            // a header without its value, or the reverse, corrupts the stream. With result 0
            // nothing is written; with result 7 the writer emits a varint header for field 1 and
            // then the value 7.
            if (result != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (result != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((result), writer);
            if (equip_uid != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            if (equip_uid != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((equip_uid), writer);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset here. Scalar fields that are missing from the stream keep
            // whatever value the instance already held.
            extend = null;
            int num;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message, which
            // ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
    	        switch(num)
		        {
                    case 1:
                        this.result = (int)reader.ReadInt32();
                        break;
                    case 2:
                        this.equip_uid = (int)reader.ReadInt32();
                        break;
                    default:
                        // Unknown field numbers go to the Lua side. The table is created once per
                        // Read, on the first unknown field, and every later unknown field in the
                        // same Read is added to it through ReadFieldItem together with its field
                        // number.
                        XLua.LuaEnv _env = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(_env.L, _env.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(_env.L, reader, _env.translator, extend, MsgId, num);
                        break;
		        }
            }
        }
    }
    
    /// <summary>
    /// A request naming an attendant, an equipment position and a hole index, plus a list of item
    /// positions to be spent on the inlay.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRequestAttendantEquipInlayStone")]
    public class MsgRequestAttendantEquipInlayStone : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgRequestAttendantEquipInlayStone()
        {
            MsgId = 2954112498;
            // The list is created here because Read, Copy and Merge call Clear and Add on it
            // without checking for null, so setting it to null makes them throw a
            // NullReferenceException.
            cost_item_pos = new System.Collections.Generic.List<AttendantItemPos>();
        }

        [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pos;

        [ProtoMember(2, IsRequired = false, Name=@"hole_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hole_index;

        [ProtoMember(3, IsRequired = false, Name=@"attendant_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attendant_id;

        /// <summary>
        /// A repeated sub-message. It has no DefaultValue, and each element travels as its own
        /// length-delimited entry under field 4.
        /// </summary>
        [ProtoMember(4, Name=@"cost_item_pos", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<AttendantItemPos> cost_item_pos;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (pos != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (pos != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((pos), writer);
            if (hole_index != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            if (hole_index != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((hole_index), writer);
            if (attendant_id != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            if (attendant_id != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((attendant_id), writer);
            // A null or empty list writes nothing. Each element gets its own field-4 header with
            // wire type String, which is length-delimited. StartSubItem and EndSubItem bracket the
            // element's own Write so that the writer can fill in its length prefix. For example,
            // three elements produce three separate field-4 entries.
            if (cost_item_pos != null)
            {
                foreach (var temp in cost_item_pos)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    var writer__t4_0 = ProtoBuf.ProtoWriter.StartSubItem(temp, writer);
                    ((AttendantItemPos)temp).Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(writer__t4_0, writer);
                }
            }
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
    	        switch(num)
		        {
                    case 1:
                        this.pos = (int)reader.ReadInt32();
                        break;
                    case 2:
                        this.hole_index = (int)reader.ReadInt32();
                        break;
                    case 3:
                        this.attendant_id = (int)reader.ReadInt32();
                        break;
                    case 4:
                        // The field number is kept so that the do/while can go on reading
                        // consecutive entries of this field without going back through the outer
                        // switch.
                        int __memberFieldNumber = reader.FieldNumber;
                        // The list is emptied at the first entry of each run, so a reused instance
                        // does not keep old elements. A second, non-adjacent run of field 4 in the
                        // same stream enters this case again and drops what the first run added.
                        this.cost_item_pos.Clear();
                        do
                        {
                            // Each entry is read into a new AttendantItemPos within its own
                            // sub-item bounds. EndSubItem has to follow the element's Read so that
                            // the reader sits at the next header.
                            ProtoBuf.SubItemToken reader__t4_val = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var reader__t4_obj = new AttendantItemPos();
                            reader__t4_obj.Read(reader);
                            this.cost_item_pos.Add(reader__t4_obj);
                            ProtoBuf.ProtoReader.EndSubItem(reader__t4_val, reader);

                        } while (reader.TryReadFieldHeader(__memberFieldNumber));
                        break;
                    default:
                        XLua.LuaEnv _env = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(_env.L, _env.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(_env.L, reader, _env.translator, extend, MsgId, num);
                        break;
		        }
            }
        }
    }
    
    /// <summary>
    /// The same result and equip_uid shape and the same Write and Read handling as
    /// MsgResponseAttendantEquipRefreshReplace; only MsgId differs.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgResponseAttendantEquipInlayStone")]
    public class MsgResponseAttendantEquipInlayStone : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgResponseAttendantEquipInlayStone()
        {
            MsgId = 3715732278;
        }

        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;

        [ProtoMember(2, IsRequired = false, Name=@"equip_uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int equip_uid;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (result != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((result), writer);
            if (equip_uid != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            if (equip_uid != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((equip_uid), writer);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
    	        switch(num)
		        {
                    case 1:
                        this.result = (int)reader.ReadInt32();
                        break;
                    case 2:
                        this.equip_uid = (int)reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv _env = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(_env.L, _env.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(_env.L, reader, _env.translator, extend, MsgId, num);
                        break;
		        }
            }
        }
    }
    
    /// <summary>
    /// Uses the same parts as the inlay request but with different numbers: hole_index is 1, pos is
    /// 2, cost_item_list is 3 and attendant_id is 4, even though attendant_id is declared before
    /// the list.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgRequestAttendantEquipUpgradeStone")]
    public class MsgRequestAttendantEquipUpgradeStone : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgRequestAttendantEquipUpgradeStone()
        {
            MsgId = 552035194;
            cost_item_list = new System.Collections.Generic.List<AttendantItemPos>();
        }

        [ProtoMember(1, IsRequired = false, Name=@"hole_index", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hole_index;

        [ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pos;

        [ProtoMember(4, IsRequired = false, Name=@"attendant_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attendant_id;

        [ProtoMember(3, Name=@"cost_item_list", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<AttendantItemPos> cost_item_list;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (hole_index != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (hole_index != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((hole_index), writer);
            if (pos != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            if (pos != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((pos), writer);
            // The list is written between fields 2 and 4 so that the output stays in field-number
            // order. Read below matches fields by number, not by position.
            if (cost_item_list != null)
            {
                foreach (var temp in cost_item_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    var writer__t3_0 = ProtoBuf.ProtoWriter.StartSubItem(temp, writer);
                    ((AttendantItemPos)temp).Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(writer__t3_0, writer);
                }
            }
            if (attendant_id != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            if (attendant_id != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((attendant_id), writer);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
    	        switch(num)
		        {
                    case 1:
                        this.hole_index = (int)reader.ReadInt32();
                        break;
                    case 2:
                        this.pos = (int)reader.ReadInt32();
                        break;
                    case 3:
                        // The same run-based list read as in the inlay request, here under field
                        // number 3, with the same clearing at the start of each run.
                        int __memberFieldNumber = reader.FieldNumber;
                        this.cost_item_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken reader__t3_val = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var reader__t3_obj = new AttendantItemPos();
                            reader__t3_obj.Read(reader);
                            this.cost_item_list.Add(reader__t3_obj);
                            ProtoBuf.ProtoReader.EndSubItem(reader__t3_val, reader);

                        } while (reader.TryReadFieldHeader(__memberFieldNumber));
                        break;
                    case 4:
                        this.attendant_id = (int)reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv _env = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(_env.L, _env.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(_env.L, reader, _env.translator, extend, MsgId, num);
                        break;
		        }
            }
        }
    }
    
    /// <summary>
    /// A third copy of the result and equip_uid response layout; only MsgId differs.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MsgResponseAttendantEquipUpgradeStone")]
    public class MsgResponseAttendantEquipUpgradeStone : ProtoBuf.Net.Msg
    {
        public LuaTable extend;

        public MsgResponseAttendantEquipUpgradeStone()
        {
            MsgId = 2745729750;
        }

        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;

        [ProtoMember(2, IsRequired = false, Name=@"equip_uid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int equip_uid;

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (result != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((result), writer);
            if (equip_uid != default(int))
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            if (equip_uid != default(int))
                ProtoBuf.ProtoWriter.WriteInt32((equip_uid), writer);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
    	        switch(num)
		        {
                    case 1:
                        this.result = (int)reader.ReadInt32();
                        break;
                    case 2:
                        this.equip_uid = (int)reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv _env = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(_env.L, _env.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(_env.L, reader, _env.translator, extend, MsgId, num);
                        break;
		        }
            }
        }
    }
    
    /// <summary>
    /// Copy and Merge here set the pattern that every helper below follows, for the fields each
    /// helper names.
    /// </summary>
    public class AttendantItemPosHelper
    {
        /// <summary>
        /// Copy assigns all three fields, zeros included, so dest matches src on them. For example,
        /// dest.item_num 5 and src.item_num 0 give dest.item_num 0.
        /// </summary>
        public static void Copy(AttendantItemPos dest, AttendantItemPos src)
        {
            dest.bag_type = src.bag_type;
            dest.bag_index = src.bag_index;
            dest.item_num = src.item_num;
            
        }

        /// <summary>
        /// Merge treats zero as unset: only nonzero source values overwrite dest, so Merge can
        /// never set a field to zero. For example, dest.bag_index 4 with src.bag_index 0 stays 4,
        /// while src.bag_index -1 gives -1.
        /// </summary>
        public static void Merge(AttendantItemPos dest, AttendantItemPos src)
        {
            if (src.bag_type != 0)
            {
                dest.bag_type = src.bag_type;
            }
            if (src.bag_index != 0)
            {
                dest.bag_index = src.bag_index;
            }
            if (src.item_num != 0)
            {
                dest.item_num = src.item_num;
            }
            
        }
    }

    /// <summary>
    /// These fields are compared with 0 in Merge, so they are numeric. Copy takes both fields as
    /// they are.
    /// </summary>
    public class MsgReqSetAttendantFightStateHelper
    {
        public static void Copy(MsgReqSetAttendantFightState dest, MsgReqSetAttendantFightState src)
        {
            dest.attendant_id = src.attendant_id;
            dest.fight_state = src.fight_state;
            
        }

        /// <summary>
        /// A fight_state of 0 in src never reaches dest, so Merge cannot switch dest.fight_state to
        /// 0; only Copy can.
        /// </summary>
        public static void Merge(MsgReqSetAttendantFightState dest, MsgReqSetAttendantFightState src)
        {
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            if (src.fight_state != 0)
            {
                dest.fight_state = src.fight_state;
            }
            
        }
    }

    public class MsgRespSetAttendantFightStateHelper
    {
        public static void Copy(MsgRespSetAttendantFightState dest, MsgRespSetAttendantFightState src)
        {
            dest.result = src.result;
            dest.attendant_id = src.attendant_id;
            
        }

        /// <summary>
        /// A src.result of 0 leaves dest.result alone, so merging a zero result onto an earlier
        /// nonzero one keeps the earlier value.
        /// </summary>
        public static void Merge(MsgRespSetAttendantFightState dest, MsgRespSetAttendantFightState src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgReqUnlockAttendantHelper
    {
        public static void Copy(MsgReqUnlockAttendant dest, MsgReqUnlockAttendant src)
        {
            dest.attendant_id = src.attendant_id;
            dest.unlock_type = src.unlock_type;
            dest.need_fight = src.need_fight;
            
        }

        /// <summary>
        /// need_fight follows the same nonzero rule. A src with need_fight 0 leaves dest's earlier
        /// value in place, while attendant_id and unlock_type are judged separately.
        /// </summary>
        public static void Merge(MsgReqUnlockAttendant dest, MsgReqUnlockAttendant src)
        {
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            if (src.unlock_type != 0)
            {
                dest.unlock_type = src.unlock_type;
            }
            if (src.need_fight != 0)
            {
                dest.need_fight = src.need_fight;
            }
            
        }
    }

    public class MsgRespUnlockAttendantHelper
    {
        public static void Copy(MsgRespUnlockAttendant dest, MsgRespUnlockAttendant src)
        {
            dest.result = src.result;
            dest.attendant_id = src.attendant_id;
            
        }

        /// <summary>
        /// Each field is checked on its own. A src with result 3 and attendant_id 0 updates only
        /// result.
        /// </summary>
        public static void Merge(MsgRespUnlockAttendant dest, MsgRespUnlockAttendant src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgReqSetAttendantFormationPosHelper
    {
        public static void Copy(MsgReqSetAttendantFormationPos dest, MsgReqSetAttendantFormationPos src)
        {
            dest.attendant_id = src.attendant_id;
            dest.new_pos = src.new_pos;
            
        }

        /// <summary>
        /// A new_pos of 0 in src counts as absent, so Merge cannot set dest.new_pos to 0.
        /// </summary>
        public static void Merge(MsgReqSetAttendantFormationPos dest, MsgReqSetAttendantFormationPos src)
        {
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            if (src.new_pos != 0)
            {
                dest.new_pos = src.new_pos;
            }
            
        }
    }

    public class MsgRespSetAttendantFormationPosHelper
    {
        public static void Copy(MsgRespSetAttendantFormationPos dest, MsgRespSetAttendantFormationPos src)
        {
            dest.result = src.result;
            dest.attendant_id = src.attendant_id;
            
        }

        public static void Merge(MsgRespSetAttendantFormationPos dest, MsgRespSetAttendantFormationPos src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgRequestComposeAttendantEquipHelper
    {
        public static void Copy(MsgRequestComposeAttendantEquip dest, MsgRequestComposeAttendantEquip src)
        {
            dest.type = src.type;
            dest.pos = src.pos;
            dest.attendant_id = src.attendant_id;
            
        }

        /// <summary>
        /// Each of the three fields is tested separately. For example, src with type 2, pos 0 and
        /// attendant_id 9 sets type and attendant_id and keeps dest.pos.
        /// </summary>
        public static void Merge(MsgRequestComposeAttendantEquip dest, MsgRequestComposeAttendantEquip src)
        {
            if (src.type != 0)
            {
                dest.type = src.type;
            }
            if (src.pos != 0)
            {
                dest.pos = src.pos;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgResponseComposeAttendantEquipHelper
    {
        public static void Copy(MsgResponseComposeAttendantEquip dest, MsgResponseComposeAttendantEquip src)
        {
            dest.result = src.result;
            dest.equip_uid = src.equip_uid;
            
        }

        public static void Merge(MsgResponseComposeAttendantEquip dest, MsgResponseComposeAttendantEquip src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.equip_uid != 0)
            {
                dest.equip_uid = src.equip_uid;
            }
            
        }
    }

    /// <summary>
    /// With a single field, Merge differs from Copy only when src.attendant_id is 0, in which case
    /// dest is left untouched.
    /// </summary>
    public class MsgRequestBatchComposeAttendantEquipHelper
    {
        public static void Copy(MsgRequestBatchComposeAttendantEquip dest, MsgRequestBatchComposeAttendantEquip src)
        {
            dest.attendant_id = src.attendant_id;
            
        }

        public static void Merge(MsgRequestBatchComposeAttendantEquip dest, MsgRequestBatchComposeAttendantEquip src)
        {
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    /// <summary>
    /// With a single field, Merge leaves dest.result unchanged when src.result is 0 and otherwise
    /// behaves like Copy.
    /// </summary>
    public class MsgResponseBatchComposeAttendantEquipHelper
    {
        public static void Copy(MsgResponseBatchComposeAttendantEquip dest, MsgResponseBatchComposeAttendantEquip src)
        {
            dest.result = src.result;
            
        }

        public static void Merge(MsgResponseBatchComposeAttendantEquip dest, MsgResponseBatchComposeAttendantEquip src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            
        }
    }

    public class MsgRequestRefreshAttendantEquipHelper
    {
        public static void Copy(MsgRequestRefreshAttendantEquip dest, MsgRequestRefreshAttendantEquip src)
        {
            dest.pos = src.pos;
            dest.attendant_id = src.attendant_id;
            
        }

        public static void Merge(MsgRequestRefreshAttendantEquip dest, MsgRequestRefreshAttendantEquip src)
        {
            if (src.pos != 0)
            {
                dest.pos = src.pos;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgResponseRefreshAttendantEquipHelper
    {
        public static void Copy(MsgResponseRefreshAttendantEquip dest, MsgResponseRefreshAttendantEquip src)
        {
            dest.result = src.result;
            dest.equip_uid = src.equip_uid;
            // attr_list is rebuilt with new AttrInfo objects that AttrInfoHelper.Copy fills in, so
            // dest does not share element objects with src. Both lists must be non-null for this
            // to run.
            dest.attr_list.Clear();
            var attr_list__list = src.attr_list;
            foreach (var attr_list__item in attr_list__list)
            {
                var attr_list__tempVal = new AttrInfo();
                AttrInfoHelper.Copy(attr_list__tempVal,attr_list__item);
                dest.attr_list.Add(attr_list__tempVal);
            }
            
        }

        public static void Merge(MsgResponseRefreshAttendantEquip dest, MsgResponseRefreshAttendantEquip src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.equip_uid != 0)
            {
                dest.equip_uid = src.equip_uid;
            }
            // Unlike the scalars, the list is not merged item by item. dest.attr_list is cleared
            // and refilled from src, so an empty src list leaves dest with no items, and a src
            // with 2 items replaces a dest that had 5.
            dest.attr_list.Clear();
            var attr_list__list = src.attr_list;
            foreach (var attr_list__item in attr_list__list)
            {
                var attr_list__tempVal = new AttrInfo();
                AttrInfoHelper.Copy(attr_list__tempVal, attr_list__item);
                dest.attr_list.Add(attr_list__tempVal);
            }
            
        }
    }

    public class MsgRequestAttendantEquipRefreshReplaceHelper
    {
        public static void Copy(MsgRequestAttendantEquipRefreshReplace dest, MsgRequestAttendantEquipRefreshReplace src)
        {
            dest.pos = src.pos;
            dest.type = src.type;
            dest.attendant_id = src.attendant_id;
            
        }

        /// <summary>
        /// pos, type and attendant_id each follow the nonzero rule on their own; there is no list
        /// here.
        /// </summary>
        public static void Merge(MsgRequestAttendantEquipRefreshReplace dest, MsgRequestAttendantEquipRefreshReplace src)
        {
            if (src.pos != 0)
            {
                dest.pos = src.pos;
            }
            if (src.type != 0)
            {
                dest.type = src.type;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgResponseAttendantEquipRefreshReplaceHelper
    {
        public static void Copy(MsgResponseAttendantEquipRefreshReplace dest, MsgResponseAttendantEquipRefreshReplace src)
        {
            dest.result = src.result;
            dest.equip_uid = src.equip_uid;
            
        }

        /// <summary>
        /// The same rule as the other result and equip_uid helpers: a zero equip_uid in src keeps
        /// dest's earlier uid.
        /// </summary>
        public static void Merge(MsgResponseAttendantEquipRefreshReplace dest, MsgResponseAttendantEquipRefreshReplace src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.equip_uid != 0)
            {
                dest.equip_uid = src.equip_uid;
            }
            
        }
    }

    public class MsgRequestAttendantEquipInlayStoneHelper
    {
        public static void Copy(MsgRequestAttendantEquipInlayStone dest, MsgRequestAttendantEquipInlayStone src)
        {
            dest.pos = src.pos;
            dest.hole_index = src.hole_index;
            dest.attendant_id = src.attendant_id;
            // Each src element is copied into a new AttendantItemPos through
            // AttendantItemPosHelper.Copy, so later changes to src elements do not show up in
            // dest.
            dest.cost_item_pos.Clear();
            var cost_item_pos__list = src.cost_item_pos;
            foreach (var cost_item_pos__item in cost_item_pos__list)
            {
                var cost_item_pos__tempVal = new AttendantItemPos();
                AttendantItemPosHelper.Copy(cost_item_pos__tempVal,cost_item_pos__item);
                dest.cost_item_pos.Add(cost_item_pos__tempVal);
            }
            
        }

        public static void Merge(MsgRequestAttendantEquipInlayStone dest, MsgRequestAttendantEquipInlayStone src)
        {
            if (src.pos != 0)
            {
                dest.pos = src.pos;
            }
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            // The scalars merge by the nonzero rule, but cost_item_pos is replaced outright: dest
            // ends with exactly src's elements, or with none if src's list is empty.
            dest.cost_item_pos.Clear();
            var cost_item_pos__list = src.cost_item_pos;
            foreach (var cost_item_pos__item in cost_item_pos__list)
            {
                var cost_item_pos__tempVal = new AttendantItemPos();
                AttendantItemPosHelper.Copy(cost_item_pos__tempVal, cost_item_pos__item);
                dest.cost_item_pos.Add(cost_item_pos__tempVal);
            }
            
        }
    }

    public class MsgResponseAttendantEquipInlayStoneHelper
    {
        public static void Copy(MsgResponseAttendantEquipInlayStone dest, MsgResponseAttendantEquipInlayStone src)
        {
            dest.result = src.result;
            dest.equip_uid = src.equip_uid;
            
        }

        /// <summary>
        /// Same rule as the other response helpers: only nonzero result and equip_uid values are
        /// taken from src.
        /// </summary>
        public static void Merge(MsgResponseAttendantEquipInlayStone dest, MsgResponseAttendantEquipInlayStone src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.equip_uid != 0)
            {
                dest.equip_uid = src.equip_uid;
            }
            
        }
    }

    public class MsgRequestAttendantEquipUpgradeStoneHelper
    {
        public static void Copy(MsgRequestAttendantEquipUpgradeStone dest, MsgRequestAttendantEquipUpgradeStone src)
        {
            dest.hole_index = src.hole_index;
            dest.pos = src.pos;
            // The list is cleared and refilled with new element copies, the same as in the inlay
            // request helper, but under cost_item_list.
            dest.cost_item_list.Clear();
            var cost_item_list__list = src.cost_item_list;
            foreach (var cost_item_list__item in cost_item_list__list)
            {
                var cost_item_list__tempVal = new AttendantItemPos();
                AttendantItemPosHelper.Copy(cost_item_list__tempVal,cost_item_list__item);
                dest.cost_item_list.Add(cost_item_list__tempVal);
            }
            // attendant_id is copied after the list. The order has no effect because each step
            // touches a separate field.
            dest.attendant_id = src.attendant_id;
            
        }

        public static void Merge(MsgRequestAttendantEquipUpgradeStone dest, MsgRequestAttendantEquipUpgradeStone src)
        {
            if (src.hole_index != 0)
            {
                dest.hole_index = src.hole_index;
            }
            if (src.pos != 0)
            {
                dest.pos = src.pos;
            }
            // cost_item_list is always replaced, even when every scalar in src is zero, so a Merge
            // from an otherwise empty src still empties dest's list.
            dest.cost_item_list.Clear();
            var cost_item_list__list = src.cost_item_list;
            foreach (var cost_item_list__item in cost_item_list__list)
            {
                var cost_item_list__tempVal = new AttendantItemPos();
                AttendantItemPosHelper.Copy(cost_item_list__tempVal, cost_item_list__item);
                dest.cost_item_list.Add(cost_item_list__tempVal);
            }
            if (src.attendant_id != 0)
            {
                dest.attendant_id = src.attendant_id;
            }
            
        }
    }

    public class MsgResponseAttendantEquipUpgradeStoneHelper
    {
        public static void Copy(MsgResponseAttendantEquipUpgradeStone dest, MsgResponseAttendantEquipUpgradeStone src)
        {
            dest.result = src.result;
            dest.equip_uid = src.equip_uid;
            
        }

        /// <summary>
        /// The last of the result and equip_uid helpers: zeros in src leave dest's values as they
        /// were.
        /// </summary>
        public static void Merge(MsgResponseAttendantEquipUpgradeStone dest, MsgResponseAttendantEquipUpgradeStone src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.equip_uid != 0)
            {
                dest.equip_uid = src.equip_uid;
            }
            
        }
    }
}
