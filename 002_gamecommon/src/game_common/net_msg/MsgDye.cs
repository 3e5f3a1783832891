/*
 * Defines the wire messages for converting a dye entry and for dyeing a pet, plus static
 * Copy/Merge helpers for a wider set of dye and closet types. Each message hand-codes its protobuf
 * Read and Write, keeping declared int fields in typed members. Field numbers the class does not
 * know are stored in a per-message Lua table built through the shared LuaManager environment. The
 * helpers move values between two existing instances and share one rule. Copy makes dest match src
 * exactly, while Merge treats a zero int or a null nested object in src as "unset" and leaves dest
 * alone.
 */
using System;
using System.ComponentModel;
using XLua;
using ProtoBuf;
using game_common.net_msg;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    /// <summary>
    /// Request with one int field, index, sent as protobuf field 1 in varint form.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgConvertDyeResquest")]
    [Serializable]
    public class MsgConvertDyeResquest : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds any field numbers that Read does not recognise. It stays null until the first such
        /// field turns up, and Write never sends it back out.
        /// </summary>
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int index = default(int);

        /// <summary>
        /// Each message type gets its own MsgId. The same id is passed to the Lua helpers so they
        /// can look up how to decode the extra fields.
        /// </summary>
        public MsgConvertDyeResquest()
        {
            this.MsgId = 165610015;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared at the start of every Read so that unknown fields left over from an earlier
            // decode of this instance are not kept. Typed fields are not cleared: if field 1 is
            // missing from the input, index keeps whatever value it had before.
            extend = (null);
            int num;
            // ReadFieldHeader returns 0 at the end of the message (or sub-item), which ends the
            // loop. Fields can arrive in any order, and a repeated field number simply overwrites
            // the earlier value.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        index = reader.ReadInt32();
                        break;
                    default:
                        {
                            // The field number is not declared here, so the Lua side decodes it
                            // from the reader. This uses the global LuaManager instance, so
                            // decoding an unknown field needs that Lua environment to be set up.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // The table is created lazily, at most once per Read, so messages
                                // with only known fields never touch Lua.
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            // Consumes the field's payload from the reader and stores it in extend
                            // under num. Without this call the reader would still sit on the
                            // field's data and the next header read would be misplaced.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is the default, so it is left off the wire. A reader that sees no field 1 keeps
            // its own default, which is also 0.
            if (index != default(int))
            {
                // Variant wire type with TwosComplement means a negative int is written as a
                // 10-byte varint, per the protobuf encoding of int32.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.index, writer);
            }
        }
    }

    /// <summary>
    /// Response that carries one int result as field 1. Read and Write follow the same pattern as
    /// the request above.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgConvertDyeResponse")]
    [Serializable]
    public class MsgConvertDyeResponse : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);

        public MsgConvertDyeResponse()
        {
            this.MsgId = 1845384007;
        }

        public override void Read(ProtoReader reader)
        {
            extend = (null);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Request with two varint fields: pet_uid (field 1) and dye_id (field 2).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgPetDyeResquest")]
    [Serializable]
    public class MsgPetDyeResquest : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pet_uid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dye_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int dye_id = default(int);

        public MsgPetDyeResquest()
        {
            this.MsgId = 3043906910;
        }

        public override void Read(ProtoReader reader)
        {
            extend = (null);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        pet_uid = reader.ReadInt32();
                        break;
                    case 2:
                        dye_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Fields are written in field-number order, and each is skipped when it is zero. For
        /// example, pet_uid=7 with dye_id=0 produces only field 1.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (pet_uid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.pet_uid, writer);
            }
            if (dye_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.dye_id, writer);
            }
        }
    }

    /// <summary>
    /// Response carrying a single int result as field 1, with the same encoding rules as the other
    /// messages here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MsgPetDyeResponse")]
    [Serializable]
    public class MsgPetDyeResponse : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);

        public MsgPetDyeResponse()
        {
            this.MsgId = 3511616518;
        }

        public override void Read(ProtoReader reader)
        {
            extend = (null);
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Copy/Merge helpers for the dye request: dye_info is a nested DyeData and use_type is an int.
    /// </summary>
    public class MsgDyeResquestHelper
    {
        /// <summary>
        /// A null src.dye_info makes dest.dye_info null. Otherwise dest keeps its own DyeData
        /// instance, or gets a new one, and the values are copied field by field, so the two
        /// messages never share the nested object.
        /// </summary>
        public static void Copy(MsgDyeResquest dest, MsgDyeResquest src)
        {
            if (src.dye_info == null)
            {
                dest.dye_info = null;
            }
            else
            {
                if (dest.dye_info == null)
                {
                    dest.dye_info = new DyeData();
                }
                DyeDataHelper.Copy(dest.dye_info, src.dye_info);
            }
            dest.use_type = src.use_type;
        }

        /// <summary>
        /// Merge only overwrites what src actually sets. For example, dest.use_type=3 with
        /// src.use_type=0 leaves 3 in place, while src.use_type=5 replaces it. A null src.dye_info
        /// leaves dest.dye_info untouched.
        /// </summary>
        public static void Merge(MsgDyeResquest dest, MsgDyeResquest src)
        {
            if (src.dye_info != null)
            {
                if (dest.dye_info == null)
                {
                    dest.dye_info = new DyeData();
                }
                // The nested object is merged too, not replaced, so its own zero fields also keep
                // dest's values.
                DyeDataHelper.Merge(dest.dye_info, src.dye_info);
            }
            if (src.use_type != default(int))
            {
                dest.use_type = src.use_type;
            }
        }
    }

    public class MsgDyeResponseHelper
    {
        public static void Copy(MsgDyeResponse dest, MsgDyeResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgDyeResponse dest, MsgDyeResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgCheckClosetResquestHelper
    {
        public static void Copy(MsgCheckClosetResquest dest, MsgCheckClosetResquest src)
        {
        }

        public static void Merge(MsgCheckClosetResquest dest, MsgCheckClosetResquest src)
        {
        }
    }

    public class MsgCheckClosetResponseHelper
    {
        /// <summary>
        /// Deep copy of the nested closet_info: null in src clears dest, and otherwise the list
        /// inside is rebuilt from src.
        /// </summary>
        public static void Copy(MsgCheckClosetResponse dest, MsgCheckClosetResponse src)
        {
            if (src.closet_info == null)
            {
                dest.closet_info = null;
            }
            else
            {
                if (dest.closet_info == null)
                {
                    dest.closet_info = new ClosetInfo();
                }
                ClosetInfoHelper.Copy(dest.closet_info, src.closet_info);
            }
        }

        /// <summary>
        /// Only touches dest.closet_info when src has one, creating dest's instance first if
        /// needed.
        /// </summary>
        public static void Merge(MsgCheckClosetResponse dest, MsgCheckClosetResponse src)
        {
            if (src.closet_info != null)
            {
                if (dest.closet_info == null)
                {
                    dest.closet_info = new ClosetInfo();
                }
                ClosetInfoHelper.Merge(dest.closet_info, src.closet_info);
            }
        }
    }

    public class MsgDeleteDyeResquestHelper
    {
        public static void Copy(MsgDeleteDyeResquest dest, MsgDeleteDyeResquest src)
        {
            dest.index = src.index;
        }

        public static void Merge(MsgDeleteDyeResquest dest, MsgDeleteDyeResquest src)
        {
            if (src.index != default(int))
            {
                dest.index = src.index;
            }
        }
    }

    public class MsgDeleteDyeResponseHelper
    {
        public static void Copy(MsgDeleteDyeResponse dest, MsgDeleteDyeResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgDeleteDyeResponse dest, MsgDeleteDyeResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgConvertDyeResquestHelper
    {
        public static void Copy(MsgConvertDyeResquest dest, MsgConvertDyeResquest src)
        {
            dest.index = src.index;
        }

        public static void Merge(MsgConvertDyeResquest dest, MsgConvertDyeResquest src)
        {
            if (src.index != default(int))
            {
                dest.index = src.index;
            }
        }
    }

    public class MsgConvertDyeResponseHelper
    {
        public static void Copy(MsgConvertDyeResponse dest, MsgConvertDyeResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgConvertDyeResponse dest, MsgConvertDyeResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgPetDyeResquestHelper
    {
        public static void Copy(MsgPetDyeResquest dest, MsgPetDyeResquest src)
        {
            dest.pet_uid = src.pet_uid;
            dest.dye_id = src.dye_id;
        }

        public static void Merge(MsgPetDyeResquest dest, MsgPetDyeResquest src)
        {
            if (src.pet_uid != default(int))
            {
                dest.pet_uid = src.pet_uid;
            }
            if (src.dye_id != default(int))
            {
                dest.dye_id = src.dye_id;
            }
        }
    }

    public class MsgPetDyeResponseHelper
    {
        public static void Copy(MsgPetDyeResponse dest, MsgPetDyeResponse src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgPetDyeResponse dest, MsgPetDyeResponse src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }

    /// <summary>
    /// Field-by-field helpers for the six int appearance slots of DyeData.
    /// </summary>
    public class DyeDataHelper
    {
        public static void Copy(DyeData dest, DyeData src)
        {
            dest.hair = src.hair;
            dest.clothes = src.clothes;
            dest.peishi = src.peishi;
            dest.weapon = src.weapon;
            dest.weapon1 = src.weapon1;
            dest.weapon_model_id = src.weapon_model_id;
        }

        /// <summary>
        /// Each slot is merged on its own. For example, dest {hair=2, clothes=4} merged with src
        /// {hair=0, clothes=9} gives {hair=2, clothes=9}.
        /// </summary>
        public static void Merge(DyeData dest, DyeData src)
        {

            if (src.hair != default(int))
            {
                dest.hair = src.hair;
            }
            if (src.clothes != default(int))
            {
                dest.clothes = src.clothes;
            }
            if (src.peishi != default(int))
            {
                dest.peishi = src.peishi;
            }
            if (src.weapon != default(int))
            {
                dest.weapon = src.weapon;
            }
            if (src.weapon1 != default(int))
            {
                dest.weapon1 = src.weapon1;
            }
            if (src.weapon_model_id != default(int))
            {
                dest.weapon_model_id = src.weapon_model_id;
            }
        }
    }

    public class DyeInfoHelper
    {
        /// <summary>
        /// index is copied directly. The nested dye follows the same null and reuse rule as the
        /// other nested fields in this file.
        /// </summary>
        public static void Copy(DyeInfo dest, DyeInfo src)
        {
            dest.index = src.index;
            if (src.dye == null)
            {
                dest.dye = null;
            }
            else
            {
                if (dest.dye == null)
                {
                    dest.dye = new DyeData();
                }
                DyeDataHelper.Copy(dest.dye, src.dye);
            }
        }

        public static void Merge(DyeInfo dest, DyeInfo src)
        {
            if (src.index != default(int))
            {
                dest.index = src.index;
            }
            if (src.dye != null)
            {
                if (dest.dye == null)
                {
                    dest.dye = new DyeData();
                }
                DyeDataHelper.Merge(dest.dye, src.dye);
            }
        }
    }

    public class ClosetInfoHelper
    {
        /// <summary>
        /// Each src entry is copied into a new DyeInfo, so dest's list never holds the same objects
        /// as src's. dest.closet is assumed to be non-null.
        /// </summary>
        public static void Copy(ClosetInfo dest, ClosetInfo src)
        {
            // The list is emptied first, so dest ends with exactly src's entries in src's order.
            dest.closet.Clear();
            foreach (var src_closet in src.closet)
            {
                var dest_closet = new DyeInfo();
                DyeInfoHelper.Copy(dest_closet, src_closet);
                dest.closet.Add(dest_closet);
            }
        }

        public static void Merge(ClosetInfo dest, ClosetInfo src)
        {
            // Same steps as Copy: dest.closet is emptied and refilled with deep copies of every
            // entry in src.closet.
            dest.closet.Clear();
            foreach (var src_closet in src.closet)
            {
                var dest_closet = new DyeInfo();
                DyeInfoHelper.Copy(dest_closet, src_closet);
                dest.closet.Add(dest_closet);
            }
        }
    }
}
