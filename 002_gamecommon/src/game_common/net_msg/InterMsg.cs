/*
 * Defines Inter, a protobuf-net SyncObject with four fields (iterid, state, a nested Point3
 * position and userid), and registers it with MsgFactory under the id its constructor stores in
 * MsgId. Read decodes a full message the same way plain messages do. SyncReadFromStream applies an
 * incremental update: it adds each decoded field's name to mUpdateFieldFlag, sends unknown fields
 * to a Lua table, and runs DispatchFieldUpdate once after the stream is consumed. Write emits only
 * non-default fields and nests position as a length-delimited sub-message.
 */
using XLua;

namespace game_common.net_msg
{
    public class Inter_register {

        public static void Register()
        {

            MsgFactory.RegCreator<Inter>(368654268);

        }

    }
}// namespace game_common.net_msg

namespace game_common.net_msg
{
    using System;
    using ProtoBuf;
    using System.ComponentModel;


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Inter")]
    public class Inter : global::ProtoBuf.Net.SyncObject
    {
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint iterid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int state;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Point3 position;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int userid;

        public Inter()
        {
            this.MsgId = 368654268;
        }

        /// <summary>
        /// Applies an update in place: only fields present in the stream change, and each one is
        /// flagged with the same name as its ProtoMember Name. For example, a stream holding fields
        /// 2 and 3 leaves iterid and userid untouched and flags "state" and "position". Unlike
        /// Read, this does not reset extend, so an existing table is handed to SyncReadFieldItem
        /// again.
        /// </summary>
        public override void SyncReadFromStream(ProtoReader reader)
        {
                int fieldNumber;
                while((fieldNumber = reader.ReadFieldHeader()) > 0)
                {
                    switch(fieldNumber)
                    {
                        case 1:
                            iterid = reader.ReadUInt32();
                            mUpdateFieldFlag.Add("iterid");
                            break;
                        case 2:
                            state = reader.ReadInt32();
                            mUpdateFieldFlag.Add("state");
                            break;
                        case 3:
                            {
                                var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                if (position == null)
                                    position = new Point3();
                                position.Read(reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            }
                            // Flagged after EndSubItem, so the nested Point3 has been fully read
                            // before its name is recorded. An existing position is updated in
                            // place rather than replaced.
                            mUpdateFieldFlag.Add("position");
                            break;
                        case 4:
                            userid = reader.ReadInt32();
                            mUpdateFieldFlag.Add("userid");
                            break;

                        default:
                            LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                            if (extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                            // Unknown fields also receive mUpdateFieldFlag, so they are flagged
                            // through the same set as the known ones.
                            LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId, fieldNumber,mUpdateFieldFlag);
                            break;
                    }
                }
                // Runs once after the loop, so every field from this stream has already been
                // applied and flagged before dispatch.
                DispatchFieldUpdate();

        }

        /// <summary>
        /// Full decode with no flagging or dispatch. extend is reset first, but the other fields
        /// are not.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend=null;
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber)
                {
                    case 1:
                        iterid = reader.ReadUInt32();
                        break;
                    case 2:
                        state = reader.ReadInt32();
                        break;
		    case 3:
				{
				var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				if (position == null)
				  position = new Point3();
				position.Read(reader);
				global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
				}
				break;
                    case 4:
                        userid = reader.ReadInt32();
                        break;

                    default:
                        LuaEnv luaenv=LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId);
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
        }

        /// <summary>
        /// Skips zero-valued ints and a null position. A negative state or userid goes out as a
        /// ten-byte varint because the format is TwosComplement.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {


            if (iterid != (uint)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(iterid, writer);
            }


            if (state != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }


  
            if(this.position != null)
            {
                 global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                        var subItem =  global::ProtoBuf.ProtoWriter.StartSubItem(position, writer);
                                                    position.Write(writer);
                        
                        global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
            

            if (userid != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(userid, writer);
            }
        }
    }


}// namespace game_common.net_msg
