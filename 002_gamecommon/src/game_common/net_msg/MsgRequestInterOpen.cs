/*
 * Protobuf-net message that is also a SyncObject, carrying iteruid and inter_id on fields 1 and 2.
 * Read decodes a full message. SyncReadFromStream applies an incremental update, recording the
 * name of each field it sets in mUpdateFieldFlag and then calling DispatchFieldUpdate once. Both
 * paths send unknown fields to the Lua extend table, and Write omits zero values.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = "MsgRequestInterOpen")]
    public class MsgRequestInterOpen : SyncObject
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = "iteruid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0u)]
        public uint iteruid;

        [ProtoMember(2, IsRequired = false, Name = "inter_id", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int inter_id;

        public MsgRequestInterOpen()
        {
            MsgId = 2772426605u;
        }

        /// <summary>
        /// Fields absent from the stream keep their current values, so a sync carrying only field 2
        /// changes inter_id and leaves iteruid as it was.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
            // Unlike Read, extend is not reset here, so extension fields gathered by earlier syncs
            // stay in the table.
            int num = 0;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            // The sync variant also passes mUpdateFieldFlag to the Lua reader,
                            // alongside the same table and MsgId.
                            LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num, mUpdateFieldFlag);
                            break;
                        }
                    case 1:
                        iteruid = reader.ReadUInt32();
                        // This literal must stay in step with the member name.
                        mUpdateFieldFlag.Add("iteruid");
                        break;
                    case 2:
                        inter_id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("inter_id");
                        break;
                }
            }
            // Called after the loop, so every field in the update is applied before the dispatch
            // runs.
            DispatchFieldUpdate();
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            int num = 0;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                    case 1:
                        iteruid = reader.ReadUInt32();
                        break;
                    case 2:
                        inter_id = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (iteruid != 0u)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(iteruid, writer);
            }
            if (inter_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(inter_id, writer);
            }
        }
    }
}
