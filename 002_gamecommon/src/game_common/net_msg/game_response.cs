/*
 * Defines two stall responses: one with an item key, an optional embedded EquipInfo and a uint
 * item_id, and one with only an item key. Both follow the same hand-written protobuf-net pattern
 * as the other stall messages. Read walks field headers, decodes the declared fields and passes
 * unknown numbers to LuaProtoUtility for the extend table. Write omits an empty itemkey, a null
 * equipinfo and a zero item_id.
 */
using System;
using System.ComponentModel;      

namespace game_common.net_msg
{
    /// <summary>
    /// equipinfo is optional and stays null until field 2 arrives in a Read or a caller assigns it.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "MsgResponseStallItemEquip")]
    public class MsgResponseStallItemEquip : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemkey", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string itemkey = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "equipinfo", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue(null)]
		public EquipInfo equipinfo = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint item_id = (uint)0;

        public MsgResponseStallItemEquip()
		{
			this.MsgId = 2628715887;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
            {
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						this.itemkey = reader.ReadString();
						break;
					}
					case 2:
					{
						// The embedded EquipInfo is length-delimited; StartSubItem bounds the
						// reader to it so EquipInfo.Read stops at its end.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Reads into an existing equipinfo instead of replacing it; a new
						// EquipInfo is created only when the member is null.
						if (this.equipinfo == null) {
							this.equipinfo = new EquipInfo();
						}
						this.equipinfo.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					}
					case 3:
					{
						this.item_id = reader.ReadUInt32();
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if("" != this.itemkey)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.itemkey, writer);
			}
			// A null equipinfo writes nothing, so on a fresh reader it stays null rather than
			// becoming an empty EquipInfo.
			if(null != this.equipinfo)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem frame EquipInfo's own output with its length prefix,
                // so its fields stay separate from this message's.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(this.equipinfo, writer);
				this.equipinfo.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			if(default(uint) != this.item_id)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.item_id, writer);
			}
		}			
    }


                /// <summary>
                /// Carries only itemkey in field 1; any other field number goes to extend.
                /// </summary>
                [global::System.Serializable, ProtoBuf.ProtoContract(Name = "MsgResponseStallItemPet")]
    public class MsgResponseStallItemPet : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "itemkey", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string itemkey = "";

        public MsgResponseStallItemPet()
		{
			this.MsgId = 2570467323;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			while(true)
            {
                int fieldNumber = reader.ReadFieldHeader();
				if(fieldNumber <= 0)
				{
					break;
				}
				
                switch (fieldNumber)
                {					
					case 1:
					{
						this.itemkey = reader.ReadString();
						break;
					}
                    default:
                    {
                        var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
                        break;
                    }
                }
            }
        }
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty itemkey is not sent, so the whole message body can be empty.
			if("" != this.itemkey)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.itemkey, writer);
			}
		}			
    }

}
