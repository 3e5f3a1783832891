/*
 * Protobuf message carrying two integers, matrix_id and lv, with two read paths. Read decodes a
 * fresh message. SyncReadFromStream applies an incremental update, records each changed field name
 * in mUpdateFieldFlag and then calls DispatchFieldUpdate. Field numbers this class does not know
 * are handed to LuaProtoUtility and stored in the extend Lua table. Write emits only the fields
 * whose value is nonzero.
 */
using System;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MatrixTrans")]
    public partial class MatrixTrans : ProtoBuf.Net.SyncObject {
        /// <summary>
        /// Holds fields with unknown numbers, decoded for Lua; it stays null while only fields 1
        /// and 2 have been read.
        /// </summary>
        public LuaTable extend;
        public MatrixTrans() {
            MsgId = 0xEC8EBF8C;
        }

        /// <summary>
        /// Unlike Read, this method does not reset extend, so unknown fields from successive
        /// updates go into the same table.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            while (true)
            {
                // The loop ends when ReadFieldHeader returns zero or less, which marks the end of
                // the current message.
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber, mUpdateFieldFlag);
                        break;
                    case 0x1: 
                    {
                        matrix_id = reader.ReadInt32();
                        this.mUpdateFieldFlag.Add("matrix_id");
                        break;

                    }
                    case 0x2: 
                    {
                        lv = reader.ReadInt32();
                        this.mUpdateFieldFlag.Add("lv");
                        break;

                    }
                }
            }
            // Dispatch runs once after the loop, so listeners see every field changed by this
            // update together; a field missing from the stream keeps its old value and is not
            // flagged.
            this.DispatchFieldUpdate();
        }

        /// <summary>
        ///矩阵id
        /// </summary>
        [global::ProtoBuf.ProtoMember(0x1, IsRequired = false, Name=@"matrix_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        public int matrix_id;
        [global::ProtoBuf.ProtoMember(0x2, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute((int)0)]
        public int lv;

        public override void Read(ProtoReader reader)
        {
            // Clearing extend first keeps unknown fields from an earlier read out of this one;
            // matrix_id and lv are not reset, so a field absent from the stream keeps its previous
            // value.
            extend = null;
            while (true)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                    case 0x1: matrix_id = reader.ReadInt32(); break;
                    case 0x2: lv = reader.ReadInt32(); break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero values are omitted. For example, matrix_id 7 with lv 0 writes only a field 1
            // header followed by the varint 7.
            if (matrix_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(matrix_id, writer);
            }
            if (lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(lv, writer);
            }
        }
    }
}
