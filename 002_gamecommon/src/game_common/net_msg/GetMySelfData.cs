/*
 * Message with a single field that carries a player id. The constructor stamps its MsgId, and
 * Write sends playerid as a field-1 varint only when it is non-zero. Read fills playerid from
 * field 1 and routes any other field number into the Lua extend table, which it creates on first
 * use.
 */
using System;
using ProtoBuf;
namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMySelfData")]
	public class GetMySelfData : ProtoBuf.Net.Msg
	{
		public GetMySelfData()
		{
			MsgId = (uint)24116179;
		}
public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int playerid;


public override void Read(ProtoBuf.ProtoReader reader)
{
		// Reset first so that unknown fields from an earlier decode do not linger on a reused
		// instance.
		extend = null;
		while (reader.ReadFieldHeader() > 0)
        {
              switch(reader.FieldNumber)
				{
					case 1:
						playerid = reader.ReadInt32();
						break;
						default:
						XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
						break;
				}		
        }
}
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if (playerid != default(int))
			{
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(playerid, writer);
			}
    }

	}
}
