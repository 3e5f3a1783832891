/*
 * Request message with three int32 fields: activity_uid, reward_id and reward_type, at field
 * numbers 1 to 3. Read loops over headers, stores the three known fields and gives any other field
 * number to LuaProtoUtility with this type's MsgId, which collects it into the Lua table in
 * extend. Write emits the non-zero fields in ascending field order and leaves extend out. The
 * first field shares its name and number with MsgRequestActivityLight and
 * MsgRequestRefleshCharater.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestActivityReward")]
    public class MsgRequestActivityReward : ProtoBuf.Net.Msg
    {

        public MsgRequestActivityReward()
        {
            MsgId = 1307242591;
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_uid;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_id;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_type;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Clearing extend first stops unknown fields from an earlier Read leaking in. The
            // three ints are not cleared, so absent fields keep prior values on a reused instance.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.activity_uid = reader.ReadInt32();
                        break;
                    case 2:
                        this.reward_id = reader.ReadInt32();
                        break;
                    case 3:
                        this.reward_type = reader.ReadInt32();
                        break;
                    default:
                        // Unknown fields trigger the Lua lookup; the table is created on the first
                        // one and reused for the rest of this Read.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = global::LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, reader.FieldNumber);
                        break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each field is skipped when zero. For example, activity_uid 3, reward_id 0,
            // reward_type 1 writes fields 1 and 3. A negative value is still written as a ten-byte
            // int32 varint.
            if (activity_uid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
            }
            if (reward_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
            }
            if (reward_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reward_type, writer);
            }
        }

    }
}
