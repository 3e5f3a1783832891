using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/* message MentorCardInfoData {
	optional uint32 player_id = 1;
optional uint32 career = 2;
optional string player_name = 3;			// 玩家名字
optional uint32 time = 4;					// 发布信息时间
optional string desc = 5;					// 描述
optional uint32 model_id = 6;				// 模型id
optional string uid = 7;					// 玩家在平台上的唯一id
optional string pic_url = 8; } */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MentorCardInfoData")]
    public class MentorCardInfoData : Msg
    {

        /// <summary>
        /// Lua table filled by Read with fields whose numbers are not 1 through 8; null after a
        /// read that had none, and never written back by Write.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Read and written as an unsigned varint with ReadUInt32 and WriteUInt32, so ids above the
        /// int range survive a round trip.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint)), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint player_id;

        /// <summary>
        /// Stored as a C# int and read and written as a signed int32 varint; the time and model_id
        /// fields below follow the same pattern.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career;

        /// <summary>
        /// String fields start as empty strings, and Write treats the empty string as absent;
        /// player_name, desc, uid and pic_url all behave this way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string player_name = "";

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int time;

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string desc = "";

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int model_id;

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string uid = "";

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"pic_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pic_url = "";


        public MentorCardInfoData()
        {
            // Fixed per-type identifier on the inherited MsgId, passed to LuaProtoUtility whenever
            // an unknown field is read.
            this.MsgId = (uint)439334255;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            // Cleared before the loop so unknown fields from an earlier Read on the same instance
            // do not linger.
            this.extend = null;
            // Fields missing from the input are not reset, so they keep whatever the instance
            // already held. When this message is read as a child of a list, the reader is bounded
            // by the sub-item, and ReadFieldHeader returns 0 at the child's end instead of reading
            // into the parent.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                switch (num)
                {
                    case 1:
                        this.player_id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.career = reader.ReadInt32();
                        break;

                    case 3:
                        this.player_name = reader.ReadString();
                        break;

                    case 4:
                        this.time = reader.ReadInt32();
                        break;

                    case 5:
                        this.desc = reader.ReadString();
                        break;

                    case 6:
                        this.model_id = reader.ReadInt32();
                        break;

                    case 7:
                        this.uid = reader.ReadString();
                        break;

                    case 8:
                        this.pic_url = reader.ReadString();
                        break;

                    // Unknown numbers go to the Lua side, which reads the value from the reader
                    // and stores it in extend. The table is created only once, on the first
                    // unknown field.
                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            // Built from the current LuaManager environment's state and
                            // translator, so a Lua environment must already exist before such a
                            // message is read.
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }


        /// <summary>
        /// Writes fields in ascending order, and each one only when it is non-default. Example:
        /// with player_id 0, career 3 and every string empty, the output is just a field-2 varint
        /// header followed by the value 3.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.player_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            if (this.career != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
            }
            // Strings use wire type String, which writes a length prefix followed by the text
            // bytes; numbers use wire type Variant.
            if (this.player_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.player_name, writer);
            }
            if (this.time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.time, writer);
            }
            if (this.desc != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.desc, writer);
            }
            if (this.model_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
            }
            if (this.uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
            }
            if (this.pic_url != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pic_url, writer);
            }
        }
    }
}
