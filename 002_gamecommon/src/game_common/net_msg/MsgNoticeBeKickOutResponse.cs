/*
 * Holds one signed teamid as protobuf field 1 and reads and writes it as a varint. Field numbers
 * other than 1 go to the Lua table extend, which each Read first resets to null.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgNoticeBeKickOutResponse")]
	public class MsgNoticeBeKickOutResponse : ProtoBuf.Net.Msg 
	{
	public MsgNoticeBeKickOutResponse (){ MsgId = (uint)397148750;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int teamid = default(int);

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					teamid = reader.ReadInt32();
					break;
					default:
					{	
						LuaEnv l_env = LuaManager.Instance.LuaEnv;
						// The Lua table is built from MsgId only on the first unknown field of
						// this Read. Later unknown fields are added to that same table.
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(l_env.L, l_env.translator ,MsgId);
						}
						LuaProtoUtility.ReadFieldItem(l_env.L,reader,l_env.translator,extend,MsgId,number);
						break;
					}
				}
            }
		}

		public override void Write (ProtoWriter writer)
		{
			if(teamid != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(teamid, writer);
			}
		}
	} 
}
