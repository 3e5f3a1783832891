/*
 * Maps a player name to an account id as a two-field protobuf message with hand-written Read and
 * Write. Read assigns tag 1 to player_name and tag 2 to account_id, and hands any other positive
 * tag to a Lua table in extend that is built on first use. Write omits a field left at "" or 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    /// <summary>
    /// 角色名称表
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"PlayerName")]
    public class PlayerName : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public PlayerName()
        {
            MsgId = 3501570210u;
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_name = "";
        
        /// <summary>
        /// Declared as int and encoded with WriteInt32 and ReadInt32, so a negative value
        /// round-trips but takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int account_id;
        
        /// <summary>
        /// Only extend is reset before decoding; a tag absent from the input leaves that field's
        /// current value in place.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while(true)
            {
                int fieldTag = reader.ReadFieldHeader();
                
                if(fieldTag <= 0)
                    break;
                
                switch(fieldTag)
                {
                    
                // Reached for any tag above 2; the table is created once per Read and then reused
                // for every further unknown tag.
                default:
                    LuaEnv lua = LuaManager.Instance.LuaEnv;
                    if(this.extend == null)
                    {
                        this.extend = (LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, this.MsgId));
                    }
                
                    LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator,this.extend, MsgId, fieldTag);
                    break;
                        
                case 1:
                        
                    player_name = reader.ReadString();
                    break;
                        
                case 2:
                        
                    account_id = reader.ReadInt32();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Writes tag 1 behind header 10 (1 × 8 + 2) and then tag 2 behind header 16 (2 × 8 + 0),
        /// skipping either one if it is unset.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            if(player_name != "")
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                
                ProtoBuf.ProtoWriter.WriteString(player_name, writer);
            }
            
            if(account_id != 0)
            {
                
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                
                ProtoBuf.ProtoWriter.WriteInt32(account_id, writer);
            }
        }
    }
}
