/*
 * Carries a signed playerid, two strings fnuid and fnname, and a signed playerlvl as protobuf
 * fields 1 to 4. Read consumes headers until the message ends, filling the four fields and
 * forwarding other field numbers into a Lua table held in extend. Write emits each field only when
 * it is not zero or empty, in number order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgResponeFNPlayerInfo")]
    public partial class MsgResponeFNPlayerInfo : global::ProtoBuf.Net.Msg
    {
        public MsgResponeFNPlayerInfo()
        {
            MsgId = 1232915598;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int playerid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fnuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string fnuid = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fnname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string fnname = "";

        /// <summary>
        /// Unlike the unsigned ids in RoleInfo, playerid and playerlvl here are signed and go
        /// through ReadInt32 and WriteInt32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"playerlvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int playerlvl;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // extend is reset so that a Lua table from a previous Read does not remain; it is set
            // again only for a field number other than 1 to 4.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        playerid = reader.ReadInt32();
                        continue;
                    case 2:
                        fnuid = reader.ReadString();
                        continue;
                    case 3:
                        fnname = reader.ReadString();
                        continue;
                    case 4:
                        playerlvl = reader.ReadInt32();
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
            // playerid 150 writes the header byte 8, then the two varint bytes 150 and 1, because
            // 150 needs more than seven bits; a negative value takes ten bytes.
            if (playerid != (int)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(playerid, writer);
            }

            if (fnuid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(fnuid, writer);
            }

            if (fnname != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(fnname, writer);
            }

            // playerlvl 0 is left out entirely, so a fresh reader sees 0 whether or not it was
            // sent.
            if (playerlvl != (int)0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(playerlvl, writer);
            }

            ;
        }
    }
}
