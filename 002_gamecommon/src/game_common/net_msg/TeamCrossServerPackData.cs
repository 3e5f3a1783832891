/*
 * Decodes and encodes a message with a single string field, number 1, through protobuf-net's
 * ProtoReader and ProtoWriter. Any other field number met while reading goes into a Lua table held
 * in extend instead of being dropped. Write emits only field 1 and does not consult extend.
 */
using System;
using XLua;
using ProtoBuf;


namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"TeamCrossServerPackData")]
    public class TeamCrossServerPackData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"team_pack_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string team_pack_data = "";
        public TeamCrossServerPackData()
        {
            MsgId = 3868302690;
        }

        public override void Read (ProtoBuf.ProtoReader reader)
        {
            // Cleared first so a reused instance does not keep Lua data from an earlier Read. It
            // stays null unless an unrecognised field shows up.
            extend = null;

            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1: {
                        team_pack_data = reader.ReadString();
                    }	break;

                    default: {
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null){
                            extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
                    } break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An empty string is left off the wire, so a reader sees it as absent and keeps its
            // default.
            if(team_pack_data != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(team_pack_data, writer);
            }
        }
    }
}
