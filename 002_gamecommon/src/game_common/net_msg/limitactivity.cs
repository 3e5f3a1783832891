/*
 * Defines protobuf messages for limit_id/num pairs, a list of them, and a request carrying a
 * limit_type, along with register classes that give MsgFactory a creator for each id. Each class
 * sets its MsgId in its constructor, decodes declared fields by number in Read, and omits zero
 * values in Write. Undeclared field numbers go to LuaProtoUtility and land in the instance's
 * extend LuaTable. LimitAllData nests LimitPerData entries as length-delimited sub-items, and
 * reads each one by calling LimitPerData.Read inside StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Each id passed to RegCreator equals the MsgId that class's constructor sets. Changing one
    /// without the other would make the registered id and the instance's MsgId disagree.
    /// </summary>
    public class LimitData_register
    {
        public static void Register()
        {
           MsgFactory.RegCreator<LimitPerData>(3743821228u); 
           MsgFactory.RegCreator<LimitAllData>(3864052477u); 
        }
    }
    [Serializable, ProtoContract(Name = "LimitPerData")]
    public class LimitPerData : ProtoBuf.Net.Msg
    {
        public LimitPerData()
        {
            MsgId = 3743821228u;
        }
        public LuaTable extend;
        
		/// <summary>
		/// uint fields use plain varints, so values up to 4294967295 are never sign-extended,
		/// unlike the negative int fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint limit_id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint num;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            // The local num hides the uint field num inside Read, which is why case 2 must write
            // this.num. In the default branch, num is the field number.
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						limit_id = reader.ReadUInt32();
						break;
					case 2:
						this.num = reader.ReadUInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (limit_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32((uint) limit_id, writer);
            }
	        // No local exists here, so num is the field. A count of 0 is not written, and decodes
	        // as 0 only into a fresh instance.
	        if (num != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32((uint) num, writer);
            }
            
        }
    
    }
    
    /// <summary>
    /// Wraps a repeated list of LimitPerData at field 1. Each entry is a separate length-delimited
    /// record.
    /// </summary>
    [Serializable, ProtoContract(Name = "LimitAllData")]
    public class LimitAllData : ProtoBuf.Net.Msg
    {
        public LimitAllData()
        {
            MsgId = 3864052477u;
        }
        public LuaTable extend;
        
		[global::ProtoBuf.ProtoMember(1, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.LimitPerData> datas = new System.Collections.Generic.List<game_common.net_msg.LimitPerData>();

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						var __key = reader.FieldNumber;
						// Cleared at each contiguous run of field 1, so only the last run of
						// entries remains after Read.
						datas.Clear();
						do
						{
                            var _ss_datas = ProtoBuf.ProtoReader.StartSubItem(reader);
							var _sub_datas = new game_common.net_msg.LimitPerData();
							_sub_datas.Read(reader);
							datas.Add(_sub_datas);
                            ProtoBuf.ProtoReader.EndSubItem(_ss_datas, reader);
						} while (reader.TryReadFieldHeader(__key));
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (datas != null)
            {
                var _xva = datas;
                foreach (var _x in _xva){
                    // Every element gets its own header and length prefix. An empty list writes
                    // nothing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var _ss_datas = ProtoBuf.ProtoWriter.StartSubItem(_x, writer);
                     _x.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(_ss_datas, writer);
                }
            }
	        
        }
    
    }
    
    /// <summary>
    /// Registers the limit-data request and its reply with MsgFactory. Each id must match the MsgId
    /// the corresponding class sets.
    /// </summary>
    public class LimitDataMsg_register
    {
        public static void Register()
        {
           MsgFactory.RegCreator<MsgRequestLimitData>(3861516090u); 
           MsgFactory.RegCreator<MsgReponseLimitData>(1283678312u); 
        }
    }
    [Serializable, ProtoContract(Name = "MsgRequestLimitData")]
    public class MsgRequestLimitData : ProtoBuf.Net.Msg
    {
        public MsgRequestLimitData()
        {
            MsgId = 3861516090u;
        }
        public LuaTable extend;
        
		/// <summary>
		/// A limit_type of 0 is not written, so the request then has an empty body.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int limit_type;

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
               switch (num)
                {
					case 1:
						limit_type = reader.ReadInt32();
						break;
				default:
					var _lua_env = LuaManager.Instance.LuaEnv;
					 if (extend == null) extend = LuaProtoUtility.CreateLuaTable(_lua_env.L, _lua_env.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(_lua_env.L, reader, _lua_env.translator, extend, MsgId,num);
					break;
				}
            }
            
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
	        if (limit_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32((int) limit_type, writer);
            }
            
        }
    
    }
    
}
