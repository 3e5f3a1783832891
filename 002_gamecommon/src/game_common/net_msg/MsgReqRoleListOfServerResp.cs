/*
 * Returns a username, a foreserverid and a repeated list of RoleInfo entries as protobuf fields 1
 * to 3. Each role is stored as its own length-delimited sub-message under field 3, and Read and
 * Write pass the bytes of each entry to RoleInfo.Read and RoleInfo.Write. Unknown field numbers at
 * this level go into a Lua table in extend, while unknown fields inside an entry go into that
 * entry's own extend.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgReqRoleListOfServerResp")]
    public partial class MsgReqRoleListOfServerResp : global::ProtoBuf.Net.Msg
    {
        public MsgReqRoleListOfServerResp()
        {
            MsgId = 966171971;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string username = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint foreserverid;

        /// <summary>
        /// rolelist starts as an empty list; Write skips it when null and writes no field-3 bytes
        /// when it has no items.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"rolelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RoleInfo> rolelist = new List<RoleInfo>();
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        username = reader.ReadString();
                        continue;
                    case 2:
                        foreserverid = reader.ReadUInt32();
                        continue;
                    case 3:
                        // token3 keeps the field number, so the loop below takes further entries
                        // only while the next header is again field 3.
                        var token3 = reader.FieldNumber;
                        // The list is cleared when a run of field 3 starts, so entries already
                        // present, including those from an earlier run in the same stream, are
                        // replaced by this run; a message with no field 3 leaves the list as it
                        // was.
                        rolelist.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this entry's length prefix and
                            // EndSubItem closes it, so the loop in RoleInfo.Read stops at the
                            // entry boundary instead of reading into the next field.
                            var subToken3 = ProtoReader.StartSubItem(reader);
                            var item = new RoleInfo();
                            item.Read(reader);
                            rolelist.Add(item);
                            ProtoReader.EndSubItem(subToken3, reader);
                        } while (reader.TryReadFieldHeader(token3));

                        continue;
                    default:
                        var lua = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            if (username != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(username, writer);
            }

            if (foreserverid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(foreserverid, writer);
            }

            if (rolelist != null)
                foreach (var item in rolelist)
                {
                    // Each item gets its own header; two roles, for example, produce two field-3
                    // records, each length-prefixed by StartSubItem and EndSubItem around
                    // item.Write.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var subItemToken3 = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(subItemToken3, writer);
                }

            ;
        }
    }
}
