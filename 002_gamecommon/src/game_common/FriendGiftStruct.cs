/*
 * Defines a three-integer protobuf message with hand-written Read and Write methods. Read fills
 * fields by tag and sends unknown tags into a lazily created Lua table, and Write skips any field
 * equal to 0.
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

		[Serializable, ProtoContract(Name = @"FriendGiftStruct")]
		public class FriendGiftStruct : Msg
		{
			public FriendGiftStruct()
			{
				MsgId = 2212811679;
			}

			[DefaultValue(0), ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
			public int itemid = 0;
			
			[DefaultValue(0)]
			[ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
			public int index = 0;
			
			[DefaultValue(0)]
			[ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
			public int num = 0;
			public XLua.LuaTable extend;

			public override void Read(ProtoReader reader)
			{
				extend = null;
				int num;
				while ((num = reader.ReadFieldHeader())>0)
				{
					switch(num)
					{
						case 1: itemid = reader.ReadInt32(); break;
						case 2: index = reader.ReadInt32(); break;
						// The loop variable num hides the field of the same name, so this.num is
						// required here. A bare num would overwrite the tag number and leave the
						// field unchanged.
						case 3: this.num = reader.ReadInt32(); break;
						default:
							LuaEnv env = LuaManager.Instance.LuaEnv;
							if (extend == null)
							{
								extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
							}
							// Here the local num is correct, because the helper needs the tag
							// number, not the field.
							LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
							break;
					}
				}


			}
			
			public override void Write(ProtoWriter writer)
			{
				if(itemid != 0)
				{
	                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(itemid, writer);
				}
				if(index != 0)
				{
	                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(index, writer);
				}
				// In Write num is the field, since this method has no local of that name.
				if(num != 0)
				{
	                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(num, writer);
				}
			}
		}
	}
}
