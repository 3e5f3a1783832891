/*
 * Holds two integer counters for one rune purchase entry and converts them to and from protobuf by
 * hand. Write emits each nonzero field as a varint. Read refills the object from a stream.
 * SyncReadFromStream does the same, but also records the name of each field it sets and then calls
 * DispatchFieldUpdate. Field ids that neither reader knows go into a Lua table, extend, through
 * LuaProtoUtility.
 */
namespace game_common.net_msg
{

    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"RuneBuyData")]
    public class RuneBuyData : ProtoBuf.Net.SyncObject
    {

        public RuneBuyData()
        {
            // LuaProtoUtility receives this id when it builds and fills extend, so unknown fields
            // are decoded against it.
            MsgId = 1861543725;
        }

        /// <summary>
        /// Stays null unless a field id with no case below arrives.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buy_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int buy_count = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"last_free_buy_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int last_free_buy_time = default(int);
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {

            int fieldId;
            // ReadFieldHeader returns 0 at the end of the stream or the current sub-item, which
            // ends the loop; fields may arrive in any order.
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.buy_count = reader.ReadInt32();
                        mUpdateFieldFlag.Add("buy_count");
                        break;
                    case 2:
                        this.last_free_buy_time = reader.ReadInt32();
                        mUpdateFieldFlag.Add("last_free_buy_time");
                        break;
                    // Unknown ids go to Lua instead of being dropped, and SyncReadFieldItem also
                    // gets mUpdateFieldFlag so these fields can count as updates too.
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId, mUpdateFieldFlag);
                        break;
                }
            }
            // Runs once after the loop, so one call covers every field name recorded above rather
            // than one call per field.
            DispatchFieldUpdate();
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Cleared so that Lua fields from an earlier read do not carry over; the int fields
            // are assigned only when present in the stream, and otherwise keep their current
            // values.
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.buy_count = reader.ReadInt32();
                        break;
                    case 2:
                        this.last_free_buy_time = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is not written, so a reader finds no field 1. Under TwosComplement a negative
            // value such as -1 is encoded as a ten-byte varint.
            if (this.buy_count != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.buy_count, writer);
            }
            if (this.last_free_buy_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.last_free_buy_time, writer);
            }
        }
    }
}
