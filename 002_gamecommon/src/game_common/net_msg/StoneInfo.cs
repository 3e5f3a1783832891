/*
 * Decodes and encodes a protobuf message of four Int32 fields, hole_index, item_id, op_num and
 * level, numbered 1 to 4. SyncReadFromStream applies an update, records the name of each field it
 * read in mUpdateFieldFlag, and then calls DispatchFieldUpdate once. Read fills the object from a
 * full message, clearing only the Lua extend table first. Both read paths pass any other field
 * number to LuaProtoUtility, which stores it in extend under this class's MsgId. Write emits the
 * four fields in order and omits any that are zero.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"StoneInfo")]
    public class StoneInfo : ProtoBuf.Net.SyncObject
    {
        public StoneInfo(){
             // The LuaProtoUtility calls below receive this MsgId when they create or fill extend
             // for unknown fields.
             MsgId = (uint)3167990824;
        }
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int num;

            // The loop stops when ReadFieldHeader returns 0 at the end of the message. Fields not
            // present in the stream keep their current values.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    
                    case 1:
                    hole_index = reader.ReadInt32();
                    mUpdateFieldFlag.Add("hole_index");
                    break;
                    
                    case 2:
                    item_id = reader.ReadInt32();
                    mUpdateFieldFlag.Add("item_id");
                    break;
                    
                    case 3:
                    op_num = reader.ReadInt32();
                    mUpdateFieldFlag.Add("op_num");
                    break;
                    
                    case 4:
                    level = reader.ReadInt32();
                    mUpdateFieldFlag.Add("level");
                    break;
                    default:
                        // The extend table is created only on the first unknown field and is not
                        // cleared on this path, so unknown fields gather across updates.
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
    
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator,
                                this.extend, MsgId, num, mUpdateFieldFlag);
                        break;
                }
            }
            DispatchFieldUpdate();
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend stops unknown fields from a previous message from surviving a full
            // read. The four Int32 fields are not reset.
            this.extend = null;
            int num;

            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    
                    case 1:
                    hole_index = reader.ReadInt32();
                    break;
                    
                    case 2:
                    item_id = reader.ReadInt32();
                    break;
                    
                    case 3:
                    op_num = reader.ReadInt32();
                    break;
                    
                    case 4:
                    level = reader.ReadInt32();
                    break;
                    default:
                        
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, 
                            luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
            
            
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            
                // Zero values are skipped, so a receiver cannot tell 0 from absent. For example,
                // level 3 with the other fields at zero writes only byte 32, which is (4 << 3) |
                // 0, followed by varint 3.
                if(hole_index!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(hole_index,writer);
                }
            
                if(item_id!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item_id,writer);
                }
            
                if(op_num!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(op_num,writer);
                }
            
                if(level!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(level,writer);
                }
            
        }
      
        
        /// <summary>
        /// The ProtoMember numbers must match the case labels and the Write headers, because the
        /// switch and Write are hand-written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hole_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hole_index;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"op_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int op_num;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level;

        /// <summary>
        /// This stays null until a field number other than 1 to 4 is read.
        /// </summary>
        public XLua.LuaTable extend;

    }
}
