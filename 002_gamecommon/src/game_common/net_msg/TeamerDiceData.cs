/*
 * Holds one entry of MsgBrocastTeamDiceResponse.dice_list: an unsigned playerid and a signed
 * dice_num as protobuf fields 1 and 2. Read runs inside a sub-item started by the enclosing
 * message's Read. So ReadFieldHeader returns 0 at the end of this entry rather than at the end of
 * the whole message.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"TeamerDiceData")]
	public class TeamerDiceData : ProtoBuf.Net.Msg 
	{
	public TeamerDiceData (){ MsgId = (uint)649898807;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint playerid = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"dice_num", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int dice_num = default(int);

		public override void Read (ProtoReader reader)
		{
			// Unknown fields inside each entry go to that entry's own extend table, not the
			// enclosing message's.
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					playerid = reader.ReadUInt32();
					break;
					case (int)2:
					dice_num = reader.ReadInt32();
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
			if(playerid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(playerid, writer);
			}
			// A dice_num of 0 is omitted, and the reader then keeps the initializer 0, so zero
			// round-trips.
			if(dice_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(dice_num, writer);
			}
		}
	} 
}
