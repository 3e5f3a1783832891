/*
 * Message that returns a list of UseName entries. Read clears names and refills it from
 * consecutive field-1 sub-items, and passes any other field number to the Lua extend table. Write
 * emits each entry as its own length-delimited field-1 record through UseName.Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game_common.net_msg
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgOtherPlayerNameResponse")]
	public class MsgOtherPlayerNameResponse : ProtoBuf.Net.Msg
	{
		public MsgOtherPlayerNameResponse()
		{
			MsgId = (uint)507302402;
		}
public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, Name = @"names", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UseName> names = new global::System.Collections.Generic.List<UseName>();


public override void Read(ProtoBuf.ProtoReader reader)
{
		extend = null;
		while (reader.ReadFieldHeader() > 0)
        {
              switch(reader.FieldNumber)
				{
					case 1:
						// Entries are read while the next header is still field 1. StartSubItem
						// bounds each UseName.Read to its own length prefix, and EndSubItem
						// restores the outer bounds, so the two calls must stay paired.
						var startField = reader.FieldNumber;
						names.Clear();
						do
						{
							ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
								var instance = new UseName();
								instance.Read(reader);
								names.Add(instance);
								global::ProtoBuf.ProtoReader.EndSubItem(token,reader);
						}
						while(reader.TryReadFieldHeader(startField));                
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
        // A null or empty list writes nothing at all; two names produce two field-1 records, each
        // a tag byte 10 followed by a length and the UseName body.
        if (names != null)
        {
            foreach(var item in names)
            {
                 ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                 		              ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

	}
}
