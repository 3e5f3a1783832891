/*
 * Defines WishRecord, a message with nine numeric fields: a signed state and eight unsigned
 * values. Read resets the Lua extend table, assigns each declared field it finds by field number,
 * and passes any other number to LuaProtoUtility. Write emits a field only when its value is
 * nonzero, so a reader keeps its own value for every zero field. The nested WishStartState
 * constants name the two state values used in code. Wish_register maps this message's MsgId to the
 * type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using System.Runtime.CompilerServices;
using XLua;

/**
* @brief Generate By tdata_for_csharp.proto
*/
namespace game_common.net_msg
{
	/**
	* @brief 许愿树记录
	*/
    [Serializable, ProtoContract(Name = @"WishRecord")]
    public class WishRecord : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives field numbers this class does not declare. It stays null when none arrive.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Values of state, in order: the tree was shown, then opened.
        /// </summary>
        public static class WishStartState
        {
            /// <summary>
            /// Both named values are nonzero, so Write always sends them. The default 0 matches
            /// neither constant.
            /// </summary>
            public const int WishStateShowed = 1;
            public const int WishStateOpened = 2;
        }
        /// <summary>
        /// 	状态
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state = 0;
        /// <summary>
        /// 成长值
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"growth_value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint growth_value = 0;
        /// <summary>
        /// 	许愿星值
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"wish_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint wish_num = 0;
        /// <summary>
        /// 	累计添加星值
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"add_wish_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint add_wish_num = 0;
        /// <summary>
        /// 累计兑换星值
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"buy_wish_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint buy_wish_num = 0;
        /// <summary>
        /// 	提醒老板次数
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"notice_lover_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint notice_lover_num = 0;
        /// <summary>
        /// 上次弹出次数
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"pop_up_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint pop_up_num = 0;
        /// <summary>
        /// 许愿树等级
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"tree_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint tree_level = 0;
        /// <summary>
        /// 障碍捡大心数量
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"gather_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint gather_num = 0;
        public WishRecord() {
            // Same number that Wish_register passes to MsgFactory for this type.
            this.MsgId = 2934792158;
        }

        /// <summary>
        /// Declared fields missing from the stream keep their current values. Only extend is reset.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    // state is the only field read as int32. Fields 2 to 9 are read as uint32.
                    this.state = reader.ReadInt32();
                    
                    break;
case 2:
                    // Unsigned varint, written by Write with WriteUInt32.
                    this.growth_value = reader.ReadUInt32();
                    
                    break;
case 3:
                    this.wish_num = reader.ReadUInt32();
                    
                    break;
case 4:
                    this.add_wish_num = reader.ReadUInt32();
                    
                    break;
case 5:
                    this.buy_wish_num = reader.ReadUInt32();
                    
                    break;
case 6:
                    this.notice_lover_num = reader.ReadUInt32();
                    
                    break;
case 7:
                    this.pop_up_num = reader.ReadUInt32();
                    
                    break;
case 8:
                    this.tree_level = reader.ReadUInt32();
                    
                    break;
case 9:
                    this.gather_num = reader.ReadUInt32();
                    
                    break;
                // Any other field number goes to LuaProtoUtility with this MsgId. The extend table
                // is created at the first one.
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field);
                    }
                    
                    break;
                }
            }
            
        }

        /// <summary>
        /// Zeros are skipped. For example, a record where only tree_level is 3 encodes as the
        /// single field 8 with the varint 3.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer){
            if(this.state != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    // Written as a signed int32, which matches the ReadInt32 used for field 1.
                    ProtoWriter.WriteInt32(this.state, writer);
                }
                
            }
if(this.growth_value != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.growth_value, writer);
                }
                
            }
if(this.wish_num != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.wish_num, writer);
                }
                
            }
if(this.add_wish_num != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.add_wish_num, writer);
                }
                
            }
if(this.buy_wish_num != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.buy_wish_num, writer);
                }
                
            }
if(this.notice_lover_num != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.notice_lover_num, writer);
                }
                
            }
if(this.pop_up_num != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.pop_up_num, writer);
                }
                
            }
if(this.tree_level != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.tree_level, writer);
                }
                
            }
// The last field written. The order here follows the field numbers 1 to 9.
if(this.gather_num != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(this.gather_num, writer);
                }
                
            }
}

    }

}
