/*
 * Carries an unsigned player_id and two signed values, result and reason, as protobuf varint
 * fields 1 to 3. Read assigns each from the header it matches and gives other field numbers to the
 * Lua table extend. Write skips any value equal to 0.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgTeamConfirmLeaveResponse")]
	public class MsgTeamConfirmLeaveResponse : ProtoBuf.Net.Msg 
	{
	public MsgTeamConfirmLeaveResponse (){ MsgId = (uint)2423990527;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int result = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"reason", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int reason = default(int);

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					player_id = reader.ReadUInt32();
					break;
					case (int)2:
					// result and reason are read with ReadInt32, so a sender's negative value
					// comes back negative rather than as a large unsigned number.
					result = reader.ReadInt32();
					break;
					case (int)3:
					reason = reader.ReadInt32();
					break;
					default:
					{	
						LuaEnv l_env = LuaManager.Instance.LuaEnv;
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
			if(player_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(player_id, writer);
			}
			if(result != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
			// A reason of -1 is written as a ten-byte varint, because negative int32 values are
			// sign-extended to 64 bits. A reason of 0 writes nothing and reads back as the
			// initializer 0.
			if(reason != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(reason, writer);
			}
		}
	} 
}
