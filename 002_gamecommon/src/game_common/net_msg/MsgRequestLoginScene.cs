/*
 * Holds two signed integers and two strings as protobuf fields 1 to 4, and Read and Write map each
 * member to its field number. Integers travel as varints and strings as length-delimited fields.
 * Any other field number read from the stream is handed to LuaProtoUtility with the extend Lua
 * table.
 */
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestLoginScene")]
    public class MsgRequestLoginScene : global::ProtoBuf.Net.Msg
    {
        public MsgRequestLoginScene()
        {
            MsgId = 2333252553u;
        }
        
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int verifycode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clientserverid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string clientserverid = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"servername", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string servername = "";
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared here. The four members keep their current values when the
            // incoming stream omits them, which matters when one instance is read into more than
            // once.
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
                switch (fieldNumber)
				{
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        verifycode = reader.ReadInt32();
                        break;
                    case 3:
                        // ReadString decodes the length-prefixed bytes of field 3 as UTF-8 text.
                        clientserverid = reader.ReadString();
                        break;
                    case 4:
                        servername = reader.ReadString();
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
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            // verifycode is signed and written as a plain varint. A negative value therefore takes
            // ten bytes on the wire, while 0 is not written at all.
            if (verifycode != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(verifycode, writer);
            }
            // Only the empty string counts as the default here. An empty clientserverid and a
            // missing field 3 produce identical bytes, so Read cannot tell them apart.
            if (clientserverid != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(clientserverid, writer);
            }
            if (servername != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(servername, writer);
            }
        }
    }
}
