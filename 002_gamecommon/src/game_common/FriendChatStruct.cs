/*
 * Defines two protobuf message types, an icon record and a location record, each with hand-written
 * Read and Write methods. Read loops over field headers until the reader returns zero and fills
 * the matching public field by tag number. Any tag it does not list goes to LuaProtoUtility, which
 * stores it in the Lua table extend, built from the LuaManager singleton's environment. Write
 * emits a field only when it differs from its default, so zero ints and empty strings never appear
 * on the wire. Each constructor sets MsgId, and Read passes that id to the Lua helpers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using game_common.net_msg;

namespace game_common
{
	namespace net_msg
	{
		namespace net_cmd
		{
		}

        [Serializable, ProtoContract(Name = @"PlayerIconData")]
        public class PlayerIconData : Msg
		{
			public PlayerIconData()
			{
				// Fixed id for this type; Read hands it to the Lua helpers whenever it meets a tag
				// this class does not declare.
				MsgId = 2580357752;
			}

			[DefaultValue("")]
			[ProtoMember(1, IsRequired = false, Name = @"pic_url", DataFormat = DataFormat.Default)]
			public string pic_url = "";
			
			[DefaultValue(0)]
			[ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
			public int state = 0;
			
			[DefaultValue("")]
			[ProtoMember(3, IsRequired = false, Name = @"small_pic_url", DataFormat = DataFormat.Default)]
			public string small_pic_url = "";
			
			[DefaultValue(0)]
			[ProtoMember(4, IsRequired = false, Name = @"is_hide", DataFormat = DataFormat.TwosComplement)]
			public int is_hide = 0;
			/// <summary>
			/// Holds only undeclared tags. It is null after a Read that met none, and Write does
			/// not emit it.
			/// </summary>
			public XLua.LuaTable extend;

			public override void Read(ProtoReader reader)
			{
				// Cleared first so a reused instance does not keep unknown fields from an earlier
				// message. The declared fields are not reset, so a tag absent from the new stream
				// keeps its old value.
				extend = null;
				int num;
				// ReadFieldHeader returns 0 at the end of the current message or sub-item, which
				// ends the loop.
				while ((num = reader.ReadFieldHeader())>0)
				{
					switch(num)
					{
						case 1: pic_url = reader.ReadString(); break;
						case 2: state = reader.ReadInt32(); break;
						case 3: small_pic_url = reader.ReadString(); break;
						case 4: is_hide = reader.ReadInt32(); break;
						default:
							LuaEnv env = LuaManager.Instance.LuaEnv;
							// The Lua table is created lazily on the first unknown tag, so extend
							// stays null when the stream carries only tags 1 to 4.
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
							break;
					}
				}


			}
			
			public override void Write(ProtoWriter writer)
			{
				if(pic_url != "")
				{
	                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoWriter.WriteString(pic_url, writer);
				}
				// state is a signed int written as a plain varint; under protobuf varint encoding
				// a negative value takes ten bytes on the wire.
				if(state != 0)
				{
	                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(state, writer);
				}
				if(small_pic_url != "")
				{
	                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(small_pic_url, writer);
				}
				if(is_hide != 0)
				{
	                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_hide, writer);
				}
			}
		}

		[Serializable, ProtoContract(Name = @"CityData")]
		public class CityData : Msg
		{
			public CityData()
			{
				MsgId = 2074576748;
			}

			[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = @"city_code", DataFormat = DataFormat.TwosComplement)]
			public int city_code = 0;
			
			[DefaultValue(0)]
			[ProtoMember(2, IsRequired = false, Name = @"country_code", DataFormat = DataFormat.TwosComplement)]
			public int country_code = 0;
			
			[DefaultValue("")]
			[ProtoMember(3, IsRequired = false, Name = @"province_des", DataFormat = DataFormat.Default)]
			public string province_des = "";
			
			[DefaultValue("")]
			[ProtoMember(4, IsRequired = false, Name = @"city_des", DataFormat = DataFormat.Default)]
			public string city_des = "";
			
			[DefaultValue(0)]
			[ProtoMember(5, IsRequired = false, Name = @"is_hide", DataFormat = DataFormat.TwosComplement)]
			public int is_hide = 0;
			public XLua.LuaTable extend;

			public override void Read(ProtoReader reader)
			{
				extend = null;
				int num;
				// Same loop shape as PlayerIconData, with five declared tags instead of four.
				while ((num = reader.ReadFieldHeader())>0)
				{
					switch(num)
					{
						case 1: city_code = reader.ReadInt32(); break;
						case 2: country_code = reader.ReadInt32(); break;
						case 3: province_des = reader.ReadString(); break;
						case 4: city_des = reader.ReadString(); break;
						case 5: is_hide = reader.ReadInt32(); break;
						// Any tag other than 1 to 5 is decoded by the Lua helper into extend.
						default:
							LuaEnv env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
							break;
					}
				}


			}
			
			public override void Write(ProtoWriter writer)
			{
				// A city_code of 0 is not written, so on the wire it cannot be told apart from an
				// absent field; a reader sees 0 either way.
				if(city_code != 0)
				{
	                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(city_code, writer);
				}
				if(country_code != 0)
				{
	                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(country_code, writer);
				}
				if(province_des != "")
				{
	                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(province_des, writer);
				}
				if(city_des != "")
				{
	                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(city_des, writer);
				}
				if(is_hide != 0)
				{
	                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(is_hide, writer);
				}
			}
		}
	}
}
