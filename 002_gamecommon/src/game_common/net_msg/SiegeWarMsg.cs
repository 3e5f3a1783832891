/*
 * Declares the siege war request, response and broadcast messages, each a ProtoBuf.Net.Msg
 * subclass that stamps its MsgId in the constructor and overrides Read and Write.
 * MsgRequestGetSiegeWarData carries only req_type, and MsgResponseGetSiegeWarData wraps two
 * GuildSiegeWarData sub-messages plus status fields. MsgBroadcastGuildTerritoryData wraps one
 * GuildTerritoryData, and MsgBroadcastGuildSiegeWarUpdateData holds a list of
 * MsgSiegeWarSingleInfo entries. Reading a parent recurses into each child's Read within
 * StartSubItem/EndSubItem bounds, and Write mirrors this with length-prefixed sub-items. Unknown
 * field numbers in every class here are routed to LuaProtoUtility and kept in that instance's
 * extend table.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	//MsgRequestGetSiegeWarData
	[global::ProtoBuf.ProtoContract(Name="MsgRequestGetSiegeWarData")]
	[System.Serializable]
	public class MsgRequestGetSiegeWarData : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Filled only from unknown fields during Read and reset at the start of each Read; Write
		/// ignores it.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 0：前往攻城战场景，1：前往守城战场景
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"req_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int req_type;
		
		/// <summary>
		/// The id 1818517777 is the one SiegeWarMsg_register.Register pairs with this type, so the
		/// two must stay in step.
		/// </summary>
		public MsgRequestGetSiegeWarData()
		{
            MsgId = 1818517777;
		}

		/// <summary>
		/// req_type is the only known field; every other field number lands in extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        req_type = reader.ReadInt32();
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // With req_type at 0 the body is empty, so a request with req_type 0 sends zero bytes
            // and the receiver sees the default 0.
            if (req_type != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(req_type, writer);
            }
		}
    }
	
	//MsgResponseGetSiegeWarData
	[global::ProtoBuf.ProtoContract(Name="MsgResponseGetSiegeWarData")]
	[System.Serializable]
	public class MsgResponseGetSiegeWarData : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Unknown-field table for the response, reset at each Read; the nested GuildSiegeWarData
		/// objects keep their own.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 自己公会的保卫战数据
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.GuildSiegeWarData))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"self_guild_siege_war_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public game_common.net_msg.GuildSiegeWarData self_guild_siege_war_data;
		
		/// <summary>
		/// 敌方公会的保卫战数据（攻城活动下摆放，守城活动下摆空）
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.GuildSiegeWarData))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oppose_guild_siege_war_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public game_common.net_msg.GuildSiegeWarData oppose_guild_siege_war_data;
		
		/// <summary>
		/// 0：正常返回 1：拒绝请求（公会不存在或者玩家未加入公会）
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		
		/// <summary>
		/// 占领战状态
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"siege_war_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int siege_war_state;
		
		/// <summary>
		/// 保卫战状态的结束时间
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int end_time;
		
		/// <summary>
		/// 0：MsgCommCfg:S_ATTACK_TERRITORY 1：MsgCommCfg:S_DEFEND_TERRITORY
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"req_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int req_type;
		
  
		/// <summary>
		/// 2332887865 matches the id registered for this type in SiegeWarMsg_register.Register.
		/// </summary>
		public MsgResponseGetSiegeWarData()
		{
            MsgId = 2332887865;
		}

		/// <summary>
		/// Known fields are 1 to 6. The two sub-message fields are merged into any existing objects
		/// rather than replaced, and scalars absent from the input keep their previous values.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // Limits the reader to the length-delimited GuildSiegeWarData body so
                            // the nested Read loop ends at its boundary.
                            var tk = ProtoReader.StartSubItem(reader);
                            // An instance is created only when none exists. If the object is
                            // reused or field 1 appears twice, the later data is read into the
                            // same GuildSiegeWarData. That overwrites only the fields present and
                            // replaces a list only when its field appears.
                            if (self_guild_siege_war_data == null)
                                self_guild_siege_war_data = new GuildSiegeWarData();
                            self_guild_siege_war_data.Read(reader);
                            ProtoReader.EndSubItem(tk, reader);
                        }
                        break;
                    case 2:
                        {
                            // Handled the same way as field 1. If the input has no field 2, a
                            // fresh instance leaves oppose_guild_siege_war_data null.
                            var tk = ProtoReader.StartSubItem(reader);
                            if (oppose_guild_siege_war_data == null)
                                oppose_guild_siege_war_data = new GuildSiegeWarData();
                            oppose_guild_siege_war_data.Read(reader);
                            ProtoReader.EndSubItem(tk, reader);
                        }
                        break;
                    case 3:
                        // Read as a plain varint, so a value written by Write as ten sign-extended
                        // bytes comes back as the original negative int.
                        result = reader.ReadInt32();
                        break;
                    case 4:
                        siege_war_state = reader.ReadInt32();
                        break;
                    case 5:
                        end_time = reader.ReadInt32();
                        break;
                    case 6:
                        req_type = reader.ReadInt32();
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		/// <summary>
		/// Sub-messages go first, then the status scalars, each only when non-null or non-zero.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // A non-null but all-default GuildSiegeWarData still gets a header and a zero length
            // prefix, so the receiver creates an instance for it. A null one produces nothing and
            // the receiver's field stays null.
            if (self_guild_siege_war_data != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The length prefix is back-filled by EndSubItem after the nested Write, which
                // itself writes both lists and all nine fields as needed.
                var tk = ProtoWriter.StartSubItem(self_guild_siege_war_data, writer);
                self_guild_siege_war_data.Write(writer);
                ProtoWriter.EndSubItem(tk, writer);
            }
            if (oppose_guild_siege_war_data != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var tk = ProtoWriter.StartSubItem(oppose_guild_siege_war_data, writer);
                oppose_guild_siege_war_data.Write(writer);
                ProtoWriter.EndSubItem(tk, writer);
            }
            // A result of 0 is not sent; only a nonzero value such as 1 reaches the wire as field
            // 3.
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
            if (siege_war_state != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(siege_war_state, writer);
            }
            if (end_time != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(end_time, writer);
            }
            if (req_type != default(int))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(req_type, writer);
            }
		}
    }
	
	//MsgBroadcastGuildTerritoryData
	[global::ProtoBuf.ProtoContract(Name="MsgBroadcastGuildTerritoryData")]
	[System.Serializable]
	public class MsgBroadcastGuildTerritoryData : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Unknown-field table for this broadcast; the nested GuildTerritoryData handles its own
		/// unknown fields.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 公会ID
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guild_id;
		
		/// <summary>
		/// 公会名
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
		
		/// <summary>
		/// 领地数据
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(game_common.net_msg.GuildTerritoryData))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_territory_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public game_common.net_msg.GuildTerritoryData guild_territory_data;
		
		public MsgBroadcastGuildTerritoryData()
		{
            MsgId = 1340268995;
		}

		/// <summary>
		/// Fields 1 and 2 are scalars and field 3 is a single GuildTerritoryData read in place;
		/// anything else goes to extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        guild_id = reader.ReadInt32();
                        break;
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        {
                            var tk = ProtoReader.StartSubItem(reader);
                            // Reuses an existing GuildTerritoryData, so repeated field-3 entries
                            // merge into one object rather than building a list.
                            if (guild_territory_data == null)
                                guild_territory_data = new GuildTerritoryData();
                            guild_territory_data.Read(reader);
                            ProtoReader.EndSubItem(tk, reader);
                        }
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            if (guild_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guild_id, writer);
            }
            if (guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            // Written as one length-prefixed sub-item when set; a null territory omits field 3
            // altogether.
            if (guild_territory_data != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var tk = ProtoWriter.StartSubItem(guild_territory_data, writer);
                guild_territory_data.Write(writer);
                ProtoWriter.EndSubItem(tk, writer);
            }
		}
    }
	
	//MsgSiegeWarSingleInfo
	[global::ProtoBuf.ProtoContract(Name="MsgSiegeWarSingleInfo")]
	[System.Serializable]
	public class MsgSiegeWarSingleInfo : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Unknown-field table for this entry, separate from that of any broadcast containing it.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 公会名
		/// </summary>
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string guild_name = "";
		
		/// <summary>
		/// 总得分
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int total_score;
		
		/// <summary>
		/// 剩余攻击次数
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attack_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int attack_times;
		
  
		public MsgSiegeWarSingleInfo()
		{
            MsgId = 1242649690;
		}

		/// <summary>
		/// The same Read serves when this object is an element of
		/// MsgBroadcastGuildSiegeWarUpdateData.singleInfos; there ReadFieldHeader returns 0 at the
		/// element's end.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        guild_name = reader.ReadString();
                        break;
                    case 2:
                        total_score = reader.ReadInt32();
                        break;
                    case 3:
                        attack_times = reader.ReadInt32();
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            // An empty guild_name, a total_score of 0 and attack_times of 0 all go unwritten, so
            // an all-default entry serializes to an empty body inside its parent's sub-item.
            if (guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            if (total_score != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(total_score, writer);
            }
            if (attack_times != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(attack_times, writer);
            }
		}
    }
	
	//MsgBroadcastGuildSiegeWarUpdateData
	[global::ProtoBuf.ProtoContract(Name="MsgBroadcastGuildSiegeWarUpdateData")]
	[System.Serializable]
	public class MsgBroadcastGuildSiegeWarUpdateData : global::ProtoBuf.Net.Msg 
	{
		/// <summary>
		/// Unknown-field table for the broadcast itself; each singleInfos entry keeps its own.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// 所有公会的信息
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"singleInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<game_common.net_msg.MsgSiegeWarSingleInfo> singleInfos = new System.Collections.Generic.List<game_common.net_msg.MsgSiegeWarSingleInfo>();
		
		public MsgBroadcastGuildSiegeWarUpdateData()
		{
            MsgId = 2069418884;
		}

		/// <summary>
		/// Only field 1 is known, and its elements are gathered in runs as in
		/// GuildSiegeWarData.Read.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
            extend = null;
			int field = -1;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The do-while below consumes the first element unconditionally. It
                            // then takes further elements only while TryReadFieldHeader finds
                            // another header with this same number; on any other number it leaves
                            // the header for the outer loop.
                            var subFieldNumber = reader.FieldNumber;
                            // Cleared at the start of each run. Three entries written by Write
                            // arrive as three consecutive field-1 headers and fill the list with
                            // three items in order.
                            singleInfos.Clear();
                            do
                            {
                                var tk = ProtoReader.StartSubItem(reader);
                                // Each entry is a full message object whose constructor sets its
                                // own MsgId, and whose unknown fields fill that entry's extend
                                // rather than this broadcast's.
                                var item = new MsgSiegeWarSingleInfo();
                                item.Read(reader);
                                singleInfos.Add(item);
                                ProtoReader.EndSubItem(tk, reader);
                            } while (reader.TryReadFieldHeader(subFieldNumber));
                        }
                        break;
                    default:
                        {
                            var lua = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
                        }
                        break;
                }
            }
		}

		/// <summary>
		/// A null or empty singleInfos writes nothing, and the receiver's field initializer then
		/// supplies an empty list.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
            if (singleInfos != null)
            {
                foreach (var item in singleInfos)
                {
                    // Each entry gets its own header and length prefix rather than being packed,
                    // which is what Read's one-element-per-header loop expects.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var tk = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tk, writer);
                }
            }
		}
    }
}
